/*
 * Handles the right-hand entrance door. A reply to its prompt sets CenaCarregarAoAbrirPorta to
 * CenaSalaPilares and loads CenaPortaSimplesAbrindo. It also leaves a spawn pose turned 180
 * degrees about Y, which PlayerScript applies and clears.
 */
using UnityEngine;

public class PortaEntradaDireitaScript : MonoBehaviour {
	
	GuiMessageCommand messageCommand;
	
	// Use this for initialization
	void Start () {
	
		messageCommand = GetComponent<GuiMessageCommand>();
		
		if (messageCommand != null)
		{
			messageCommand.OnClickResposta += new GuiMessageCommand.clickResposta(messageCommand_OnClickResposta);			
		}
	}
	
	void messageCommand_OnClickResposta ()
	{
		GameGlobalVariables.CenaCarregarAoAbrirPorta = "CenaSalaPilares";
		Application.LoadLevel("CenaPortaSimplesAbrindo");
		GameGlobalVariables.PosicaoAoAbrirPorta = new Vector3(-62f, 1.9f, 2.7f);
		GameGlobalVariables.RotacaoAoAbrirPorta = new Quaternion(0f, 1f, 0, 0);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
