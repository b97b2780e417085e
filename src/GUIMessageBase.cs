/*
 * Base for on-screen messages. Subclasses call Inicializar from Start to pick up the shared style.
 * ExibirMensagem and EsconderMensagem set the shown flag and raise the events, and OnGUI calls the
 * overridable DesenharGUI on each GUI pass.
 */
using UnityEngine;

public class GUIMessageBase : MonoBehaviour {
	
	public delegate void enterMessage();
	
	public event enterMessage OnEnterMessage;
	
	public delegate void exitMessage();
	
	public event exitMessage OnExitMessage;

	public bool UseDefaultStyle = true;

	public bool DesenhaGUI = true;
	
	public GUIStyle style;
	
	protected bool exibirMensagem;
	
	// Use this for initialization
	protected virtual  void Inicializar () {
		if (UseDefaultStyle)
		{
			GameObject _styleGameObject = GameObject.Find("StyleGameObject");
		
			if (_styleGameObject != null)
			{
				style = _styleGameObject.GetComponent<StyleGameObjectScript>().Style;
			}
		}
	}
	
	//desenha a mensagem somente se estiver visível
	public  void ExibirMensagem()
	{
		// The message is shown only while this object's renderer is visible to a camera, and
		// OnEnterMessage fires only in that case.
		exibirMensagem = renderer.isVisible;
		
		if (exibirMensagem && OnEnterMessage != null)
			OnEnterMessage();
	}
	
	public void EsconderMensagem()
	{
		exibirMensagem = false;
		
		if (OnExitMessage != null)
			OnExitMessage();
	}
	
	void OnGUI()
	{
		if (DesenhaGUI)
			DesenharGUI();
	}
	
	protected virtual void DesenharGUI()
	{
		
	}
}
