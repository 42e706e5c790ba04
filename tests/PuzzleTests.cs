/*
 * Drives each puzzle script the way the scene would. A quiz of n panels is built, the script is
 * put on panel 0, and its handlers are called directly or through SendMessage with named colliders
 * and mouse events. Each test then checks the "passed/50" text, the fail count and sometimes the
 * analytics events. One-frame runs let Start come before input, and longer runs let timed calls
 * fire.
 */
using Lean.Localization;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;
using Xunit;

public class PuzzleTests : SceneTest {
	/// <summary>
	/// Each call adds a new T to panel 0, so every touch meets a fresh script. The stub's
	/// SendMessage ignores active state, so it still reaches the script after a success has hidden
	/// panel 0.
	/// </summary>
	static void Touch<T>(Collider2D col) where T : MonoBehaviour, new() {
		Add<T>(Panel(0)).gameObject.SendMessage("OnTriggerEnter2D", col);
	}

	[Fact]
	public void Dial1000PassesInBothLanguages() {
		Quiz(3);
		var digits = new Interativa25DBZ[4];
		var confere = Add<Interativa25DBZConfere>(Panel(0));
		for (int i = 0; i < 4; i++) {
			digits[i] = Add<Interativa25DBZ>(Panel(0));
			digits[i].textoParaEditar = Add<Text>(digits[i].gameObject);
			digits[i].textoParaEditar.text = "0";
		}
		confere.numero1 = digits[0].textoParaEditar;
		confere.numero2 = digits[1].textoParaEditar;
		confere.numero3 = digits[2].textoParaEditar;
		confere.numero4 = digits[3].textoParaEditar;
		// All four digits start at "0"; raising the first one makes the dial read 1000, which must
		// pass in Portuguese and again in English.
		digits[0].editaNumber(true);
		confere.conferebt();
		Assert.Equal("1/50", Passed());
		LeanLocalization.CurrentLanguage = "English";
		confere.conferebt();
		Assert.Equal("2/50", Passed());
		// Moving the last digit down takes the dial off 1000, so the same check now fails.
		digits[3].editaNumber(false);
		confere.conferebt();
		Assert.Equal(1, Fails());
	}

	[Fact]
	public void ClickInOrderPassesAndSendsSuccessOnce() {
		Quiz(3);
		var puzzle = Add<InterativaCliqueEmOrdem>(Panel(0));
		puzzle.numItens = 3;
		Engine.Run(Engine.frameTime);
		for (int round = 0; round < 2; round++) {
			// Two complete rounds of 1, 2, 3 each pass, yet only the first success is sent to
			// Analytics.
			for (int i = 1; i <= 3; i++) puzzle.confereOrdem(i);
		}
		Assert.Equal("2/50", Passed());
		Assert.Single(Analytics.events);
		Assert.Equal("InterativaCliqueEmOrdem success", Analytics.events[0].name);
		// Pressing 2 out of order fails at once; in the next sequence, the repeated 1 brings the
		// second fail.
		puzzle.confereOrdem(2);
		Assert.Equal(1, Fails());
		Assert.Equal("InterativaCliqueEmOrdem Fail", Analytics.events[1].name);
		foreach (var ordem in new[] { 1, 2, 1 }) puzzle.confereOrdem(ordem);
		Assert.Equal(2, Fails());
	}

	[Fact]
	public void DragFiveItemsOnTheirBoxes() {
		Quiz(2);
		var group = Make("Itens", Panel(0));
		var items = new InterativaDragRelacione[5];
		for (int i = 0; i < 5; i++) {
			items[i] = Add<InterativaDragRelacione>(group);
			items[i].itselfname = "Caixa " + i;
			items[i].greencheck = Make("Check", items[i].gameObject);
			items[i].greencheck.SetActive(false);
		}
		Engine.Run(Engine.frameTime);
		items[0].gameObject.SendMessage("OnTriggerEnter2D", Collider<BoxCollider2D>("Caixa 0"));
		// Caixa 0 is touched a second time here, yet four distinct items still don't pass: the
		// puzzle needs all five, and a duplicate does not count.
		for (int i = 0; i < 4; i++) items[i].gameObject.SendMessage("OnTriggerEnter2D", Collider<BoxCollider2D>("Caixa " + i));
		Assert.True(items[3].greencheck.activeSelf);
		Assert.Equal("", Passed());
		items[4].gameObject.SendMessage("OnTriggerEnter2D", Collider<BoxCollider2D>("Caixa 4"));
		Assert.Equal("1/50", Passed());
		items[0].gameObject.SendMessage("OnTriggerEnter2D", Collider<BoxCollider2D>("Caixa 1"));
		Assert.Equal(1, Fails());
	}

