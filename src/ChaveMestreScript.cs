/*
 * Runs the master key pedestal in two stages tracked by GameGlobalVariables flags: first removing
 * the dome lid once all three relics are held, then taking the key. Start reads those flags to
 * choose the GuiMessageCommand prompt and to destroy objects already removed on an earlier visit.
 * The response handler advances one stage per call, so both flags persist across scene loads.
 */
using UnityEngine;

public class ChaveMestreScript : MonoBehaviour {

    private void Start()
    {
        if(!GameGlobalVariables.TirouTampaChaveMestra)
        {
            if (GameGlobalVariables.PegouPrimeiraReliquea && GameGlobalVariables.PegouSegundaReliquea && GameGlobalVariables.PegouTerceiraReliquea)            
            {
                this.GetComponent<GuiMessageCommand>().Mensagem = "Deseja utilizar as reliqueas?";
                this.GetComponent<GuiMessageCommand>().MessangemResposta = "Sim";
                this.GetComponent<GuiMessageCommand>().KeyCodeResposta = KeyCode.Return;
                // The handler is subscribed only here and in the lid-off, key-not-taken branch;
                // without all three relics nothing is subscribed, so the prompt only informs.
                this.GetComponent<GuiMessageCommand>().OnClickResposta += ChaveMestreScript_OnClickResposta;
            }
            else
            {
                this.GetComponent<GuiMessageCommand>().Mensagem = "Precisa-se de tres reliquias para obter a chave";                        
            }
        }
        else
        {
            // The lid removal is remembered only in the global flag, so the lid object is
            // destroyed again each time the scene starts.
            Destroy(GameObject.Find("TampaCupula"));

            if (!GameGlobalVariables.PegouChaveMestra)
            {
                this.GetComponent<GuiMessageCommand>().Mensagem = "Deseja pegar a chave mestra?";
                this.GetComponent<GuiMessageCommand>().MessangemResposta = "Sim";
                this.GetComponent<GuiMessageCommand>().OnClickResposta += ChaveMestreScript_OnClickResposta;
                this.GetComponent<GuiMessageCommand>().KeyCodeResposta = KeyCode.Return;
            }
            else
            {                
                Destroy(GameObject.Find("Chave"));
            }

        }
    }

    void ChaveMestreScript_OnClickResposta()
    {
        Debug.Log("5");
        // The first confirmation removes the lid and switches the prompt, and a second
        // confirmation takes the key. Once both flags are true, further calls change nothing.
        if (!GameGlobalVariables.TirouTampaChaveMestra)
        {
            Debug.Log("1");
            Destroy(GameObject.Find("TampaCupula"));
            GameGlobalVariables.TirouTampaChaveMestra = true;            
            this.GetComponent<GuiMessageCommand>().Mensagem = "Deseja pegar a chave mestra?";
            
        }
        else if(!GameGlobalVariables.PegouChaveMestra)
        {
            Debug.Log("2");
            GameGlobalVariables.PegouChaveMestra = true;
            Destroy(GameObject.Find("Chave"));
        }      
            
       
    }

    private void Update()
    {
    }
}
