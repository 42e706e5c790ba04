/*
 * Four-slot code entry: insereTecla to insereTecla3 must be called in order, and the shared
 * contador (0 to 3) tracks which slot accepts input next. Each call shows its key and compares it
 * with that slot's expected word. A mismatch calls GoFail and resets contador to 0, and a correct
 * last slot calls GoSuccess and also resets it. A call for any other slot is ignored.
 */
using UnityEngine;
using UnityEngine.UI;

public class InterativaMaleta : MonoBehaviour {
	public Text meuTexto;
	public Text meuTexto1;
	public Text meuTexto2;
	public Text meuTexto3;
	public string palavraChave;
	public string palavraChave1;
	public string palavraChave2;
	public string palavraChave3;
	/// <summary>
	/// Static, so it is shared by every instance and survives scene loads; only a fail or a success
	/// resets it.
	/// </summary>
	static int contador = 0;

	public void insereTecla (string tecla) {
		if(contador == 0){
			// Advances before the check and is set back to 0 if the key does not match.
			contador = 1;
			meuTexto.text = tecla;
			if(meuTexto.text != palavraChave){
				GameQuizManager.instance.GoFail();
				contador =0;
			}
		}
	}

	public void insereTecla1 (string tecla1) {
		if(contador == 1){
			contador = 2;
			meuTexto1.text = tecla1;
			if(meuTexto1.text != palavraChave1){
				GameQuizManager.instance.GoFail();
				contador =0;
			}
			}
	}
	public void insereTecla2 (string tecla2) {
		if(contador == 2){
			contador = 3;
			meuTexto2.text = tecla2;
			if (meuTexto2.text != palavraChave2){
				GameQuizManager.instance.GoFail();
				contador =0;
			}
		}
	}
	public void insereTecla3 (string tecla3) {
		if(contador == 3){
			meuTexto3.text = tecla3;
			if(meuTexto3.text != palavraChave3){
				GameQuizManager.instance.GoFail();
				contador =0;
			}else if (meuTexto3.text == palavraChave3){
				GameQuizManager.instance.GoSuccess ();
				contador =0;
			}
		}
	}
}
