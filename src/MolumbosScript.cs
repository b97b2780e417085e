/*
 * Moves a character controller diagonally at a fixed speed, and rolls a new diagonal whenever the
 * controller hits something.
 */
using UnityEngine;

public class MolumbosScript : MonoBehaviour {
	
	private GameObject player;
	
	private float velocidadeMolumbos;
	
	private Vector3 direcao;
	
	// Use this for initialization
	void Start () {
		player = GameObject.Find("PlayerPreFab");
		
		direcao = SorteiaDirecao();
		
		velocidadeMolumbos = Random.Range(1, 12);
		
		controller = GetComponent<CharacterController>();
	}
	
	/// <summary>
	/// Each axis is +1 or -1 depending on whether a random integer is even. Each range holds equal
	/// counts of even and odd values, so all eight diagonals are equally likely, including the
	/// current one.
	/// </summary>
	private Vector3 SorteiaDirecao() {
		
		Vector3 direcaoSorteada = new Vector3(0, 0, 0);
		
		if (Random.Range(0, 100) % 2 == 0) {
			direcaoSorteada.x = 1;
		} else {
			direcaoSorteada.x = -1;
		}
		
		if (Random.Range(0, 200) % 2 == 0) {
			direcaoSorteada.y = 1;
		} else {
			direcaoSorteada.y = -1;
		}
		
		if (Random.Range(0, 250) % 2 == 0) {
			direcaoSorteada.z = 1;
		} else {
			direcaoSorteada.z = -1;
		}
		
		
		return direcaoSorteada;
	}
	
	CharacterController controller;
	
	// Update is called once per frame
	void Update () {
		// The direction vector has length about 1.73, so the speed is about 34.6 units per second.
		controller.Move(direcao * 20 * Time.deltaTime);
	}
	
	void LateUpdate() {
		
	}
	
	void OnControllerColliderHit(ControllerColliderHit hit)
 	{
	    Debug.Log("collider hit");
		direcao = SorteiaDirecao();
	}

}
