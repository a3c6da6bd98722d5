/*
 * On scene start, writes the settings for level 01_09 (speed 5, lateral 3, time 35, direction 1)
 * into the shared FacebookManager instance with BlackFog off, then messages the object tagged
 * GameOver.
 */
using UnityEngine;

public class Nivel01_09 : MonoBehaviour
{

    private int TutoShowed;

    private float Velocidad = 5f;
    private float VelocidadLateral = 3f;
    private float TimeLevel = 35f;
    private int DireccionInicial = 1;

    // Use this for initialization
    void Start()
    {
        FacebookManager.Instance.BlackFog = false;
        TutoShowed = PlayerPrefs.GetInt("Tutorial0109");
        if (TutoShowed == 0)
        {
            FacebookManager.Instance.Tutorial0109 = true;
        }
        FacebookManager.Instance.Velocidad = Velocidad;
        FacebookManager.Instance.VelocidadLateral = VelocidadLateral;
        FacebookManager.Instance.TimeLevel = TimeLevel;
        FacebookManager.Instance.DireccionInicial = DireccionInicial;
        // StablishVel is sent before the level-named message, and after all four values are
        // stored.
        GameObject.FindGameObjectWithTag("GameOver").SendMessage("StablishVel");
        GameObject.FindGameObjectWithTag("GameOver").SendMessage("Nivel01_09");
    }
}
