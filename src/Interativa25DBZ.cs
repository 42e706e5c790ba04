/*
 * Counter for a digit display: each editaNumber call adds or subtracts one and writes the result
 * to textoParaEditar. It has no bounds, so the value can go negative.
 */
using UnityEngine;
using UnityEngine.UI;

public class Interativa25DBZ : MonoBehaviour {

	public Text textoParaEditar;
	int numeroAtual = 0;

	public void editaNumber (bool sobe) {
		if(sobe){
			numeroAtual ++;
		}else{
			numeroAtual --;
		}
		textoParaEditar.text = numeroAtual.ToString();
	}

}
