using UnityEngine;

/// <summary>
/// Fuse pickup; the flag survives scene loads, so the fuse is removed on every later visit.
/// </summary>
public class FusivelScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		if (!GameGlobalVariables.PegouFusivel)
			GetComponent<GuiMessageCommand>().OnClickResposta += new GuiMessageCommand.clickResposta(FusivelScript_OnClickResposta);
		else
			Destroy(gameObject);
	}

	void FusivelScript_OnClickResposta ()
	{
		GameGlobalVariables.PegouFusivel = true;
		Destroy (gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
