/*
 * Guards a double door with PegouChavePortaSalaPilares. Start subscribes the reply and sets
 * CenaCarregarAoAbrirPorta at once. Once the flag is set, Update activates the prompt and removes
 * the plain message every frame. The reply only loads CenaPortaDuplaAbrindo and stores no spawn
 * pose.
 */
using UnityEngine;

public class PortaEntradaSalaPilaresScript : MonoBehaviour {
	
	GuiMessageScript messageScript;
	GuiMessageCommand messageCommand;
	
	// Use this for initialization
	void Start () {
		
		messageScript = GetComponent<GuiMessageScript>();
		messageCommand = GetComponent<GuiMessageCommand>();
		
		messageCommand.OnClickResposta += new GuiMessageCommand.clickResposta(messageCommand_OnClickResposta);	
	
		GameGlobalVariables.CenaCarregarAoAbrirPorta = "CenaSalaPilares";
	}

	void messageCommand_OnClickResposta ()
	{
		Application.LoadLevel("CenaPortaDuplaAbrindo");
	}
	
	// Update is called once per frame
	void Update () {
	
		if (GameGlobalVariables.PegouChavePortaSalaPilares)
		{
			messageCommand.active = true;
			Destroy(messageScript);
		}
	}
}
