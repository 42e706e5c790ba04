/*
 * Loads a scene by name, and sets the shared GameQuizManager.hardMode flag, where normal = true
 * clears it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
 

public class ChangeSceneOutSide : MonoBehaviour {
	
	public void changeScene(string nomeScene){
		SceneManager.LoadScene(nomeScene);
	}
	
	public void SetMode(bool normal){
		GameQuizManager.hardMode = !normal;
	}
}
