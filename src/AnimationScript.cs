/*
 * Awake writes a log line and then caches the Animation component of the assigned yourGameObject.
 */
using UnityEngine;

public class AnimationScript : MonoBehaviour {

	Animation yourAnimation;

	public GameObject yourGameObject;


	void Awake(){
		Debug.Log ("trying");

		yourAnimation = yourGameObject.GetComponent<Animation>();

	}
	
	
}
