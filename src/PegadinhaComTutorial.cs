/*
 * Handles wrong answers by logging each error and then failing. In normal mode, the fourth error
 * in a row shows the tutorial instead of failing.
 */
using System.Collections.Generic;
using UnityEngine;


public class PegadinhaComTutorial : MonoBehaviour {
	public GameObject tutorial;
	
	/// <summary>
	/// Static, so it keeps counting across retries and scene loads until the tutorial resets it.
	/// </summary>
	static int contadorDeErros = 0;

	public void GoFaileTutorial (int option) {
		
		contadorDeErros++;			

		var details = new Dictionary<string, object>();
		details.Add("Option Selected", option);
		details.Add("Tutorial error count", contadorDeErros);
		details.Add("Fail number", GameQuizManager.instance.failNumber+1);
		UnityEngine.Analytics.Analytics.CustomEvent(gameObject.name + " Fail", details);

		
		// Errors 1 to 3 call GoFail, and the fourth shows the tutorial and resets the count to 0.
		// In hard mode every error fails and the count is never reset.
		if(contadorDeErros < 4 || GameQuizManager.hardMode){
			GameQuizManager.instance.GoFail();		
		}else if(contadorDeErros >= 4){
			mostraTutorial(tutorial);
		}
	}
	
	void mostraTutorial (GameObject tutor) {
		contadorDeErros = 0;
		tutor.SetActive(true);
		
	}
}
