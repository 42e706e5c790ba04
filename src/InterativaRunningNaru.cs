/*
 * An Obstaculo-tagged polygon collider fails. Reaching the object named Saske succeeds only while
 * shield is active and fails otherwise.
 */
using UnityEngine;

public class InterativaRunningNaru : MonoBehaviour {

	public GameObject shield;

	private void OnTriggerEnter2D(Collider2D col){
		if(col.GetComponent<PolygonCollider2D>().tag == "Obstaculo"){
			GameQuizManager.instance.GoFail();		
		}else if(col.GetComponent<PolygonCollider2D>().name == "Saske"){
			// activeSelf reads only the shield's own active flag and ignores the state of its
			// parents.
			if(shield.activeSelf){
				GameQuizManager.instance.GoSuccess();
			}else{
				GameQuizManager.instance.GoFail();
			}

		}


		
	}

}
