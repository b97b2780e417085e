/*
 * On confirming the GuiMessageCommand response, stores "CenaSalaAlmoxarifado" in
 * GameGlobalVariables and loads the single-door opening scene; no spawn position or rotation is
 * set here.
 */
using UnityEngine;

public class PortaParaAlmoxarifadoScript : MonoBehaviour {

    private void Start()
    {
        this.GetComponent<GuiMessageCommand>().OnClickResposta += PortaParaAlmoxarifadoScript_OnClickResposta;
    }

    void PortaParaAlmoxarifadoScript_OnClickResposta()
    {
        GameGlobalVariables.CenaCarregarAoAbrirPorta = "CenaSalaAlmoxarifado";
        Application.LoadLevel("CenaPortaSimplesAbrindo");
    }

    private void Update()
    {
        
    }


}
