/*
 * On scene start, writes the settings for level 01_10 (speed 5, lateral 3.5, time 45, direction 1)
 * into the shared FacebookManager instance, then messages the object tagged GameOver.
 */
using UnityEngine;

public class Nivel01_10 : MonoBehaviour
{

    private int TutoShowed;

    private float Velocidad = 5f;
    private float VelocidadLateral = 3.5f;
    private float TimeLevel = 45f;
    private int DireccionInicial = 1;

    // Use this for initialization
    void Start()
    {
        // Unlike the other level scripts here, this one turns BlackFog on.
        FacebookManager.Instance.BlackFog = true;
        TutoShowed = PlayerPrefs.GetInt("Tutorial0110");
        if (TutoShowed == 0)
        {
            FacebookManager.Instance.Tutorial0110 = true;
        }
        FacebookManager.Instance.Velocidad = Velocidad;
        FacebookManager.Instance.VelocidadLateral = VelocidadLateral;
        FacebookManager.Instance.TimeLevel = TimeLevel;
        FacebookManager.Instance.DireccionInicial = DireccionInicial;
        GameObject.FindGameObjectWithTag("GameOver").SendMessage("StablishVel");
        GameObject.FindGameObjectWithTag("GameOver").SendMessage("Nivel01_10");
    }
}
