using UnityEngine;

/// <summary>
/// Cover in front of the fuse; it is removed when clicked, and skipped entirely once the fuse has
/// been taken.
/// </summary>
public class CaixaFrenteFusivelScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (!GameGlobalVariables.PegouFusivel)
			GetComponent<GuiMessageCommand>().OnClickResposta += new GuiMessageCommand.clickResposta(CaixaFrenteFusivelScript_OnClickResposta);
		else
			Destroy(gameObject);
	}

	void CaixaFrenteFusivelScript_OnClickResposta ()
	{
		Destroy (gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
