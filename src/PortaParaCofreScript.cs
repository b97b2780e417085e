/*
 * Subscribes to the GuiMessageCommand response on Start. Confirming stores "CenaSalaCofre" as the
 * scene to load, then loads the double-door opening scene.
 */
using UnityEngine;

public class PortaParaCofreScript : MonoBehaviour {

    private void Start()
    {
        this.GetComponent<GuiMessageCommand>().OnClickResposta += PortaParaCofreScript_OnClickResposta;
    }

    void PortaParaCofreScript_OnClickResposta()
    {
        GameGlobalVariables.CenaCarregarAoAbrirPorta = "CenaSalaCofre";
        Application.LoadLevel("CenaPortaDuplaAbrindo");
    }

    private void Update()
    {      
    }

    void OnMouseOver()
    { 

    }
}
