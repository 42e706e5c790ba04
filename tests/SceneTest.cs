/*
 * Gives scene tests a common base, with helpers that build objects, colliders and a quiz scene and
 * then read the quiz results back. The constructor clears static state that tests share, which is
 * why parallel runs are switched off. Panel, Passed and Fails read through
 * GameQuizManager.instance, which the constructor clears, so they rely on a built scene having set
 * it again.
 */
using System.Reflection;
using GoogleMobileAds.Api;
using Lean.Localization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty engine and builds the scene it plays, as the game's scenes hold the scripts.
public class SceneTest {
	public SceneTest() {
		Engine.Reset();
		GameQuizManager.instance = null;
		GameQuizManager.hardMode = false;
		Ads.instance = null;
		InterstitialAd.Log.Clear();
		LeanLocalization.Phrases.Clear();
		LeanLocalization.CurrentLanguage = "Portugues";
		// These private static counters would otherwise carry their counts from one test into the
		// next.
		typeof(InterativaMaleta).GetField("contador", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
		typeof(PegadinhaComTutorial).GetField("contadorDeErros", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
	}

	protected static GameObject Make(string name, GameObject parent = null) {
		var made = new GameObject(name);
		if (parent != null) made.transform.SetParent(parent.transform);
		return made;
	}

	protected static T Add<T>(GameObject parent, string tag = "Untagged") where T : Component, new() {
		var made = Make(typeof(T).Name, parent);
		made.tag = tag;
		return made.AddComponent<T>();
	}

	protected static T Collider<T>(string name, string tag = "Untagged") where T : Collider2D, new() {
		var made = Make(name);
		made.tag = tag;
		return made.AddComponent<T>();
	}

	// The quiz scene: a manager whose first child is its board of panels "Pergunta 1".., then its hardText; one frame run.
	protected static GameQuizManager Quiz(int panels) {
		var root = Make("GameQuizManager");
		// The root stays inactive until its fields are set, so its scripts wake up with
		// questionBoard and hardText already in place.
		root.SetActive(false);
		var quiz = root.AddComponent<GameQuizManager>();
		quiz.questionBoard = Make("Board", root);
		// Panels are numbered from 1, so Panel(0) is "Pergunta 1".
		for (int i = 1; i <= panels; i++) Make("Pergunta " + i, quiz.questionBoard);
		quiz.hardText = Add<Text>(root);
		root.SetActive(true);
		Engine.Run(Engine.frameTime);
		return quiz;
	}

	protected static GameObject Panel(int index) {
		return GameQuizManager.instance.questionBoard.transform.GetChild(index).gameObject;
	}

	protected static string Passed() {
		return GameQuizManager.instance.hardText.text;
	}

	protected static int Fails() {
		return GameQuizManager.instance.failNumber;
	}
}
