/*
 * Fails when the entering object has a PolygonCollider2D tagged Obstaculo; any other object that
 * has a PolygonCollider2D counts as success.
 */
using UnityEngine;

public class InterativaLabirinto : MonoBehaviour {
	private void OnTriggerEnter2D(Collider2D col){
		if(col.GetComponent<PolygonCollider2D>().tag == "Obstaculo"){
			GameQuizManager.instance.GoFail ();
		}else{
			GameQuizManager.instance.GoSuccess ();
		}
	}

	
}
