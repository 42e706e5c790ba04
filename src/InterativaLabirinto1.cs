/*
 * Fails when the entering object has a BoxCollider2D tagged Obstaculo; any other object that has a
 * BoxCollider2D counts as success.
 */
using UnityEngine;

public class InterativaLabirinto1 : MonoBehaviour {
	private void OnTriggerEnter2D(Collider2D col){
		if(col.GetComponent<BoxCollider2D>().tag == "Obstaculo"){
			GameQuizManager.instance.GoFail ();
		} else{
			GameQuizManager.instance.GoSuccess ();
		}
	}
	
}
