/*
 * While the pointer is over a button named btright or btleft, OnMouseOver moves ironMan by
 * velocidade each frame along x, in its parent's local space, at local y -55. novoX is static, so
 * both buttons share one position; Start resets it.
 */
using UnityEngine;


public class MoveIronManDireita : MonoBehaviour {
	public GameObject ironMan;
	public GameObject botao;
	private static int novoX;
	public int velocidade;
	
	void Start () {
		novoX = 0;
	}

	void OnMouseOver () {
		
		if(botao.name == "btright"){
			novoX += velocidade;
			ironMan.transform.position = ironMan.transform.parent.TransformPoint(novoX, -55, 0);
		}else if(botao.name == "btleft"){
			novoX -= velocidade;
			ironMan.transform.position = ironMan.transform.parent.TransformPoint(novoX, -55, 0);
		}



	}
}
