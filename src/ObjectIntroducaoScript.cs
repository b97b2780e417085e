/*
 * Shows the introduction image for 5 seconds, then creates the sanity HUD and music objects and
 * loads the hall scene.
 */
using UnityEngine;

public class ObjectIntroducaoScript : MonoBehaviour {
	
	public Texture2D  imagemIntroducao;
	
	public GameObject HudSanidade;
	
	public GameObject GameMusicObject;
	
	private float timeIntroducao;
	private float delayExibicao = 5;
	
	// Use this for initialization
	void Start () {
		timeIntroducao = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		if (Time.time - timeIntroducao >= delayExibicao) {
			Instantiate(HudSanidade);
			Instantiate(GameMusicObject);
			Application.LoadLevel("CenaEntradaHall");
		}
	}
	
	void OnGUI() {
		// The image height is fixed at 768 pixels, while the width follows the screen.
		GUI.DrawTexture(new Rect(0,0,Screen.width,768),imagemIntroducao);
	}
}
