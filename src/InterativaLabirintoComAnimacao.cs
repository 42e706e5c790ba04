/*
 * Fails when the entering polygon-collider object is tagged Obstaculo or is named Animacao; any
 * other object that has a PolygonCollider2D counts as success.
 */
using UnityEngine;

public class InterativaLabirintoComAnimacao : MonoBehaviour {
	private void OnTriggerEnter2D(Collider2D col){
		if(col.GetComponent<PolygonCollider2D>().tag == "Obstaculo" || col.GetComponent<PolygonCollider2D>().name == "Animacao"){
			GameQuizManager.instance.GoFail ();
		}else{
			GameQuizManager.instance.GoSuccess ();
		}
	}
	
}
