/*
 * On Start, sets FacebookManager to speed 4.5, lateral speed 3, time 43, direction 1 and fog off.
 * It then messages the GameOver-tagged object with StablishVel and Nivel02_05, in that order,
 * after the values are set.
 */
using UnityEngine;

public class Nivel02_05 : MonoBehaviour {

	private float Velocidad = 4.5f;
	private float VelocidadLateral = 3f;
	private float TimeLevel = 43f;
	private int DireccionInicial = 1;

	// Use this for initialization
	void Start () {
		FacebookManager.Instance.BlackFog = false;
		FacebookManager.Instance.Velocidad = Velocidad;
		FacebookManager.Instance.VelocidadLateral = VelocidadLateral;
		FacebookManager.Instance.TimeLevel = TimeLevel;
		FacebookManager.Instance.DireccionInicial = DireccionInicial;

		GameObject.FindGameObjectWithTag("GameOver").SendMessage("StablishVel");
		GameObject.FindGameObjectWithTag("GameOver").SendMessage ("Nivel02_05");
	}
}
