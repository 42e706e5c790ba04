/*
 * Fails when an Obstaculo-tagged polygon collider enters and succeeds when the entering object is
 * named Esfera; other objects are ignored.
 */
using UnityEngine;

public class InterativaNave : MonoBehaviour {
	
	private void OnTriggerEnter2D(Collider2D col){
		if(col.GetComponent<PolygonCollider2D>().tag == "Obstaculo"){
			GameQuizManager.instance.GoFail();		
		}else if(col.GetComponent<PolygonCollider2D>().name == "Esfera"){
			GameQuizManager.instance.GoSuccess();
		}

		
	}
}
