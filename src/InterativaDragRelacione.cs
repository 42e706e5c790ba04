/*
 * Matching minigame. Each drop target checks whether the name of the object entering it equals
 * itselfname. A correct match counts once per target into a counter shared by all targets and
 * shows that target's green check. When the counter reaches 5, the puzzle reports success. A wrong
 * object sends a fail event and calls GoFail.
 */
using System.Collections.Generic;
using UnityEngine;

public class InterativaDragRelacione : MonoBehaviour {
	
	/// <summary>
	/// Shared by every target; Start on each target resets it to 0.
	/// </summary>
	static int contadorDeAcertos = 0;
	public GameObject greencheck;
	public string itselfname;
	bool jausouesse = false;

	void Start () {
		contadorDeAcertos = 0;
	}
	
	void OnTriggerEnter2D(Collider2D col){

		if (col.GetComponent<BoxCollider2D> ().name == itselfname) {

			// Re-entering a target that is already matched does not count twice.
			if(!jausouesse){
				contadorDeAcertos++;
				greencheck.SetActive(true);
				jausouesse = true;
			}



			// The win needs exactly five matches, counted across all targets.
			if (contadorDeAcertos == 5) {

				// Uses the grandparent's name as the PlayerPrefs key; it becomes 1 after the first
				// success in normal mode, so the event is sent once.
				if(PlayerPrefs.GetInt(transform.parent.parent.name) < 1 && !GameQuizManager.hardMode){
					var details = new Dictionary<string,object>();
					details.Add("Fails to go", GameQuizManager.instance.failNumber);
					UnityEngine.Analytics.Analytics.CustomEvent(transform.parent.parent.name+" success", details);
					PlayerPrefs.SetInt(transform.parent.parent.name, 1);
				}

				GameQuizManager.instance.GoSuccess ();
				contadorDeAcertos = 0;
			}




		} else {

			var details = new Dictionary<string, object>();

			details.Add("Dragged", itselfname);
			details.Add("Into", col.GetComponent<BoxCollider2D>().name);
			// Adds 1 because GoFail increments failNumber only after this event has been sent.
			details.Add("Fail number", GameQuizManager.instance.failNumber+1);
			UnityEngine.Analytics.Analytics.CustomEvent(transform.parent.parent.name+" Fail", details);

			GameQuizManager.instance.GoFail ();
			contadorDeAcertos =0;
		}
	}
	
}
