/*
 * Only when PegouChaveMestra is set at Start does this door rewrite its prompt into "Abrir Porta?"
 * with a Return-key reply that loads CenaGameVencido. Otherwise no reply handler is attached.
 */
using UnityEngine;

public class PortaSaidaScript : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
		if (GameGlobalVariables.PegouChaveMestra)
		{
			GetComponent<GuiMessageCommand>().Mensagem = "Abrir Porta?";
			GetComponent<GuiMessageCommand>().MessangemResposta = "Sim";
			GetComponent<GuiMessageCommand>().KeyCodeResposta = KeyCode.Return;
			GetComponent<GuiMessageCommand>().OnClickResposta += new GuiMessageCommand.clickResposta(PortaSaidaScript_OnClickResposta);
		}
	}

	void PortaSaidaScript_OnClickResposta ()
	{
		Application.LoadLevel("CenaGameVencido");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
