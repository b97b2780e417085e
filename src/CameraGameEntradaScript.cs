using UnityEngine;

public class CameraGameEntradaScript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {	
		// Orbits the world origin about the vertical axis at 10 degrees per second, a full turn in
		// 36 seconds.
		transform.RotateAround(Vector3.zero,Vector3.up,10 * Time.deltaTime);
	}
}
