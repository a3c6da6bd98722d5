/*
 * On scene start, writes the settings for level 01_05 (speed 5, lateral 3, time 48, direction 1)
 * into the shared FacebookManager instance, with BlackFog off and no tutorial check.
 */
using UnityEngine;

public class Nivel01_05 : MonoBehaviour
{

    private float Velocidad = 5f;
    private float VelocidadLateral = 3f;
    private float TimeLevel = 48f;
    private int DireccionInicial = 1;

    // Use this for initialization
    void Start()
    {
        FacebookManager.Instance.BlackFog = false;
        FacebookManager.Instance.Velocidad = Velocidad;
        FacebookManager.Instance.VelocidadLateral = VelocidadLateral;
        FacebookManager.Instance.TimeLevel = TimeLevel;
        FacebookManager.Instance.DireccionInicial = DireccionInicial;
        // With default options, SendMessage logs an error if no component on that object has a
        // method of that name.
        GameObject.FindGameObjectWithTag("GameOver").SendMessage("StablishVel");
        GameObject.FindGameObjectWithTag("GameOver").SendMessage("Nivel01_05");
    }
}
