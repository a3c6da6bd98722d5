/*
 * On scene start, writes the settings for level 01_06 (speed 5, lateral 3, time 33, direction 1)
 * into the shared FacebookManager instance with BlackFog off, then messages the object tagged
 * GameOver.
 */
using UnityEngine;

public class Nivel01_06 : MonoBehaviour
{
    private int TutoShowed;

    private float Velocidad = 5f;
    private float VelocidadLateral = 3f;
    private float TimeLevel = 33f;
    private int DireccionInicial = 1;

    // Use this for initialization
    void Start()
    {
        FacebookManager.Instance.BlackFog = false;
        // A missing Tutorial0106 key reads as 0, so the tutorial flag is raised until a nonzero
        // value is saved under that key.
        TutoShowed = PlayerPrefs.GetInt("Tutorial0106");
        if (TutoShowed == 0)
        {
            FacebookManager.Instance.Tutorial0106 = true;
        }
        FacebookManager.Instance.Velocidad = Velocidad;
        FacebookManager.Instance.VelocidadLateral = VelocidadLateral;
        FacebookManager.Instance.TimeLevel = TimeLevel;
        FacebookManager.Instance.DireccionInicial = DireccionInicial;
        GameObject.FindGameObjectWithTag("GameOver").SendMessage("StablishVel");
        GameObject.FindGameObjectWithTag("GameOver").SendMessage("Nivel01_06");
    }
}
