using UnityEngine;

public class ReliqueaScript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log("reli");
		// Spins about the local X axis at 100 degrees per second.
		transform.Rotate(new Vector3(100, 0, 0) * Time.deltaTime);
	}
}
