using UnityEngine;

public class SegundaReliqueaScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Second relic; its collider is enabled only once the safe code is correct.
		if (!GameGlobalVariables.PegouSegundaReliquea)
		{
			GetComponent<GuiMessageCommand>().OnClickResposta += new GuiMessageCommand.clickResposta(SegundaReliqueaScript_OnClickResposta);
		}
		else
		{
			Destroy (gameObject);
		}
	}

	void SegundaReliqueaScript_OnClickResposta ()
	{
		GameGlobalVariables.PegouSegundaReliquea = true;
		Destroy (gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
