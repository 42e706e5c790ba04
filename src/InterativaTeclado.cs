/*
 * Typing puzzle: insereTecla appends each key to meuTexto. confere compares the whole text with
 * the word for the current language, palavraChave for Portugues and palavraChaveEnglish for
 * English, and reports success or failure.
 */
using UnityEngine;
using UnityEngine.UI;
using Lean.Localization;

public class InterativaTeclado : MonoBehaviour {
	public Text meuTexto;
	public string palavraChave;
	public string palavraChaveEnglish;
	
	public void insereTecla (string tecla) {
		meuTexto.text += tecla;
	}
	
	public void confere () {
		// If the language is neither Portugues nor English, confere reports nothing.
		if(LeanLocalization.CurrentLanguage == "Portugues"){
			if(meuTexto.text == palavraChave){
				GameQuizManager.instance.GoSuccess();
			}else{
				GameQuizManager.instance.GoFail();	
			}
		}else if (LeanLocalization.CurrentLanguage == "English"){
			
			
			if(meuTexto.text == palavraChaveEnglish){
				GameQuizManager.instance.GoSuccess();
			}else{
				GameQuizManager.instance.GoFail();	
			}
		}
	}
}
