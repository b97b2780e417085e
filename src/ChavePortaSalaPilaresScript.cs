/*
 * Lets the pillar-room door key be taken only once: replying sets PegouChavePortaSalaPilares and
 * removes the key, and any later Start that finds the flag set removes it at once.
 */
using UnityEngine;

public class ChavePortaSalaPilaresScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (!GameGlobalVariables.PegouChavePortaSalaPilares)
		{
			GetComponent<GuiMessageCommand>().OnClickResposta += new GuiMessageCommand.clickResposta(ChavePortaSalaPilaresScript_OnClickResposta);
		}
		else
		{
			Destroy (gameObject);
		}
	}

	void ChavePortaSalaPilaresScript_OnClickResposta ()
	{
		GameGlobalVariables.PegouChavePortaSalaPilares = true;
		Destroy (gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
