/*
 * Holds the keypad display style that DigitoScript finds through the StyleDisplay object.
 */
using UnityEngine;

public class StyleDisplayScript : MonoBehaviour {
	
	public GUIStyle StyleDigito;
}
