/*
 * On scene start, writes the settings for level 01_03 (speed 4.5, lateral 2.5, time 36, direction
 * 1) into the shared FacebookManager instance with BlackFog off, then messages the object tagged
 * GameOver.
 */
using UnityEngine;

public class Nivel01_03 : MonoBehaviour
{

    private int TutoShowed;

    private float Velocidad = 4.5f;
    private float VelocidadLateral = 2.5f;
    private float TimeLevel = 36f;
    private int DireccionInicial = 1;

    // Use this for initialization
    void Start()
    {
        FacebookManager.Instance.BlackFog = false;
        TutoShowed = PlayerPrefs.GetInt("Tutorial0103");
        // The tutorial flag is only ever set true here, never cleared, and only when Tutorial0103
        // reads 0 or is missing.
        if (TutoShowed == 0)
        {
            FacebookManager.Instance.Tutorial0103 = true;
        }
        FacebookManager.Instance.Velocidad = Velocidad;
        FacebookManager.Instance.VelocidadLateral = VelocidadLateral;
        FacebookManager.Instance.TimeLevel = TimeLevel;
        FacebookManager.Instance.DireccionInicial = DireccionInicial;
        GameObject.FindGameObjectWithTag("GameOver").SendMessage("StablishVel");
        GameObject.FindGameObjectWithTag("GameOver").SendMessage("Nivel01_03");
    }
}
