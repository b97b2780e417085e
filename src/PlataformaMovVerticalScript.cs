/*
 * Moves a platform up from its start height to MaxAlturaSubir above it, then back down, repeating.
 * With the defaults each leg takes 10 seconds.
 */
using UnityEngine;

public class PlataformaMovVerticalScript : MonoBehaviour {

	private float alturaInicial;
	private bool subindo;
	public float MaxAlturaSubir = 10;
	public float VelocidadeSubida = 1;
	
	// Use this for initialization
	void Start () {
		alturaInicial = transform.position.y;
		subindo = true;
	}
	
	// Update is called once per frame
	void Update () {
	
		MovimentarPlataforma();
	}
	
	private void MovimentarPlataforma() {
		if (subindo) 
		{
			Vector3 _position = transform.position;
			
			// The check runs before the step, so the platform can pass the limit by one frame's
			// movement before turning back.
			if (_position.y - alturaInicial < MaxAlturaSubir) {
				transform.position += new Vector3(0,VelocidadeSubida,0) * Time.deltaTime;
			}
			else
			{
				subindo = false;
			}
		}
		else 
		{
			if (transform.position.y > alturaInicial) {
				transform.position -= new Vector3(0,VelocidadeSubida,0) * Time.deltaTime;
			} else
			{
				subindo = true;
			}
		}
	}
}
