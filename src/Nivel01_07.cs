/*
 * On scene start, writes the settings for level 01_07 (speed 5, lateral 4, time 35, direction 1)
 * into the shared FacebookManager instance, with BlackFog off and no tutorial check.
 */
using UnityEngine;

public class Nivel01_07 : MonoBehaviour
{

    private float Velocidad = 5f;
    private float VelocidadLateral = 4f;
    private float TimeLevel = 35f;
    private int DireccionInicial = 1;

    // Use this for initialization
    void Start()
    {
        FacebookManager.Instance.BlackFog = false;
        FacebookManager.Instance.Velocidad = Velocidad;
        FacebookManager.Instance.VelocidadLateral = VelocidadLateral;
        FacebookManager.Instance.TimeLevel = TimeLevel;
        FacebookManager.Instance.DireccionInicial = DireccionInicial;
        // Settings go in before the messages, so their receivers can already read this level's
        // values.
        GameObject.FindGameObjectWithTag("GameOver").SendMessage("StablishVel");
        GameObject.FindGameObjectWithTag("GameOver").SendMessage("Nivel01_07");
    }
}
