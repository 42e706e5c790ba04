/*
 * Fire button: shoot reads the target's ciclopscript.isright. If it is set, the button plays the
 * "dispara" trigger and reports success one second later through Invoke; otherwise it fails at
 * once.
 */
using UnityEngine;

public class btciclope : MonoBehaviour {

	private Animator meuAnimator;
	public GameObject animacao;
	
	void Start () {

		meuAnimator = animacao.GetComponent<Animator>();

	}

	public void shoot (GameObject ciclope) {

		ciclopscript ciclopeScript = ciclope.GetComponent<ciclopscript>();

		if(ciclopeScript.isright){
			meuAnimator.SetTrigger("dispara");
			Invoke("gosuccess", 1);
		}else{
			GameQuizManager.instance.GoFail();
		}
	}

	void gosuccess () {
		GameQuizManager.instance.GoSuccess ();
	}



	

}
