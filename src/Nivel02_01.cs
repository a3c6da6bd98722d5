/*
 * On scene start, writes the settings for level 02_01 (speed 4, lateral 3, time 26, direction 1)
 * into the shared FacebookManager instance with BlackFog off, then messages the object tagged
 * GameOver.
 */
using UnityEngine;

public class Nivel02_01 : MonoBehaviour
{

    private int TutoShowed;

    private float Velocidad = 4f;
    private float VelocidadLateral = 3f;
    private float TimeLevel = 26f;
    private int DireccionInicial = 1;

    // Use this for initialization
    void Start()
    {
        FacebookManager.Instance.BlackFog = false;
        // A missing Tutorial0201 key reads as 0, so the tutorial flag is raised until a nonzero
        // value is saved under that key.
        TutoShowed = PlayerPrefs.GetInt("Tutorial0201");
        if (TutoShowed == 0)
        {
            FacebookManager.Instance.Tutorial0201 = true;
        }
        FacebookManager.Instance.Velocidad = Velocidad;
        FacebookManager.Instance.VelocidadLateral = VelocidadLateral;
        FacebookManager.Instance.TimeLevel = TimeLevel;
        FacebookManager.Instance.DireccionInicial = DireccionInicial;
        GameObject.FindGameObjectWithTag("GameOver").SendMessage("StablishVel");
        GameObject.FindGameObjectWithTag("GameOver").SendMessage("Nivel02_01");
    }

}