	[Fact]
	public void MazesFailOnObstaclesAndPassElsewhere() {
		Quiz(9);
		Touch<InterativaLabirinto>(Collider<PolygonCollider2D>("Saida"));
		Touch<InterativaLabirinto1>(Collider<BoxCollider2D>("Saida"));
		Touch<InterativaLabirintoComAnimacao>(Collider<PolygonCollider2D>("Saida"));
		Assert.Equal("3/50", Passed());
		// The same three scripts fail on obstacles, and the animated maze also fails on Animacao.
		Touch<InterativaLabirinto>(Collider<PolygonCollider2D>("Parede", "Obstaculo"));
		Touch<InterativaLabirinto1>(Collider<BoxCollider2D>("Parede", "Obstaculo"));
		Touch<InterativaLabirintoComAnimacao>(Collider<PolygonCollider2D>("Animacao"));
		Assert.Equal(3, Fails());
	}

	[Fact]
	public void BladesPassWhenAllTappedAndFailOnceWhenSomeAreLeft() {
		Quiz(2);
		var blades = Make("Laminas", Make("Grupo", Panel(0)));
		for (int i = 0; i < 9; i++) Add<InterativaLaminas>(blades).tempoParaFail = 5;
		Engine.Run(Engine.frameTime);
		for (int i = 0; i < 5; i++) blades.transform.GetChild(i).gameObject.SendMessage("OnMouseDown");
		Assert.Equal("1/50", Passed());
		Engine.Run(Engine.frameTime);
		// The five tapped blades left the group at the end of that frame: 9 − 5 = 4.
		Assert.Equal(4, blades.transform.childCount);
		for (int i = 0; i < 2; i++) blades.transform.GetChild(i).gameObject.SendMessage("OnMouseDown");
		// With two of the four still untapped, exactly one fail is expected after 5 s, logged as
		// "Pergunta 1 Fail".
		Engine.Run(5);
		Assert.Equal(1, Fails());
		Assert.Equal("Pergunta 1 Fail", Analytics.events[1].name);
	}

	[Fact]
	public void BriefcaseCodeInOrder() {
		Quiz(3);
		var maleta = Add<InterativaMaleta>(Panel(0));
		maleta.meuTexto = Add<Text>(maleta.gameObject);
		maleta.meuTexto1 = Add<Text>(maleta.gameObject);
		maleta.meuTexto2 = Add<Text>(maleta.gameObject);
		maleta.meuTexto3 = Add<Text>(maleta.gameObject);
		maleta.palavraChave = "1";
		maleta.palavraChave1 = "9";
		maleta.palavraChave2 = "8";
		maleta.palavraChave3 = "4";
		maleta.insereTecla("1");
		maleta.insereTecla1("9");
		// A wrong third digit fails at once, before the last key; the four correct keys then pass.
		maleta.insereTecla2("7");
		Assert.Equal(1, Fails());
		maleta.insereTecla3("4");
		maleta.insereTecla("1");
		maleta.insereTecla1("9");
		maleta.insereTecla2("8");
		maleta.insereTecla3("4");
		Assert.Equal("1/50", Passed());
	}

	[Fact]
	public void ShipPassesOnTheSphere() {
		Quiz(9);
		Touch<InterativaNave>(Collider<PolygonCollider2D>("Esfera"));
		Touch<Naveesfera>(Collider<PolygonCollider2D>("esfera"));
		Assert.Equal("2/50", Passed());
		Touch<InterativaNave>(Collider<PolygonCollider2D>("Asteroide", "Obstaculo"));
		Touch<Naveesfera>(Collider<PolygonCollider2D>("Nave", "naves"));
		Assert.Equal(2, Fails());
	}

