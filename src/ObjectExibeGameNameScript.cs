/*
 * Title screen: draws the game name centred with a press-Enter image below it, and loads the
 * introduction scene while Return is held.
 */
using UnityEngine;

public class ObjectExibeGameNameScript : MonoBehaviour {
	
	public Texture2D GameNameTexture;
	
	public  Texture2D TecleEnter;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKey(KeyCode.Return)) {
			Application.LoadLevel("CenaIntroducao");
		}
	}
	
	void OnGUI()
	{
		float fatorTop = (Screen.height - GameNameTexture.height) / 2;
		GUI.DrawTexture(new Rect((Screen.width - GameNameTexture.width) / 2 ,fatorTop,GameNameTexture.width,GameNameTexture.height),GameNameTexture);
		// The prompt sits one prompt-height plus 10 pixels below the title's bottom edge.
		GUI.DrawTexture(new Rect((Screen.width - TecleEnter.width) / 2 ,GameNameTexture.height + fatorTop + TecleEnter.height + 10 ,TecleEnter.width,TecleEnter.height),TecleEnter);
	}
}
