/*
 * Runs the keypad on the grate in CenaSalaPilares, which is also the scene it returns the player
 * to. Start ORs a match between SenhaDigitada and SenhaGrade into SenhaGradeCorreta, so a later
 * mismatch never closes the grate again. While the grate is locked, a reply to the prompt loads
 * CenaInformaSenha and stores the return pose. Update blinks display material 2 red and green
 * every half second until the flag is set.
 */
using UnityEngine;

public class CadeadoDigitalScript : MonoBehaviour {
	
	float ultimoPiscaDisplay;
	float delayPiscaDisplay = 0.5f;
	Color corVermelha;
	Color corVerde;
	bool exibirEntradaSenha;		
	GameObject player;
	GUIStyle style;
	GameObject grade;
	GuiMessageCommand guiMessageCommandScript;
	
	// Use this for initialization
	void Start () 
	{
		ultimoPiscaDisplay = Time.time;
		
		corVerde = new Color(0, 255, 0);
		corVermelha = new Color(255, 0, 0);
		
		guiMessageCommandScript = GetComponent<GuiMessageCommand>();
		
		grade = GameObject.Find("Grade");
		
		GameGlobalVariables.SenhaGradeCorreta |=
			GameGlobalVariables.SenhaDigitada == GameGlobalVariables.SenhaGrade;
		
		if (!GameGlobalVariables.SenhaGradeCorreta)
		{
			guiMessageCommandScript.OnClickResposta += new GuiMessageCommand.clickResposta(CadeadoDigitalScript_OnClickResposta);
			
			player = GameObject.Find("PlayerPreFab");
			
			GameObject styleGameObject = GameObject.Find("StyleGameObject");
			
			if (styleGameObject != null)
			{
				style = styleGameObject.GetComponent<StyleGameObjectScript>().Style;
			}
		}
		else
		{
			// When the grate is open, both the grate and its prompt are removed, so no keypad
			// reply can fire again.
			Destroy(grade.gameObject);
			Destroy(guiMessageCommandScript);
		}
		
		exibirEntradaSenha = false;
	}

	void CadeadoDigitalScript_OnClickResposta ()
	{
		GameGlobalVariables.CenaVoltarDepoisDigitarSenha = "CenaSalaPilares";
		
		Screen.lockCursor = false;
		Application.LoadLevel("CenaInformaSenha");

		GameGlobalVariables.PosicaoAoAbrirPorta = new Vector3(33.8f, 1.9f, -5.1f);
		GameGlobalVariables.RotacaoAoAbrirPorta = new Quaternion(0f, 1f, 0, 0);
	}
	
	// Update is called once per frame
	void Update () 
	{			
		if (!GameGlobalVariables.SenhaGradeCorreta)
		{
			if (Time.time - ultimoPiscaDisplay > delayPiscaDisplay)
			{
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