	[Fact]
	public void RunningReachesSaskeOnlyWithTheShield() {
		Quiz(9);
		var naru = Add<InterativaRunningNaru>(Panel(0));
		naru.shield = Make("Escudo");
		naru.gameObject.SendMessage("OnTriggerEnter2D", Collider<PolygonCollider2D>("Saske"));
		Assert.Equal("1/50", Passed());
		naru.shield.SetActive(false);
		naru.gameObject.SendMessage("OnTriggerEnter2D", Collider<PolygonCollider2D>("Saske"));
		naru.gameObject.SendMessage("OnTriggerEnter2D", Collider<PolygonCollider2D>("Pedra", "Obstaculo"));
		Assert.Equal(2, Fails());
	}

	[Fact]
	public void KeyboardWordInBothLanguages() {
		Quiz(3);
		var teclado = Add<InterativaTeclado>(Panel(0));
		teclado.meuTexto = Add<Text>(teclado.gameObject);
		teclado.palavraChave = "FOGO";
		teclado.palavraChaveEnglish = "FIRE";
		foreach (var letter in new[] { "F", "O", "G", "O" }) teclado.insereTecla(letter);
		teclado.confere();
		LeanLocalization.CurrentLanguage = "English";
		// In English the test writes FIRE into the text directly instead of typing it; the extra X
		// then makes the word wrong.
		teclado.meuTexto.text = "FIRE";
		teclado.confere();
		Assert.Equal("2/50", Passed());
		teclado.insereTecla("X");
		teclado.confere();
		Assert.Equal(1, Fails());
	}

	[Fact]
	public void TrickQuestionShowsTheTutorialOnTheFourthFail() {
		Quiz(1);
		var pegadinha = Add<PegadinhaComTutorial>(Panel(0));
		pegadinha.tutorial = Make("Tutorial");
		pegadinha.tutorial.SetActive(false);
		// In normal mode, the four options give three fails and open the tutorial; the next wrong
		// pick counts a fourth fail with a tutorial error count of 1.
		for (int option = 1; option <= 4; option++) pegadinha.GoFaileTutorial(option);
		Assert.Equal(3, Fails());
		Assert.True(pegadinha.tutorial.activeSelf);
		pegadinha.GoFaileTutorial(1);
		Assert.Equal(4, Fails());
		Assert.Equal(1, Analytics.events[^2].data["Tutorial error count"]);
		pegadinha.tutorial.SetActive(false);
		GameQuizManager.hardMode = true;
		// In hard mode, all four options fail and the tutorial stays closed; back in normal mode,
		// one pick opens it again.
		for (int option = 1; option <= 4; option++) pegadinha.GoFaileTutorial(option);
		Assert.Equal(8, Fails());
		Assert.False(pegadinha.tutorial.activeSelf);
		GameQuizManager.hardMode = false;
		pegadinha.GoFaileTutorial(1);
		Assert.True(pegadinha.tutorial.activeSelf);
	}

	[Fact]
	public void WaitPassesTenSecondsAfterItsPanelShows() {
		var quiz = Quiz(2);
		Add<TimeEvent>(Panel(1));
		// Panel 1 is hidden for these 20 s, so the stub runs none of TimeEvent's Start or Update.
		// Counting from GoSuccess showing the panel, 9.9 s still leaves 1/50 and 10.1 s gives
		// 2/50.
		Engine.Run(20);
		quiz.GoSuccess();
		Engine.Run(9.9f);
		Assert.Equal("1/50", Passed());
		Engine.Run(0.2f);
		Assert.Equal("2/50", Passed());
	}

	[Fact]
	public void WaterPutsOutTheFireElseItFails() {
		Quiz(2);
		var fires = new apagafogo[2];
		for (int i = 0; i < 2; i++) {
			fires[i] = Add<apagafogo>(Panel(0));
			fires[i].animacao = Add<Animator>(fires[i].gameObject).gameObject;
			fires[i].itselfname = "Agua";
		}
		Engine.Run(Engine.frameTime);
		// After one frame for Start, the click sets the apaga trigger and the water then puts out
		// the first fire.
		fires[0].OnMouseDown();
		Assert.Contains("apaga", fires[0].animacao.GetComponent<Animator>().triggers);
		fires[0].gameObject.SendMessage("OnTriggerEnter2D", Collider<BoxCollider2D>("Agua"));
		Assert.Equal("1/50", Passed());
		// Two fires share the panel and only the first is put out; after 16 s the first is
		// inactive and one fail is expected.
		Engine.Run(16);
		Assert.False(fires[0].gameObject.activeInHierarchy);
		Assert.Equal(1, Fails());
	}

