using UnityEngine;

public class TerceiraReliqueaScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Third relic; once taken it is removed on each later load.
		if (!GameGlobalVariables.PegouTerceiraReliquea)
			GetComponent<GuiMessageCommand>().OnClickResposta += new GuiMessageCommand.clickResposta(TerceiraReliqueaScript_OnClickResposta);
		else
			Destroy(gameObject);
	}

	void TerceiraReliqueaScript_OnClickResposta ()
	{
		GameGlobalVariables.PegouTerceiraReliquea = true;
		Destroy (gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
