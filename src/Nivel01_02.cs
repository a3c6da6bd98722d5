/*
 * On scene start, writes the settings for level 01_02 (speed 4.5, lateral 3, time 21, direction 1)
 * into the shared FacebookManager instance with BlackFog off, then messages the object tagged
 * GameOver.
 */
using UnityEngine;

public class Nivel01_02 : MonoBehaviour
{

    private int TutoShowed;

    private float Velocidad = 4.5f;
    private float VelocidadLateral = 3f;
    private float TimeLevel = 21f;
    private int DireccionInicial = 1;

    // Use this for initialization
    void Start()
    {
        FacebookManager.Instance.BlackFog = false;
        TutoShowed = PlayerPrefs.GetInt("Tutorial0102");
        if (TutoShowed == 0)
        {
            FacebookManager.Instance.Tutorial0102 = true;
        }
        FacebookManager.Instance.Velocidad = Velocidad;
        FacebookManager.Instance.VelocidadLateral = VelocidadLateral;
        FacebookManager.Instance.TimeLevel = TimeLevel;
        FacebookManager.Instance.DireccionInicial = DireccionInicial;
        // The settings are written first, so anything the two synchronous SendMessage calls run
        // can already read this level's values.
        GameObject.FindGameObjectWithTag("GameOver").SendMessage("StablishVel");
        GameObject.FindGameObjectWithTag("GameOver").SendMessage("Nivel01_02");
    }
}
