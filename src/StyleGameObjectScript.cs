using UnityEngine;

public class StyleGameObjectScript : MonoBehaviour {
    public GUIStyle Style;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Kept alive across scene loads so one GUIStyle instance is shared by every scene.
    /// </summary>
    void Awake() {
        DontDestroyOnLoad(this.gameObject);
    }
}
