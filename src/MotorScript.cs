/*
 * Links the motor to the fuse and the pool water. While MotorLigado is false, Update swaps the
 * plain message for the actionable prompt once PegouFusivel is set, and replying turns the motor
 * on. With the motor on, Update lowers AguaPiscina by 3 units per second.
 */
using UnityEngine;

public class MotorScript : MonoBehaviour {

	public GameObject AguaPiscina;

	GuiMessageScript messageScript;
	GuiMessageCommand messageCommand;

	// Use this for initialization
	void Start () {
	
		messageScript = GetComponent<GuiMessageScript>();
		messageCommand = GetComponent<GuiMessageCommand>();
		
		if (!GameGlobalVariables.MotorLigado)
		{
			messageCommand.OnClickResposta += new GuiMessageCommand.clickResposta(messageCommand_OnClickResposta);
		}
		else
		{			
			Destroy(messageScript);
			Destroy(messageCommand);
			
			// If the scene loads with the motor already on and the water not yet marked as pumped,
			// the water is removed outright.
			if (!GameGlobalVariables.AguaPiscinaBombeada)
			{
				Destroy(AguaPiscina.gameObject);
			}
		}
	}

	void messageCommand_OnClickResposta ()
	{
		GameGlobalVariables.MotorLigado = true;
		Destroy(messageCommand);
	}
	
	// Update is called once per frame
	void Update () {
	
		if (!GameGlobalVariables.MotorLigado)
		{
			if (GameGlobalVariables.PegouFusivel)
			{
				messageCommand.active = true;
				Destroy(messageScript);
			}
		}
		else 
		{
			if (!GameGlobalVariables.AguaPiscinaBombeada && AguaPiscina != null)
			{
				AguaPiscina.gameObject.transform.position -= new Vector3(0, 3, 0) * Time.deltaTime;
			}
		}
	}
}
