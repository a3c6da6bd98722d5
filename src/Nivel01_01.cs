/*
 * On scene start, writes the settings for level 01_01 (speed 4, lateral 3, time 24, direction 1)
 * into the shared FacebookManager instance with BlackFog off, then messages the object tagged
 * GameOver.
 */
using UnityEngine;

public class Nivel01_01 : MonoBehaviour
{

    private int TutoShowed;

    private float Velocidad = 4.0f;
    private float VelocidadLateral = 3.0f;
    private float TimeLevel = 24.0f;
    private int DireccionInicial = 1;

	// Use this for initialization
	void Start ()
    {
        FacebookManager.Instance.BlackFog = false;
        TutoShowed = PlayerPrefs.GetInt("Tutorial0101");
        // A missing Tutorial0101 key reads as 0, so the tutorial flag is raised until a nonzero
        // value is saved under that key.
        if (TutoShowed == 0)
        {
            FacebookManager.Instance.Tutorial0101 = true;
        }
        FacebookManager.Instance.Velocidad = Velocidad;
        FacebookManager.Instance.VelocidadLateral = VelocidadLateral;
        FacebookManager.Instance.TimeLevel = TimeLevel;
        FacebookManager.Instance.DireccionInicial = DireccionInicial;
        GameObject.FindGameObjectWithTag("GameOver").SendMessage("StablishVel");
        GameObject.FindGameObjectWithTag("GameOver").SendMessage("Nivel01_01");
    }
	
}
