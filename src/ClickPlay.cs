/*
 * Press hides meuBotao and uses Invoke to show it again after tempoParaVoltarBt seconds.
 */
using UnityEngine;

public class ClickPlay : MonoBehaviour {
	// anima botão play

	public float tempoParaVoltarBt;

	public GameObject meuBotao;


	public void Press () {
		meuBotao.SetActive (false);
		Invoke("habilitaBotao", tempoParaVoltarBt);
	}

	void habilitaBotao () {
		meuBotao.SetActive (true);
	}
}
