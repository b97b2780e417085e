using UnityEngine;

public class MiraObjectScript : MonoBehaviour {
	
	public Texture2D Mira;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI()
	{
		// A 17 px crosshair centred on the screen.
		GUI.DrawTexture(new Rect((Screen.width / 2) - (17/2f) ,(Screen.height / 2) - (17/2f),17,17),Mira);
	}
	
	void Awake() {
        DontDestroyOnLoad(gameObject);
    }
}
