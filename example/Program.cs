// The engine's part: builds the quiz scene of the real scripts, as the game's scene holds them, and plays it.
using System;
using System.Collections.Generic;
using System.Reflection;
using GoogleMobileAds.Api;
using Lean.Localization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program {
	/// <summary>
	/// Parents the new object under parent, so it leaves the scene roots and joins parent's
	/// children. Print reports these names, and FindChild("Vitoria") looks one up.
	/// </summary>
	static GameObject Child(string name, GameObject parent) {
		var child = new GameObject(name);
		child.transform.SetParent(parent.transform);
		return child;
	}

	// The quiz scene: the keyboard word, the briefcase and the dial, the last panel holding the victory text.
	static InterativaMaleta LoadQuiz() {
		// The root stays inactive while the board is built, so no script gets Awake until every
		// child and field below is set. SetActive(true) then wakes the whole tree.
		var root = new GameObject("GameQuizManager");
		root.SetActive(false);
		var quiz = root.AddComponent<GameQuizManager>();
		quiz.questionBoard = Child("Board", root);
		quiz.hardText = Child("HardText", root).AddComponent<Text>();

		var teclado = Child("Pergunta 1", quiz.questionBoard).AddComponent<InterativaTeclado>();
		teclado.meuTexto = Child("Palavra", teclado.gameObject).AddComponent<Text>();
		teclado.palavraChave = "FOGO";
		teclado.palavraChaveEnglish = "FIRE";

		var maleta = Child("Pergunta 2", quiz.questionBoard).AddComponent<InterativaMaleta>();
		maleta.meuTexto = Child("Tecla", maleta.gameObject).AddComponent<Text>();
		maleta.meuTexto1 = Child("Tecla1", maleta.gameObject).AddComponent<Text>();
		maleta.meuTexto2 = Child("Tecla2", maleta.gameObject).AddComponent<Text>();
		maleta.meuTexto3 = Child("Tecla3", maleta.gameObject).AddComponent<Text>();
		maleta.palavraChave = "1";
		maleta.palavraChave1 = "9";
		maleta.palavraChave2 = "8";
		maleta.palavraChave3 = "4";

		var dial = Child("Pergunta 3", quiz.questionBoard).AddComponent<Interativa25DBZConfere>();
		var victory = Child("Vitoria", dial.gameObject).AddComponent<Text>();
		victory.gameObject.AddComponent<LeanLocalizedText>().PhraseName = "Vitoria";
		// victoryText is a non-public instance field of GameQuizManager, so it is set by
		// reflection.
		typeof(GameQuizManager).GetField("victoryText", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(quiz, victory);

		root.SetActive(true);
		// Runs about seven frames of 1/64 s (0.1 × 64 = 6.4, which the loop rounds up), so every
		// script gets Start and Update.
		Engine.Run(0.1f);
		// Main keeps this first briefcase and still plays it after the restart.
		return maleta;
	}

	/// <summary>
	/// Reports the last active panel of the live manager's board, or "none" when every panel is
	/// hidden.
	/// </summary>
	static void Print(string step) {
		var quiz = GameQuizManager.instance;
		var shown = "none";
		for (int i = 0; i < quiz.questionBoard.transform.childCount; i++) {
			if (quiz.questionBoard.transform.GetChild(i).gameObject.activeSelf) shown = quiz.questionBoard.transform.GetChild(i).name;
		}
		Console.WriteLine("== " + step + ": scene \"" + SceneManager.GetActiveScene().name + "\", " + shown + " shown, " + quiz.failNumber + " fails, hardText \"" + quiz.hardText.text + "\"");
	}

	static void Main() {
		// Names the active scene before the quiz exists; there are no roots yet, so nothing is
		// destroyed.
		SceneManager.LoadScene("Quiz");
		// Phrases are filled before any language is set; setting CurrentLanguage later
		// re-translates every enabled localized component, the victory text among them.
		LeanLocalization.Phrases["Vitoria"] = new List<LeanTranslation> {
			new LeanTranslation { Language = "Portugues", Text = "Você venceu!" },
			new LeanTranslation { Language = "English", Text = "You won!" }
		};
		var maleta = LoadQuiz();
		LeanLocalization.CurrentLanguage = "Portugues";
		Print("quiz");

		var teclado = GameQuizManager.instance.questionBoard.transform.GetChild(0).GetComponent<InterativaTeclado>();
		foreach (var letter in new[] { "F", "O", "G", "O" }) teclado.insereTecla(letter);
		teclado.confere();
		Print("typed FOGO");

		// 7 does not match palavraChave "1", so this step shows the wrong-digit path.
		maleta.insereTecla("7");
		Print("pressed 7 on the briefcase");

		var fail = new GameObject("FailScreen").AddComponent<FailAfterSeconds>();
		fail.recomecarButton = new GameObject("Recomecar");
		fail.recomecarButton.AddComponent<ChangeSceneOutSide>();
		fail.recomecarButton.SetActive(false);
		fail.escondeOuMostra = true;
		new GameObject("Ads").AddComponent<Ads>();
		new GameObject("Ad").AddComponent<MostraAd>();
		// About 13 frames, long enough for the fail screen's delayed restart button and for
		// MostraAd to show the ad.
		Engine.Run(0.2f);
		Console.WriteLine("== fail screen: restart button shown " + fail.recomecarButton.activeSelf + ", ad " + string.Join(", ", InterstitialAd.Log));
		// Closing raises OnAdClosed on the shown ad, so the next log line also shows what Ads does
		// on close.
		InterstitialAd.CloseShown();
		Console.WriteLine("== ad closed: ad " + string.Join(", ", InterstitialAd.Log));

		// Marks every root not kept by DontDestroyOnLoad as destroyed; these roots leave the
		// hierarchy at the end of the next frame.
		fail.recomecarButton.GetComponent<ChangeSceneOutSide>().changeScene("Quiz");
		// The reloaded scene's manager destroys itself with its board: play goes on with the first one, kept by DontDestroyOnLoad.
		LoadQuiz();
		Print("restart");

		maleta.insereTecla("1");
		maleta.insereTecla1("9");
		maleta.insereTecla2("8");
		maleta.insereTecla3("4");
		Print("code 1984");
		// Re-translates the enabled victory text. Child 2 of the board is the dial panel, Pergunta
		// 3, which holds Vitoria.
		LeanLocalization.CurrentLanguage = "English";
		Console.WriteLine("== language English: victory text \"" + maleta.transform.parent.GetChild(2).FindChild("Vitoria").GetComponent<Text>().text + "\"");
	}
}
