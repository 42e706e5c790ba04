/*
 * Fails when a box collider tagged arcomiss enters and succeeds when one named certo enters; other
 * objects are ignored.
 */
using UnityEngine;

public class arcoScript : MonoBehaviour {
	
	
	private void OnTriggerEnter2D(Collider2D col){


		if(col.GetComponent<BoxCollider2D>().tag == "arcomiss"){
			GameQuizManager.instance.GoFail ();
		}else if(col.GetComponent<BoxCollider2D>().name == "certo"){
			GameQuizManager.instance.GoSuccess();
		}
		
	}
	
}
