/*
 * Runs the keypad on the safe's lock. Start reads the shared GameGlobalVariables flags to decide
 * whether the safe is still locked. While it is locked, a reply to the keypad's GuiMessageCommand
 * prompt sends the player to CenaInformaSenha to type a code, and the next Start here compares
 * that code with SenhaCofre. Update blinks the display material between red and green while
 * locked; once the safe is open, its door and prompt are removed and the display stays green.
 */
using UnityEngine;

public class CadeadoDigitalCofreScript : MonoBehaviour {
	
	float ultimoPiscaDisplay;
	float delayPiscaDisplay = 0.5f;
	Color corVermelha;
	Color corVerde;
	bool exibirEntradaSenha;		
	GameObject player;
	GUIStyle style;
	GameObject portaCofre;
	GuiMessageCommand guiMessageCommandScript;
	
	// Use this for initialization
	void Start () 
	{
		ultimoPiscaDisplay = Time.time;
		
		corVerde = new Color(0, 255, 0);
		corVermelha = new Color(255, 0, 0);
		
		guiMessageCommandScript = GetComponent<GuiMessageCommand>();
		
		portaCofre = GameObject.Find("PortaCofre");
		
		// The code entry scene leaves SenhaDigitada set, and a match on load opens the safe for
		// good.
		GameGlobalVariables.SenhaCofreCorreta |=
			GameGlobalVariables.SenhaDigitada == GameGlobalVariables.SenhaCofre;
		
		// Disabled BoxColliders raise no trigger events, so PlayerScript cannot show the prompts
		// of the relic and the matchbox until the code is right.
		if (!GameGlobalVariables.SenhaCofreCorreta)
		{
			(GameObject.Find("SegundaReliquea").GetComponent<BoxCollider>()).enabled = false;
			(GameObject.Find("CaixaFosforos").GetComponent<BoxCollider>()).enabled = false;
			
			guiMessageCommandScript.OnClickResposta += new GuiMessageCommand.clickResposta(CadeadoDigitalCofreScript_OnClickResposta);
			
			player = GameObject.Find("PlayerPreFab");
			
			GameObject styleGameObject = GameObject.Find("StyleGameObject");
			
			if (styleGameObject != null)
			{
				style = styleGameObject.GetComponent<StyleGameObjectScript>().Style;
			}
		}
		else
		{
			(GameObject.Find("SegundaReliquea").GetComponent<BoxCollider>()).enabled = true;
			(GameObject.Find("CaixaFosforos").GetComponent<BoxCollider>()).enabled = true;
			
			Destroy(portaCofre.gameObject);
			Destroy(guiMessageCommandScript);
		}
		
		exibirEntradaSenha = false;
	}

	void CadeadoDigitalCofreScript_OnClickResposta ()
	{		
		GameGlobalVariables.CenaVoltarDepoisDigitarSenha = "CenaSalaCofre";
		
		Screen.lockCursor = false;
		Application.LoadLevel("CenaInformaSenha");
		
		GameGlobalVariables.PosicaoAoAbrirPorta = new Vector3(1.3f, 1.9f, -30.9f);
		GameGlobalVariables.RotacaoAoAbrirPorta = new Quaternion(0f, 1f, 0, 0);
	}
	
	// Update is called once per frame
	void Update () 
	{			
		if (!GameGlobalVariables.SenhaCofreCorreta)
		{
			if (Time.time - ultimoPiscaDisplay > delayPiscaDisplay)
			{
				// The colour toggles at most once per 0.5 s: after a toggle at t = 10.0, the next
				// one happens on the first frame where t is above 10.5.
				if (renderer.materials[2].color == corVerde)
				{
					renderer.materials[2].color = corVermelha;
				}
				else
				{
					renderer.materials[2].color = corVerde;
				}
				
				ultimoPiscaDisplay = Time.time;
			}
		}
		else
		{
			renderer.materials[2].color = corVerde;
		}
	}
}