	[Fact]
	public void ArrowPassesOnCerto() {
		Quiz(9);
		Touch<arcoScript>(Collider<BoxCollider2D>("certo"));
		Touch<arcoScript>(Collider<BoxCollider2D>("Chao", "arcomiss"));
		Assert.Equal("1/50", Passed());
		Assert.Equal(1, Fails());
	}

	[Fact]
	public void CyclopsShootsWhenAimedRight() {
		Quiz(9);
		var aim = Add<ciclopscript>(Panel(0));
		var button = Add<btciclope>(Panel(0));
		button.animacao = Add<Animator>(button.gameObject).gameObject;
		Engine.Run(Engine.frameTime);
		aim.gameObject.SendMessage("OnTriggerEnter2D", Collider<BoxCollider2D>("right"));
		// With the aim on right, shoot sets dispara, and the pass comes within 1.1 s.
		button.shoot(aim.gameObject);
		Assert.Contains("dispara", button.animacao.GetComponent<Animator>().triggers);
		Engine.Run(1.1f);
		Assert.Equal("1/50", Passed());
		aim.gameObject.SendMessage("OnTriggerEnter2D", Collider<BoxCollider2D>("Nuvem", "miss"));
		button.shoot(aim.gameObject);
		Touch<ciclopeballcolider>(Collider<PolygonCollider2D>("house"));
		Assert.Equal(2, Fails());
	}

	[Fact]
	public void GohanFailsOnThePower() {
		Quiz(1);
		Touch<HitPoderGohan>(Collider<PolygonCollider2D>("Kamehameha", "poder"));
		Assert.Equal(1, Fails());
	}

	[Fact]
	public void IronManMovesRightAndLeft() {
		var ironMan = Make("IronMan", Make("Cena"));
		ironMan.transform.parent.position = new Vector3(100, 0, 0);
		var right = Make("Direita").AddComponent<MoveIronManDireita>();
		// Both buttons carry MoveIronManDireita, and only botao's name tells btright from btleft.
		// At velocidade 5, each hover moves 5 units: 100 + 5 + 5 = 110 going right, then 110 − 5 =
		// 105 going left.
		var left = Make("Esquerda").AddComponent<MoveIronManDireita>();
		right.ironMan = left.ironMan = ironMan;
		right.botao = Make("btright");
		left.botao = Make("btleft");
		right.velocidade = left.velocidade = 5;
		Engine.Run(Engine.frameTime);
		right.gameObject.SendMessage("OnMouseOver");
		right.gameObject.SendMessage("OnMouseOver");
		Assert.Equal(new Vector3(110, -55, 0), ironMan.transform.position);
		left.gameObject.SendMessage("OnMouseOver");
		Assert.Equal(new Vector3(105, -55, 0), ironMan.transform.position);
	}

	[Fact]
	public void DragFollowsTheMouse() {
		var dragged = Make("Item").AddComponent<DragAndDrop>();
		Input.mousePosition = new Vector3(30, 40, 0);
		dragged.OnDrag();
		// ScreenToWorldPoint returns the point unchanged in the stub, so the item lands on the
		// mouse's x and y, with z 10.
		Assert.Equal(new Vector3(30, 40, 10), dragged.transform.position);

		var look = Make("Look").AddComponent<LookAtClickPoint2d>();
		look.player = Make("Player");
		look.player.transform.position = new Vector3(5, 5, 0);
		Input.SetMouseButton(true);
		// The press is seen in this frame with the mouse at (30, 40). Moving it to (35, 50) moves
		// the player by the same (5, 10), so (5, 5) becomes (10, 15).
		Engine.Run(Engine.frameTime);
		Input.mousePosition = new Vector3(35, 50, 0);
		Engine.Run(Engine.frameTime);
		Assert.Equal(new Vector3(10, 15, 0), look.player.transform.position);
		Input.SetMouseButton(false);
		Engine.Run(Engine.frameTime);
		Input.mousePosition = new Vector3(0, 0, 0);
		// After the release, moving the mouse leaves the player where it is.
		Engine.Run(Engine.frameTime);
		Assert.Equal(new Vector3(10, 15, 0), look.player.transform.position);
	}
}
