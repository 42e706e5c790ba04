/*
 * Fire minigame. A click plays the "apaga" trigger. When an object whose BoxCollider2D is named
 * itselfname enters, the puzzle reports success and removes this object. 15 seconds after Start,
 * gofail reports failure unless this object was destroyed first, which also drops its pending
 * Invoke.
 */
using UnityEngine;

public class apagafogo : MonoBehaviour {
	private Animator meuAnimator;
	public GameObject animacao;
	
	public string itselfname;
	
	void Start () {
		
		meuAnimator = animacao.GetComponent<Animator>();
		
		Invoke("gofail", 15);
		
	}
	
	public void OnMouseDown () {
		
		meuAnimator.SetTrigger("apaga");
	}
	
	
	void OnTriggerEnter2D(Collider2D col){
		
		if (col.GetComponent<BoxCollider2D> ().name == itselfname) {
			
			GameQuizManager.instance.GoSuccess ();
			Destroy (gameObject);
		}
		
	}
	
	void gofail() {
		GameQuizManager.instance.GoFail();
	}
	
}
