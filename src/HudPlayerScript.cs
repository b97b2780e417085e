/*
 * Sanity bar HUD that survives scene loads. Every 0.3 seconds it drops one point from 377, and
 * each frame it moves a highlight along the bar. OnGUI draws one segment per remaining point
 * between two skull images.
 */
using UnityEngine;

public class HudPlayerScript : MonoBehaviour {
	
	public Texture2D CaveiraEsqDir;
	
	public Texture2D CaveiraDirEsq;
	
	public Texture2D MedidorSanidade;
	
	private int sanidadeExibicao;
	
	private int indexSanidadeExibicaoHighLight;
	
	//controlar o efeito highlight
	private float delayindexSanidadeExibicaoHighLight;
	private float ultimoindexSanidadeExibicaoHighLight;
	
	//controlar a delay de perda de sanidade
	private float delayDiminuirSanidade;
	private float ultimoDiminuirSanidade;
	
	// Use this for initialization
	void Start () {
		sanidadeExibicao = 377;

		indexSanidadeExibicaoHighLight = 1;
		// A delay this small lets the highlight step once per frame at almost any frame rate.
		delayindexSanidadeExibicaoHighLight = 0.0001f;
		ultimoindexSanidadeExibicaoHighLight = Time.time;
		
		// At one point every 0.3 seconds, 377 points run out in about 113 seconds.
		delayDiminuirSanidade = 0.3f;
		ultimoDiminuirSanidade = Time.time;
		
		Debug.Log("teste");
		
	}
	
	// Update is called once per frame
	void Update () {
		
		transform.position = Camera.main.ScreenToWorldPoint(new Vector3(0f, 0f, 10.0f));
		
		if (Time.time - ultimoindexSanidadeExibicaoHighLight > delayindexSanidadeExibicaoHighLight) {
			ultimoindexSanidadeExibicaoHighLight = Time.time;
			indexSanidadeExibicaoHighLight += 1;
			// Wraps to the first segment once the index passes the current sanity, so the
			// highlight stays on a drawn segment as the bar shrinks.
			if (indexSanidadeExibicaoHighLight > sanidadeExibicao) {
				indexSanidadeExibicaoHighLight = 1;
			}
		}
		
		if (Time.time - ultimoDiminuirSanidade > delayDiminuirSanidade) {
			ultimoDiminuirSanidade = Time.time;
			sanidadeExibicao -= 1;
		}
		
		Debug.Log(sanidadeExibicao);
		
		// At zero the kept HUD sends the player to the game-over scene once, then leaves.
		if (sanidadeExibicao <= 0){
			Application.LoadLevel("CenaGameOver");
			Destroy(gameObject);
		}
	}
	
	void OnGUI() {
		
		Debug.Log("teste");
		
		for (int x = 1; x <= sanidadeExibicao; x++)
		{
			// The last DrawTexture argument is alpha blending, so every segment blends except the
			// highlighted one, which is drawn opaque.
			bool drawHighLightEffect = x != indexSanidadeExibicaoHighLight;
			
			GUI.DrawTexture(new Rect((MedidorSanidade.width * x) + 20,27,MedidorSanidade.width,15),MedidorSanidade,ScaleMode.StretchToFill,drawHighLightEffect);
		}
		
		
		GUI.DrawTexture(new Rect(1,0,CaveiraDirEsq.width,CaveiraDirEsq.height),CaveiraDirEsq);
		GUI.DrawTexture(new Rect(Screen.width - CaveiraEsqDir.width,0,CaveiraEsqDir.width,CaveiraEsqDir.height),CaveiraEsqDir);
		
	}
	
	void Awake() {
        DontDestroyOnLoad(transform.gameObject);
    }
}
