/*
 * Tests the quiz manager's flow on a quiz built by SceneTest. It covers one visible panel at a
 * time, the "passed/50" counter, and fails that save the count, send analytics and load the Fail
 * scene while the first manager survives reloads. It also covers crazy mode's shuffles and victory
 * text, and the menu, fail-screen and play-button scripts.
 */
using System.Linq;
using System.Reflection;
using Lean.Localization;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class QuizTests : SceneTest {
	[Fact]
	public void PlayShowsOnePanelAtATime() {
		var quiz = Quiz(3);
		Assert.Equal(new[] { true, false, false }, new[] { Panel(0).activeSelf, Panel(1).activeSelf, Panel(2).activeSelf });
		quiz.GoSuccess();
		Assert.Equal(new[] { false, true, false }, new[] { Panel(0).activeSelf, Panel(1).activeSelf, Panel(2).activeSelf });
		Assert.Equal("1/50", quiz.hardText.text);
		quiz.GoOtherScene("Menu");
		Assert.Equal("Menu", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void FailCountsLoadsFailAndKeepsTheQuestion() {
		var quiz = Quiz(2);
		quiz.GoSuccess();
		var menuButton = Make("Menu");
		quiz.GoFail();
		// The run lets the Fail scene's load finish: the menu button, a root not kept by
		// DontDestroyOnLoad, is swept, while the quiz and its shown panel remain.
		Engine.Run(0.1f);
		Assert.Equal(1, quiz.failNumber);
		Assert.Equal(1, PlayerPrefs.GetInt("failNumber"));
		Assert.Equal("Fail", Analytics.events[0].name);
		// After one success, the failed question reported is question 2.
		Assert.Equal(2, Analytics.events[0].data["Question failed"]);
		Assert.Equal(1, Analytics.events[0].data["Fail number"]);
		Assert.Equal("Fail", SceneManager.GetActiveScene().name);
		Assert.False(menuButton.activeInHierarchy);
		Assert.True(Panel(1).activeInHierarchy);

		// A quiz loaded later must not replace the first manager, which stays instance with its
		// panel still shown.
		var reloaded = Quiz(2);
		Assert.Same(quiz, GameQuizManager.instance);
		Assert.False(reloaded.gameObject.activeInHierarchy);
		Assert.True(Panel(1).activeInHierarchy);
	}

	[Fact]
	public void NewQuizStartsFromTheSavedFails() {
		PlayerPrefs.SetInt("failNumber", 3);
		Assert.Equal(3, Quiz(1).failNumber);
	}

	[Fact]
	public void CrazyModeShufflesTimesAndTellsVictory() {
		var menu = Make("Menu").AddComponent<ChangeSceneOutSide>();
		menu.SetMode(false);
		var quiz = Quiz(4);
		Assert.Equal("Pergunta 4", Panel(3).name);
		Assert.Equal("Pergunta 1", Panel(2).name);
		Assert.True(quiz.hardText.enabled);

		for (int i = 1; i <= 4; i++) Make("bt" + i, Panel(1)).transform.position = new Vector3(i, 0, 0);
		quiz.GoSuccess();
		// The four button positions are only reordered among themselves: sorted, they are still 1,
		// 2, 3, 4.
		Assert.Equal(new float[] { 1, 2, 3, 4 }, Enumerable.Range(1, 4).Select(i => Panel(1).transform.FindChild("bt" + i).position.x).OrderBy(x => x));
		quiz.GoFail();
		Assert.Equal("Crazy Mode Fail", Analytics.events[0].name);
		Assert.Equal(1, Analytics.events[0].data["Questions passed"]);
		Assert.Equal(0f, Analytics.events[0].data["Time"]);

		var victory = Add<Text>(Panel(3));
		var localized = victory.gameObject.AddComponent<LeanLocalizedText>();
		typeof(GameQuizManager).GetField("victoryText", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(quiz, victory);
		// 65 s gives the time "1:5" in the victory text: one minute and five seconds, with the
		// seconds not padded.
		Engine.Run(65);
		while (quiz.hardText.enabled) quiz.GoSuccess();
		Assert.Equal("50/50", quiz.hardText.text);
		// With the localized component disabled, the language switch does not overwrite the
		// victory text; the next GoSuccess writes it in English.
		Assert.False(localized.enabled);
		Assert.Equal("Você venceu o modo insano! Seu tempo: 1:5", victory.text);
		LeanLocalization.CurrentLanguage = "English";
		quiz.GoSuccess();
		Assert.Equal("You conquered crazy mode! Your time: 1:5", victory.text);

		menu.SetMode(true);
		Assert.False(GameQuizManager.hardMode);
	}

	[Fact]
	public void MenuLoadsTheScene() {
		Make("Menu").AddComponent<ChangeSceneOutSide>().changeScene("Quiz");
		Assert.Equal("Quiz", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void FailScreenShowsRestartAfterATenthOfASecond() {
		var fail = Make("Fail").AddComponent<FailAfterSeconds>();
		fail.recomecarButton = Make("Recomecar");
		fail.recomecarButton.SetActive(false);
		fail.escondeOuMostra = true;
		Engine.Run(0.05f);
		Assert.False(fail.recomecarButton.activeSelf);
		// At 0.05 s the button is still hidden; by 0.15 s it is shown.
		Engine.Run(0.1f);
		Assert.True(fail.recomecarButton.activeSelf);
	}

	[Fact]
	public void PlayButtonHidesAndComesBack() {
		var play = Make("Play").AddComponent<ClickPlay>();
		play.meuBotao = Make("Botao");
		play.tempoParaVoltarBt = 2;
		play.Press();
		// tempoParaVoltarBt is 2 s: the button is hidden at 1.9 s and back at 2.1 s.
		Engine.Run(1.9f);
		Assert.False(play.meuBotao.activeSelf);
		Engine.Run(0.2f);
		Assert.True(play.meuBotao.activeSelf);
	}
}
