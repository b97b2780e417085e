/*
 * A reply to this door's prompt sets CenaCarregarAoAbrirPorta to CenaSalaPilares and loads
 * CenaPortaDuplaAbrindo. It stores a spawn pose turned about 270 degrees about Y (y 0.7, w -0.7),
 * which PlayerScript applies and clears.
 */
using UnityEngine;

public class PortaMadeiraDulpaBibliotecaScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		GetComponent<GuiMessageCommand>().OnClickResposta += new GuiMessageCommand.clickResposta(PortaMadeiraDulpaBibliotecaScript_OnClickResposta);
	}

	void PortaMadeiraDulpaBibliotecaScript_OnClickResposta ()
	{
		GameGlobalVariables.CenaCarregarAoAbrirPorta = "CenaSalaPilares";
		Application.LoadLevel("CenaPortaDuplaAbrindo");
		
		GameGlobalVariables.PosicaoAoAbrirPorta = new Vector3(45.6f, 1.9f, -1.3f);
		GameGlobalVariables.RotacaoAoAbrirPorta = new Quaternion(0f, 0.7f, 0f, -0.7f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
