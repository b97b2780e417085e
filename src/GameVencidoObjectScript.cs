using UnityEngine;

public class GameVencidoObjectScript : MonoBehaviour {

	public Texture2D GameVencidoTexture;
	
	private float ultimoTime;
	
	private float delayTela = 7.0f;
	
	// Use this for initialization
	void Start () {
		ultimoTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		// Back to the entry scene once more than 7 seconds have passed since Start.
		if (Time.time - ultimoTime > delayTela) {
			Application.LoadLevel("CenaEntradaGame");
		}

	}

	void OnGUI()
	{
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),GameVencidoTexture);
	}
}
