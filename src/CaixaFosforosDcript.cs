using UnityEngine;

/// <summary>
/// Matches; the flag, together with the petrol can, unlocks the bookcase burn.
/// </summary>
public class CaixaFosforosDcript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (!GameGlobalVariables.PegouCaixaFosforos)
		{
			GetComponent<GuiMessageCommand>().OnClickResposta += new GuiMessageCommand.clickResposta(CaixaFosforosDcript_OnClickResposta);
		}
		else
		{
			Destroy (gameObject);
		}
	}

	void CaixaFosforosDcript_OnClickResposta ()
	{
		GameGlobalVariables.PegouCaixaFosforos = true;
		Destroy (gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
