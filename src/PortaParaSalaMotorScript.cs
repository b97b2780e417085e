/*
 * Subscribes to the GuiMessageCommand response on Start. Confirming stores "CenaSalaMotor" as the
 * scene to load and loads the double-door opening scene.
 */
using UnityEngine;

public class PortaParaSalaMotorScript : MonoBehaviour {

    private void Start()
    {
        this.GetComponent<GuiMessageCommand>().OnClickResposta += PortaParaSalaMotorScript_OnClickResposta;
    }

    void PortaParaSalaMotorScript_OnClickResposta()
    {
        GameGlobalVariables.CenaCarregarAoAbrirPorta = "CenaSalaMotor";
        Application.LoadLevel("CenaPortaDuplaAbrindo");
    }

    private void Update()
    {
    }



}
