/*
 * Checks that numbered items are clicked in the order 1..numItens. Each click increments a shared
 * count and compares it with the ordem of the clicked item.
 */
using System.Collections.Generic;
using UnityEngine;

public class InterativaCliqueEmOrdem : MonoBehaviour {
	public int numItens = 5;
	/// <summary>
	/// Static, so every item shares one count; Start on each item resets it to 0.
	/// </summary>
	static int contagem = 0;
	
	void Start () {
		contagem = 0;
	}
	
	public void confereOrdem (int ordem) {
		
		contagem++;


		// A correct click before the last one does nothing more. With numItens 5, clicks 1 to 4
		// pass silently and 5 completes the puzzle; if 3 is clicked second, the count is 2, which
		// is not 3, so the attempt fails.
		if (contagem == ordem && contagem<numItens) {

		}else if(contagem == numItens && contagem == ordem){

			// On the first success in normal mode, keyed by this object's name in PlayerPrefs, one
			// analytics event is sent and the key is set to 1.
			if(PlayerPrefs.GetInt(gameObject.name) < 1 && !GameQuizManager.hardMode){
				var details = new Dictionary<string,object>();
				details.Add("Fails to go", GameQuizManager.instance.failNumber);
				UnityEngine.Analytics.Analytics.CustomEvent(gameObject.name+" success", details);
				PlayerPrefs.SetInt(gameObject.name, 1);
				
			}

			// Reset before reporting, so the next attempt starts counting from 1.
			contagem = 0;
			GameQuizManager.instance.GoSuccess ();
			

		} else {

			var details = new Dictionary<string, object>();
			details.Add("Option selected", ordem);
			details.Add("Option order", contagem);
			// Adds 1 because GoFail increments failNumber only after this event has been sent.
			details.Add("Fail number", GameQuizManager.instance.failNumber+1);
			UnityEngine.Analytics.Analytics.CustomEvent(gameObject.name+" Fail", details);

			contagem = 0;
			GameQuizManager.instance.GoFail ();
			

		}
	}
	
}
