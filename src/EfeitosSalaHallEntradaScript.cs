/*
 * Drives lightning in the entrance hall by polling in Update. Once more than 4 s have passed since
 * the last check, a roll may flash the hall light to 8 and turn the window glass white, playing
 * thunder. The next frame always darkens both again and rolls whether the following check must
 * flash as well; that repeat flash is silent.
 */
using UnityEngine;

public class EfeitosSalaHallEntradaScript : MonoBehaviour {

	public AudioClip SomTrovao; 

	Color corJanelaEscuro;
	Color corJanelaRelampago;
	
	Color corJanelaAtual;
	
	float ultimoRelampago;
	
	bool relampejou;
	bool relampejarNovamente;
	
	GameObject luzHallEntrada;
	
	// Use this for initialization
	void Start () 
	{
		corJanelaEscuro = new Color(0, 0, 0.2f);
		corJanelaRelampago = Color.white;
		
		ultimoRelampago = Time.time;
		
		corJanelaAtual = corJanelaEscuro;
		
		luzHallEntrada = GameObject.FindGameObjectWithTag("LuzHallEntrada");
	}
	
	int ObterTempoNovoRelampago()
	{
		return Random.Range(3, 6);
	}
	
	
	// Update is called once per frame
	void Update () {
	
		if (!relampejou)
		{
			if (Time.time - ultimoRelampago > 4f)
			{
				if( DeveRelampegar() || relampejarNovamente )
				{
					corJanelaAtual = corJanelaRelampago;
					
					relampejou = true;
					
					luzHallEntrada.light.intensity = 8f;
					
					if (!relampejarNovamente)
						AudioSource.PlayClipAtPoint(SomTrovao, new Vector3(0, 0, 0));
					
					relampejarNovamente = false;
				}
				ultimoRelampago = Time.time;
			}
		}
		else
		{			
			luzHallEntrada.light.intensity = 0f;
			
			relampejou = false;
			
			corJanelaAtual = corJanelaEscuro;
			
			relampejarNovamente = DeveRelampegar();
		}
		
		foreach (GameObject gameobject in GameObject.FindGameObjectsWithTag("VidroJanelaHallEntrada"))
		{
			gameobject.renderer.material.color = corJanelaAtual;
		}
	}
	
	bool DeveRelampegar()
	{
		// The int overload excludes 10 and yields 1 to 9, so 2 of the 9 values (about 22%) return
		// true.
		float num = Random.Range(1, 10);
		
		return (num == 1 || num == 5);
	}
}
