/*
 * Timed click-to-destroy minigame. Each blade starts its own timer in Start, and if it is still
 * unclicked after tempoParaFail seconds it reports failure. Clicks increment a counter shared by
 * all blades, and the fifth click reports success. The shared falhou flag lets only the first
 * blade that times out report failure in a round.
 */
using System.Collections.Generic;
using UnityEngine;

public class InterativaLaminas : MonoBehaviour {
	static int contador = 0;
	/// <summary>
	/// Set by the first timeout, so later timeouts in the same round skip GoFail; Start clears it.
	/// </summary>
	static bool falhou = false;
	
	public float tempoParaFail;
	
	/// <summary>
	/// Cleared by a click, so this blade's pending timeout does nothing.
	/// </summary>
	bool killOrDont = true;
	
	// Use this for initialization
	void Start () {
		Invoke("waitToDie", tempoParaFail);
		contador = 0;
		falhou = false;
	}
	
	void waitToDie () {
		if(killOrDont && !falhou){
			falhou = true;
			contador = 0;
			
			var details = new Dictionary<string, object>();
			details.Add("Object missed", gameObject.name);
			details.Add("Fail number", GameQuizManager.instance.failNumber+1);
			// The event name comes from the name of the great-grandparent.
			UnityEngine.Analytics.Analytics.CustomEvent(transform.parent.parent.parent.name+" Fail", details);
			
			GameQuizManager.instance.GoFail();
		}
	}
	
	
	void OnMouseDown(){
		contador++;
		
		Debug.Log(contador);
		
		killOrDont = false;
		// Destroy takes effect at the end of the frame, so the rest of this method still runs and
		// can still read transform.parent.
		Destroy (gameObject);
		
		// Exactly five clicks win, for example five blades each clicked once.
		if(contador == 5){

			if(PlayerPrefs.GetInt(transform.parent.parent.parent.name) < 1 && !GameQuizManager.hardMode){
				var details = new Dictionary<string,object>();
				details.Add("Fails to go", GameQuizManager.instance.failNumber);
				UnityEngine.Analytics.Analytics.CustomEvent(transform.parent.parent.parent.name+" success", details);
				PlayerPrefs.SetInt(transform.parent.parent.parent.name, 1);
				
			}



			contador = 0;
			
			
			GameQuizManager.instance.GoSuccess();
		}
		
	}
	
}
