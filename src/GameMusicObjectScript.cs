/*
 * Persistent background music that restarts from zero whenever playback reaches 179 seconds.
 */
using UnityEngine;

public class GameMusicObjectScript : MonoBehaviour {
	
	public AudioClip MusicaGame;
	
	private AudioSource audioSource;
	
	// Use this for initialization
	void Start () {
		audioSource = GetComponent<AudioSource>();
		audioSource.time = 0;
		if (!audioSource.isPlaying)
			audioSource.Play();
	}

	void Awake() {
        // Kept across scene loads so the music does not cut out.
        DontDestroyOnLoad(gameObject);
    }
	
	void Update()
	{
		if (audioSource.time >= 179)
		{
			audioSource.Stop();
			audioSource.Play();
		}
	}
	
}
