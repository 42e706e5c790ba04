/*
 * Calls GoFail when the entering object with a polygon collider is named house.
 */
using UnityEngine;

public class ciclopeballcolider : MonoBehaviour {
	
	
	private void OnTriggerEnter2D(Collider2D col){
		if(col.GetComponent<PolygonCollider2D>().name == "house"){
			GameQuizManager.instance.GoFail ();
		}
		
	}
	
}
