/*
 * Calls GoFail when a collider entering this trigger belongs to an object that has a
 * PolygonCollider2D tagged "poder".
 */
using UnityEngine;

public class HitPoderGohan : MonoBehaviour {
	
	
	private void OnTriggerEnter2D(Collider2D col){
		if(col.GetComponent<PolygonCollider2D>().tag == "poder"){
			GameQuizManager.instance.GoFail ();
		}
		
	}
	
}
