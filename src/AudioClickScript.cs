using UnityEngine;

public class AudioClickScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void TocaClick()
	{
		// Plays the AudioSource on this object.
		audio.Play();
	}
}
