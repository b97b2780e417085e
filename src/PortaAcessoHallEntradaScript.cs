/*
 * On Start, subscribes to the GuiMessageCommand response. On confirmation, it stores the
 * destination scene, spawn position and rotation in GameGlobalVariables, then loads the
 * double-door opening scene.
 */
using UnityEngine;

public class PortaAcessoHallEntradaScript : MonoBehaviour {

    private void Start()
    {
        this.GetComponent<GuiMessageCommand>().OnClickResposta += PortaAcessoHallEntradaScript_OnClickResposta;
    }

    void PortaAcessoHallEntradaScript_OnClickResposta()
    {

        GameGlobalVariables.CenaCarregarAoAbrirPorta = "CenaEntradaHall";
        GameGlobalVariables.PosicaoAoAbrirPorta = new Vector3(0.3f, 1.9f, 38.7f);
        // As (x, y, z, w), this unit quaternion is a 180-degree turn about the Y axis.
        GameGlobalVariables.RotacaoAoAbrirPorta = new Quaternion(0, 1, 0, 0);
        Application.LoadLevel("CenaPortaDuplaAbrindo");
    }

    private void Update()
    {        
    }
}
