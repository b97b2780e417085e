/*
 * Subscribes to the GuiMessageCommand response on Start. Confirming stores "CenaBiblioteca" as the
 * scene to load and loads the double-door opening scene.
 */
using UnityEngine;

public class PortaParaBibliotecaScript : MonoBehaviour {
    
    private void Start()
    {
        this.GetComponent<GuiMessageCommand>().OnClickResposta += PortaParaBibliotecaScript_OnClickResposta;        

    }

    void PortaParaBibliotecaScript_OnClickResposta()
    {
        GameGlobalVariables.CenaCarregarAoAbrirPorta = "CenaBiblioteca";
        Application.LoadLevel("CenaPortaDuplaAbrindo");
    } 
 
    private void Update()
    {
    }
}
