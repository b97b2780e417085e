using UnityEngine;

/// <summary>
/// Petrol can pickup; its flag is one of the two the secret bookcase checks before offering to burn
/// it.
/// </summary>
public class GalaoGasolinaScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		if (!GameGlobalVariables.PegouGalaoGasolina)
			GetComponent<GuiMessageCommand>().OnClickResposta += new GuiMessageCommand.clickResposta(GalaoGasolinaScript_OnClickResposta);
		else
			Destroy(gameObject);
	}

	void GalaoGasolinaScript_OnClickResposta ()
	{
		GameGlobalVariables.PegouGalaoGasolina = true;
		Destroy (gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
