/*
 * Fails when a polygon collider tagged naves enters and succeeds when one named esfera enters;
 * other objects are ignored.
 */
using UnityEngine;

public class Naveesfera : MonoBehaviour {
	
	
	private void OnTriggerEnter2D(Collider2D col){
		if(col.GetComponent<PolygonCollider2D>().tag == "naves"){
			GameQuizManager.instance.GoFail ();		
		}else if(col.GetComponent<PolygonCollider2D>().name == "esfera"){
			GameQuizManager.instance.GoSuccess ();
		}
		
	}
	
}
