/*
 * On Start, sets FacebookManager to speed 5, lateral speed 3.5, time 33, direction 1 and fog off.
 * It then messages the GameOver-tagged object with StablishVel and Nivel02_09, in that order,
 * after the values are set.
 */
using UnityEngine;

public class Nivel02_09 : MonoBehaviour {

	private float Velocidad = 5f;
	private float VelocidadLateral = 3.5f;
	private float TimeLevel = 33f;
	private int DireccionInicial = 1;
	
	// Use this for initialization
	void Start () {
		FacebookManager.Instance.BlackFog = false;
		FacebookManager.Instance.Velocidad = Velocidad;
		FacebookManager.Instance.VelocidadLateral = VelocidadLateral;
		FacebookManager.Instance.TimeLevel = TimeLevel;
		FacebookManager.Instance.DireccionInicial = DireccionInicial;

		GameObject.FindGameObjectWithTag("GameOver").SendMessage("StablishVel");
		GameObject.FindGameObjectWithTag("GameOver").SendMessage ("Nivel02_09");
	}
}
