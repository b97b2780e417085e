/*
 * Controls the secret bookshelf that is removed by burning it. Start hides the flames and picks
 * the prompt text from the matchbox and gasoline flags; only when both are set does it offer a
 * Return-key reply. Replying shows the flames and starts a timer. Update then removes
 * EstanteLivrosDuplaSecreta 10 s later and sets BotouFogoEstante, so later loads remove the shelf
 * straight away.
 */
using UnityEngine;

public class EstanteLivrosSecretaScript : MonoBehaviour {
	
	float ultimoPegaFogo;
	bool pegarFogo;
	
	float delayPegarFogo = 10f;
		
	// Use this for initialization
	void Start () {

		if (!GameGlobalVariables.BotouFogoEstante)
		{
			GetComponent<ParticleRenderer>().enabled = false; // ocultando as chamas
			
			GuiMessageCommand guiCommand = GetComponent<GuiMessageCommand>();
			
			if (GameGlobalVariables.PegouCaixaFosforos && GameGlobalVariables.PegouGalaoGasolina)
			{
				guiCommand.Mensagem = "Usar fosforo e gasolina?";
				guiCommand.KeyCodeResposta = KeyCode.Return;
				guiCommand.MessangemResposta = "Sim";
				guiCommand.OnClickResposta += new GuiMessageCommand.clickResposta(guiCommand_OnClickResposta);
			}
			else if (GameGlobalVariables.PegouCaixaFosforos)
			{
				guiCommand.Mensagem = "Se eu tivesse um pouco de gasolina ...";
			}
			else if (GameGlobalVariables.PegouGalaoGasolina)
			{
				guiCommand.Mensagem = "Se eu tivesse alguns fosforos ...";
			}
			else 
			{
				guiCommand.Mensagem = "Esta estante eh diferente. Se eu pudesse remove-la...";				
			}
		}
		else 
		{			
			Destroy(GameObject.Find("EstanteLivrosDuplaSecreta"));
		}
	}

	void guiCommand_OnClickResposta ()
	{		
		GetComponent<ParticleRenderer>().enabled = true;
		// One reply starts the burn; later presses must not restart its clock.
		GetComponent<GuiMessageCommand>().OnClickResposta -= guiCommand_OnClickResposta;
		
		pegarFogo = true;
		ultimoPegaFogo = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
	
		// BotouFogoEstante is tested so the removal runs once: with the fire lit at t = 20, it
		// happens on the first frame past t = 30.
		if (pegarFogo && !GameGlobalVariables.BotouFogoEstante && Time.time - ultimoPegaFogo > delayPegarFogo)
		{
			Destroy(GameObject.Find("EstanteLivrosDuplaSecreta"));
			
			GameGlobalVariables.BotouFogoEstante = true;
		}
	}
}
