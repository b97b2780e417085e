/*
 * Confirm key of the keypad: a left-button release while hovered loads the scene stored in
 * CenaVoltarDepoisDigitarSenha, if one is set.
 */
using UnityEngine;

public class Digito_EnterScript : MonoBehaviour {
	
	private bool entrouNoControle;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonUp(0) && entrouNoControle) {
			if (GameGlobalVariables.CenaVoltarDepoisDigitarSenha != null)
			{
				Screen.lockCursor = true;
				
				Application.LoadLevel(GameGlobalVariables.CenaVoltarDepoisDigitarSenha);
				// Cleared after loading so that later clicks do nothing until another scene is
				// stored.
				GameGlobalVariables.CenaVoltarDepoisDigitarSenha = null;
			}
		}
	}
	
	void OnMouseOver() {
		entrouNoControle = true;
		renderer.material.color = new Color(2, 0, 0);
	}
	
	void OnMouseExit() {
		entrouNoControle = false;
		renderer.material.color = new Color(0.5f, 0, 0);
	}
}
