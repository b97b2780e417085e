/*
 * While the message is shown, draws the texture centred on screen and the answer text centred
 * horizontally beneath it.
 */
using UnityEngine;

public class GUIPreviewTextureCommand : GUIMessageBase {
	
	public Texture2D Textura;
	
	public string MesangemResposta;
	
	public KeyCode KeyCodeResposta;
	
	// Use this for initialization
	void Start () {
		base.Inicializar();
	}
	
	protected override void DesenharGUI() {
		
		base.DesenharGUI();
		
		if (exibirMensagem)
		{
			GUIContent mensagemContent = new GUIContent(Textura);
		
			float	posicaoUltimoTop = Screen.height / 2 - (style.CalcSize(mensagemContent).y / 2);
		
			GUI.Label(new Rect(Screen.width / 2 - (style.CalcSize(mensagemContent).x / 2),posicaoUltimoTop,style.CalcSize(mensagemContent).x,style.CalcSize(mensagemContent).y + 10 ),mensagemContent,style);
		
			//agora o texto da resposta
			mensagemContent = new GUIContent(MesangemResposta);
		
			// The next top is the texture's top plus the text height plus the raw texture height.
			// For a 100-pixel texture and 20-pixel text starting at top 334, the text lands at
			// 454.
			posicaoUltimoTop += style.CalcSize(mensagemContent).y + Textura.height;
		
			GUI.Label(new Rect(Screen.width / 2 - (style.CalcSize(mensagemContent).x / 2),posicaoUltimoTop,style.CalcSize(mensagemContent).x,style.CalcSize(mensagemContent).y),mensagemContent,style);
		}
	}
}
