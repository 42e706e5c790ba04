/*
 * Sets isright from the last box collider that entered: a collider tagged miss clears it, one
 * named right sets it, and others leave it unchanged. btciclope reads the flag.
 */
using UnityEngine;

public class ciclopscript : MonoBehaviour {

	public bool isright;

	void OnTriggerEnter2D(Collider2D col){

		if(col.GetComponent<BoxCollider2D>().tag == "miss"){
			isright = false;
		}else if(col.GetComponent<BoxCollider2D>().name == "right"){
			isright = true;
		}

	}
}
