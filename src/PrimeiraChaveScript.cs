using UnityEngine;

public class PrimeiraChaveScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// This pickup sets the first-relic flag, despite the class name.
		if (!GameGlobalVariables.PegouPrimeiraReliquea)
		{
			GetComponent<GuiMessageCommand>().OnClickResposta += new GuiMessageCommand.clickResposta(PrimeiraChaveScript_OnClickResposta);
		}
		else
		{
			Destroy (gameObject);
		}
	}

	void PrimeiraChaveScript_OnClickResposta ()
	{
		GameGlobalVariables.PegouPrimeiraReliquea = true;
		Destroy (gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
