/*
 * A reply to this door's prompt sets CenaCarregarAoAbrirPorta to CenaSalaPilares and loads
 * CenaPortaDuplaAbrindo. It stores a spawn pose turned about 90 degrees about Y (y and w 0.7),
 * which PlayerScript applies and clears.
 */
using UnityEngine;

public class PortaSalaMotorScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		GetComponent<GuiMessageCommand>().OnClickResposta += new GuiMessageCommand.clickResposta(PortaSalaMotorScript_OnClickResposta);
	}

	void PortaSalaMotorScript_OnClickResposta ()
	{
		GameGlobalVariables.CenaCarregarAoAbrirPorta = "CenaSalaPilares";
		Application.LoadLevel("CenaPortaDuplaAbrindo");
		
		GameGlobalVariables.PosicaoAoAbrirPorta = new Vector3(-83.1f, 1.9f, -1f);
		GameGlobalVariables.RotacaoAoAbrirPorta = new Quaternion(0f, 0.7f, 0f, 0.7f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
