/*
 * Runs a sequence of quiz questions held as children of questionBoard. NextQuestion hides them
 * all, advances questionIndex and activates the next one. GoSuccess counts a pass and advances.
 * GoFail sends an analytics event, saves the fail count to PlayerPrefs and loads the Fail scene.
 * Minigame scripts call these through the static instance. The static hardMode flag makes Start
 * reorder child objects and start a timer, and makes four-button questions shuffle their button
 * positions.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using Lean.Localization;
using System.Collections.Generic;

public class GameQuizManager : MonoBehaviour {
	
	public static GameQuizManager instance = null;
	public GameObject questionBoard;
	public int failNumber;
	public static bool hardMode;
	public Text hardText;
	[SerializeField]
	private Text victoryText;
	private int questionsPassed;
	private static float hardTimer;

	/// <summary>
	/// Starts at -1 so that the first NextQuestion call, made from Start, shows child 0.
	/// </summary>
	private int questionIndex = -1;
	
	void Awake(){
		// The first instance is kept; any later copy destroys its own GameObject.
		if(instance == null){
			
			instance = this;
			
		}else if(instance != this){
			
			Destroy(gameObject);    
			
		}
		
		// Keeps the manager and questionBoard, together with questionIndex and the question
		// states, across the scene change that GoFail triggers.
		DontDestroyOnLoad(gameObject);
		DontDestroyOnLoad(questionBoard);
	}
	
	public void Start(){
		
		// Restores the count that GoFail saved; it is 0 if nothing was ever saved.
		failNumber = PlayerPrefs.GetInt("failNumber", 0);
		
		if(hardMode){
			SetHardMode();	
		}
		
		NextQuestion();
	}

	
	void SetHardMode(){
		hardMode = true;
		
		// Takes every child of this object's first child except the last one; with 6 children,
		// entries 0 to 4 are taken.
		Transform[] childsLista = new Transform[transform.GetChild(0).childCount-1];
		for(int i=0; i < childsLista.Length;i++){
			childsLista[i] = transform.GetChild(0).GetChild(i);
		}
		
		// Holds the indexes 1 to Length-1, so entry 0 is never picked; with 5 entries this is
		// {1,2,3,4}.
		int[] shuffledIndexes = new int[childsLista.Length-1];
		
		for(int i=0; i<childsLista.Length-1; i++){
			shuffledIndexes[i] =i+1;
		}
		
		shuffledIndexes = shuffle(shuffledIndexes);
		
		// Each chosen child is moved to the front in turn, so the chosen children end up in
		// reverse shuffled order. For C0..C5 and the shuffle [3,1,4,2], the result is C2 C4 C1 C3
		// C0 C5: C0 follows them and the last child stays last.
		for(int i=0; i<shuffledIndexes.Length; i++){
			childsLista[shuffledIndexes[i]].SetAsFirstSibling();
		}
		
		// Start time of the hard run; GoFail and the victory message measure elapsed time from
		// here.
		hardTimer = Time.fixedTime;
		hardText.enabled = true;
		
	}
	
	/// <summary>
	/// Swaps each position, in place, with a random position anywhere in the array; the int
	/// overload of Random.Range excludes its upper bound. The same array is returned.
	/// </summary>
	int[] shuffle(int[] array){
		int swapNumber;
		int swapPosition;
		
		for(int i=0; i<array.Length; i++){
			swapPosition = Random.Range(0, array.Length);
			swapNumber = array[i];
			
			array[i] = array[swapPosition];
			array[swapPosition] = swapNumber;
		}
		
		return array;
	}
	
	
	public void GoFail () {
		
		failNumber++;
		
		if(hardMode){
			
			var details = new Dictionary<string, object>();
			// Seconds since SetHardMode was called.
			details.Add("Time", Time.fixedTime-hardTimer);
			details.Add("Questions passed", questionsPassed);
			// The active question's name must have a number as its second space-separated word, so
			// "Question 12" gives 12; otherwise int.Parse throws before the event is sent.
			details.Add("Question failed", int.Parse(questionBoard.transform.GetChild(questionIndex).name.Split(' ')[1]));
			details.Add("Fail number", instance.failNumber);
			UnityEngine.Analytics.Analytics.CustomEvent("Crazy Mode Fail", details);
			
		}else{
			var details = new Dictionary<string, object>();
			details.Add("Question failed", int.Parse(questionBoard.transform.GetChild(questionIndex).name.Split(' ')[1]));
			details.Add("Fail number", instance.failNumber);
			UnityEngine.Analytics.Analytics.CustomEvent("Fail", details);
		}
		
		// Saved before the scene change, so that Start can restore it.
		PlayerPrefs.SetInt("failNumber", failNumber);
		SceneManager.LoadScene("Fail");
	}
	
	public void GoSuccess () {
		
		questionsPassed++;
		// Progress label, for example "7/50".
		hardText.text = questionsPassed+"/50";
		// Runs before the 50 check, so on the 50th pass the next question, or EndQuiz, has already
		// been reached when the victory text is written.
		NextQuestion();
		
		if(questionsPassed >= 50){
			
			// Disables the localization component on the victory text before its text is set
			// directly.
			victoryText.GetComponent<LeanLocalizedText>().enabled = false;
			
			hardText.enabled = false;
			
			if(LeanLocalization.CurrentLanguage == "Portugues" && hardMode){
				// Minutes and whole seconds since hardTimer; seconds are not zero-padded, so 125.7
				// s becomes "2:5".
				victoryText.text = "Você venceu o modo insano! Seu tempo: "+ ((int)((Time.fixedTime-hardTimer)/60)) +":"+ ((int)((Time.fixedTime-hardTimer)%60));
				
			}else{
				if(hardMode){
					victoryText.text = "You conquered crazy mode! Your time: "+ ((int)((Time.fixedTime-hardTimer)/60)) +":"+ ((int)((Time.fixedTime-hardTimer)%60));
				}
			}
		}
	}
	
	
	void NextQuestion(){
		HideQuestion();
		questionIndex++;
		if(questionIndex < questionBoard.transform.childCount){
			Transform currentQuestion = questionBoard.transform.GetChild(questionIndex);
			currentQuestion.gameObject.SetActive(true);
			// Hard-mode questions that have a bt4 child get bt1 to bt4 repositioned. All four
			// positions are read first, then bt(i+1) takes the position at swapOptions[i]. For
			// example, [2,0,3,1] puts bt1 where bt3 was.
			if(hardMode && currentQuestion.FindChild("bt4") != null){
				
				var actualPositions = new List<Vector3>();
				
				actualPositions.Add(currentQuestion.FindChild("bt1").position);
				actualPositions.Add(currentQuestion.FindChild("bt2").position);
				actualPositions.Add(currentQuestion.FindChild("bt3").position);
				actualPositions.Add(currentQuestion.FindChild("bt4").position);
				
				int[] swapOptions = new int[4];
				
				for(int i=0; i<4;i++){
					swapOptions[i] = i;
				}
				
				swapOptions = shuffle(swapOptions);
				for(int i=0; i<4;i++){
					currentQuestion.FindChild("bt"+(i+1)).position = actualPositions[swapOptions[i]];
				}
				
			}
		}else{
			EndQuiz();
		}
	}
	
	void EndQuiz(){
		
		
	}
	
	/// <summary>
	/// Deactivates every question, so only the one that NextQuestion then activates is visible.
	/// </summary>
	void HideQuestion(){
		for(int i=0; i < questionBoard.transform.childCount; i++){
			questionBoard.transform.GetChild(i).gameObject.SetActive(false);
		}
	}
	
	
	public void GoOtherScene (string nomeScene) {
		SceneManager.LoadScene(nomeScene);
	}
}
