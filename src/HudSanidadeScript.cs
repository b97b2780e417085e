/*
 * Persistent sanity bar HUD: 377 points drop by one every 5 seconds, a highlight runs along the
 * bar once per frame, and reaching zero loads the game-over scene.
 */
using UnityEngine;

public class HudSanidadeScript : MonoBehaviour {
	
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
		Debug.Log("iniciou : " + Time.time);
		
		sanidadeExibicao = 377;

		indexSanidadeExibicaoHighLight = 3;
		delayindexSanidadeExibicaoHighLight = 0.0001f;
		ultimoindexSanidadeExibicaoHighLight = Time.time;
		
		// At 5 seconds per point, 377 points last about 1885 seconds, roughly 31 minutes.
		delayDiminuirSanidade = 5;
		ultimoDiminuirSanidade = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Keeps the object at the bottom-left screen corner, 10 units in front of the main camera.
		transform.position = Camera.main.ScreenToWorldPoint(new Vector3(0f, 0f, 10.0f));
		
		if (Time.time - ultimoindexSanidadeExibicaoHighLight > delayindexSanidadeExibicaoHighLight) {
			ultimoindexSanidadeExibicaoHighLight = Time.time;
			indexSanidadeExibicaoHighLight += 1;
			// The wrap point drops as sanity drops: at 3 points the index cycles 1, 2, 3.
			if (indexSanidadeExibicaoHighLight > sanidadeExibicao) {
				indexSanidadeExibicaoHighLight = 1;
			}
		}
		
		if (Time.time - ultimoDiminuirSanidade > delayDiminuirSanidade) {
			ultimoDiminuirSanidade = Time.time;
			sanidadeExibicao -= 1;
		}
		
		// At zero the kept HUD sends the player to the game-over scene once, then leaves.
		if (sanidadeExibicao <= 0){
			Application.LoadLevel("CenaGameOver");
			Destroy(gameObject);
		}
	}
	
	void OnGUI() {
		
		for (int x = 1; x <= sanidadeExibicao; x++)
		{
			bool drawHighLightEffect = x != indexSanidadeExibicaoHighLight;
			
			// Segment x starts at x times the texture width plus 20 pixels and is 15 pixels high
			// at top 27. With an 8-pixel texture, segment 1 sits at 28 and segment 377 at 3036.
			GUI.DrawTexture(new Rect((MedidorSanidade.width * x) + 20,27,MedidorSanidade.width,15),MedidorSanidade,ScaleMode.StretchToFill,drawHighLightEffect);
		}
		
		
		GUI.DrawTexture(new Rect(1,0,CaveiraDirEsq.width,CaveiraDirEsq.height),CaveiraDirEsq);
		GUI.DrawTexture(new Rect(Screen.width - CaveiraEsqDir.width,0,CaveiraEsqDir.width,CaveiraEsqDir.height),CaveiraEsqDir);
		
	}
	
	void Awake() {
        DontDestroyOnLoad(transform.gameObject);
    }
}
