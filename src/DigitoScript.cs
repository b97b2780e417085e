/*
 * Keypad buttons that share one typed string through static fields. Hovering a button makes its
 * digit pending; releasing the left mouse button over it appends that digit, plays the click sound
 * and copies the string into GameGlobalVariables.SenhaDigitada.
 */
using UnityEngine;

public class DigitoScript : MonoBehaviour {
	
	public string ValorDigito;
	
	public AudioClip SomClick;
	
	private static string valorDigito;
	
	private static string valorDigitado;
	
	private GUIStyle styleDigito;
	
	private static bool leuDigito = true;
	
	private bool entrouNoControle;
	
	// Use this for initialization
	void Start () {
		styleDigito = GameObject.Find("StyleDisplay").GetComponent<StyleDisplayScript>().StyleDigito;
		valorDigitado = string.Empty;
		GameGlobalVariables.SenhaDigitada = string.Empty;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonUp(0) && !leuDigito && entrouNoControle){
			// Appending is allowed while the length is at most 9, so one more single character
			// still fits: length 9 becomes 10, and after that clicks only play the sound.
			if (valorDigitado.Length <= 9) {
				valorDigitado += valorDigito;
				GameGlobalVariables.SenhaDigitada = valorDigitado;
			}
			
			leuDigito = true;
			GameObject.Find("AudioClick").GetComponent<AudioClickScript>().TocaClick();
		}
	}

	void OnGUI() {
		GUI.Label(new Rect(160 ,50, 450, 100),valorDigitado,styleDigito);
	}
	
	void OnMouseOver() {
		renderer.material.color = new Color(2, 2, 2);
		valorDigito = ValorDigito;
		leuDigito = false;
		entrouNoControle = true;
	}
	
	public string ObterValorDigitado() {
		return valorDigitado;
	}
	
	void OnMouseExit() {
		entrouNoControle = false;
		renderer.material.color = new Color(1, 1, 1);
	}
}
