/*
 * Opens a door by rotating it from 180 degrees, then pushes the main camera forward, then loads
 * the scene named in CenaCarregarAoAbrirPorta.
 */
using UnityEngine;

public class GirarPortaDireitaScript : MonoBehaviour {
	
	private bool movimentaCamera = false;
	
	private float velocidadeGiraPorta = 16.0f;
	
	private float velocidadeAvancaCamera = 4.0f;
	
	private bool movimentaPorta = true;

	// Use this for initialization
	void Start () {
		transform.eulerAngles = new Vector3(0,180f,0);
	}
	
	// Update is called once per frame
	void Update () {
		
		if (movimentaPorta)
		{
			movimentarPorta();
		}
		else if (movimentaCamera)
		{
			movimentarCamera();
		}
		else 
		{
			Application.LoadLevel(GameGlobalVariables.CenaCarregarAoAbrirPorta);
		}
	}
	
	private void movimentarCamera() {
		velocidadeAvancaCamera += 0.5f;
		Camera.mainCamera.transform.position += new Vector3(0,0,velocidadeAvancaCamera) * Time.deltaTime;
		// Speed grows by exactly 0.5 per frame from 4, so it equals 31 after 54 frames, which ends
		// the camera move.
		if (velocidadeAvancaCamera == 31)
		{
			movimentaCamera = false;
		}
	}
	
	private void movimentarPorta() {
		
		Vector3 rotacao = transform.eulerAngles;

		// Offset from the start angle, truncated: at 196 degrees the door slows to 5 per second,
		// at 201 it returns to 16, and at 252 it stops and hands over to the camera.
		switch ((int)rotacao.y - 180)
		{
			case 16:
				velocidadeGiraPorta = 5.0f;
				break;
			case 21:
				velocidadeGiraPorta = 16.0f;
				break;
			case 72:
				velocidadeGiraPorta = 0.0f;
		
				movimentaPorta = false;
				movimentaCamera = true;
				
				break;
		}
		
		transform.eulerAngles += new Vector3(0,velocidadeGiraPorta,0) * Time.deltaTime;
	}
}
