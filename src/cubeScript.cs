using UnityEngine;

public class cubeScript : MonoBehaviour {




    // Use this for initialization
    void Start () {

	}
	
	// Update is called once per frame
	void LateUpdate () {
        
        // Keeps the object 10 px from the left, 34 px below the top and 5 units in front of the
        // camera.
        this.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(10, Screen.height - 34, 5));
        // Matches the camera rotation so it always faces the viewer the same way.
        this.transform.rotation = Camera.main.transform.rotation;

    }
}
