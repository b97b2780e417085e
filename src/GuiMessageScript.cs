/*
 * Draws a single message, with an optional icon, centred on screen while shown. It records the
 * message's top in posicaoUltimoTop so subclasses can stack more lines below.
 */
using UnityEngine;

public class GuiMessageScript : GUIMessageBase {

	public string Mensagem;

	public float FatorCorrecaoHeight = 10;

	public Texture2D Icone;

	protected float posicaoUltimoTop;
	
	// Use this for initialization
	void Start () {
		base.Inicializar();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	protected override void DesenharGUI() {
		if (exibirMensagem)
		{
			GUIContent mensagemContent = null;
			
			if (Icone == null)
			{
				mensagemContent = new GUIContent(Mensagem);
			}
			else
			{
				mensagemContent = new GUIContent(Mensagem,Icone);
			}
			
			posicaoUltimoTop = Screen.height / 2 - (style.CalcSize(mensagemContent).y / 2);
		
			// The label is FatorCorrecaoHeight pixels taller than the measured size, which is 10
			// by default.
			GUI.Label(new Rect(Screen.width / 2 - (style.CalcSize(mensagemContent).x / 2),posicaoUltimoTop,style.CalcSize(mensagemContent).x,style.CalcSize(mensagemContent).y + FatorCorrecaoHeight),mensagemContent,style);
		}
	}
}
