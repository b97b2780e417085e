/*
 * A reply to this door's prompt sets CenaCarregarAoAbrirPorta to CenaSalaPilares and loads
 * CenaPortaDuplaAbrindo. It stores a spawn pose turned 180 degrees about Y, which PlayerScript
 * applies and clears on start.
 */
using UnityEngine;

public class PortaSaidaSalaCofrescript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {	
		GetComponent<GuiMessageCommand>().OnClickResposta += new GuiMessageCommand.clickResposta(PortaSaidaSalaCofrescript_OnClickResposta);
	}

	void PortaSaidaSalaCofrescript_OnClickResposta ()
	{		
		GameGlobalVariables.CenaCarregarAoAbrirPorta = "CenaSalaPilares";
		Application.LoadLevel("CenaPortaDuplaAbrindo");
		
		GameGlobalVariables.PosicaoAoAbrirPorta = new Vector3(0.8f, 1.9f, 16.2f);
		GameGlobalVariables.RotacaoAoAbrirPorta = new Quaternion(0f, 1f, 0, 0);
	}
	
	// Update is called once per frame
	void Update () 
	{	
	
	}
}
