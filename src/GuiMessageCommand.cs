/*
 * Adds an answer line below the inherited message, and raises OnClickResposta when KeyCodeResposta
 * is released while the message is shown.
 */
using UnityEngine;

public class GuiMessageCommand : GuiMessageScript {
	
	public delegate void clickResposta();
	
	public event clickResposta OnClickResposta;
	
	public Texture2D IconeResposta;
	
	public string MessangemResposta;
	
	public KeyCode KeyCodeResposta;
	
	private float ultimaLidaTeclado;
	private float delayTempoLerTeclado = 0.1f;
	
	// Use this for initialization
	void Start () {
		base.Inicializar();
		
		ultimaLidaTeclado = Time.time;
	}
	
	protected override void DesenharGUI() {
		
		// The base draw runs first because it sets posicaoUltimoTop to the message's top, and the
		// answer position is computed from that value.
		base.DesenharGUI();
		
		if (exibirMensagem)
		{
			GUIContent mensagemContent = null;
			
			if (IconeResposta == null)
			{
				mensagemContent = new GUIContent(MessangemResposta);
			}
			else
			{
				mensagemContent = new GUIContent(MessangemResposta,IconeResposta);
			}
			
			// The answer's top is the message top plus the answer's own height, so the answer's
			// height sets the gap below the message.
			posicaoUltimoTop += style.CalcSize(mensagemContent).y;
		
			GUI.Label(new Rect(Screen.width / 2 - (style.CalcSize(mensagemContent).x / 2),posicaoUltimoTop,style.CalcSize(mensagemContent).x,style.CalcSize(mensagemContent).y + FatorCorrecaoHeight),mensagemContent,style);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (exibirMensagem)
		{
			LeTeclado();	
		}
	}
	
	
	virtual protected void LeTeclado() 
	{
		if (Input.GetKeyUp(KeyCodeResposta) && OnClickResposta != null)
		{
			OnClickResposta();
		}
	}
}
