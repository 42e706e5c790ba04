/*
 * 0.1 seconds after Start, an Invoke sets recomecarButton active or inactive according to
 * escondeOuMostra.
 */
using UnityEngine;

public class FailAfterSeconds : MonoBehaviour {
	public GameObject recomecarButton;
	
	public bool escondeOuMostra;
	
	void Start () {
		Invoke("coloca", .1f);
	}
	
	void coloca () {
		recomecarButton.SetActive(escondeOuMostra);
		
	}
}
