using UnityEngine;

public class ObjectDestroirEstantesScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Once the safe switch is on, every object tagged for removal in the library goes and the
		// ambient light changes.
		if (GameGlobalVariables.LigouInterruptorCofre)
		{			
			GameObject[] destroir = GameObject.FindGameObjectsWithTag("DestroirNaBiblioteca");
			
			foreach(GameObject d in destroir)
			{								
				Destroy(d.gameObject);
			}
			
			RenderSettings.ambientLight = new Color(0.2f, 0.3f, 0.4f, 1.0f);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
