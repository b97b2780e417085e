using UnityEngine;

public class HudArmaScript : MonoBehaviour {
	
	public Texture2D ArmaTexture;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI()
	{
		// Centred horizontally and resting on the bottom edge of the screen, drawn at the
		// texture's own pixel size.
		GUI.DrawTexture(new Rect((Screen.width - ArmaTexture.width)/2,Screen.height - ArmaTexture.height,ArmaTexture.width,ArmaTexture.height),ArmaTexture);
	}
}
