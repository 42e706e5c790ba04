using UnityEngine;

public class TimeEvent : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Succeeds automatically 10 seconds after Start, with no player input needed.
		Invoke ("funcaoAexecutar", 10);
	}

	void funcaoAexecutar (){
		GameQuizManager.instance.GoSuccess();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
