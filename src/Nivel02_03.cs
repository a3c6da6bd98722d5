/*
 * On scene start, writes the settings for level 02_03 (speed 4.5, lateral 3, time 28, direction 1)
 * into the shared FacebookManager instance, with BlackFog off and no tutorial check.
 */
using UnityEngine;

public class Nivel02_03 : MonoBehaviour
{

    private float Velocidad = 4.5f;
    private float VelocidadLateral = 3f;
    private float TimeLevel = 28f;
    private int DireccionInicial = 1;

    // Use this for initialization
    void Start()
    {
        FacebookManager.Instance.BlackFog = false;
        FacebookManager.Instance.Velocidad = Velocidad;
        FacebookManager.Instance.VelocidadLateral = VelocidadLateral;
        FacebookManager.Instance.TimeLevel = TimeLevel;
        FacebookManager.Instance.DireccionInicial = DireccionInicial;
        // The scene needs an object tagged GameOver; otherwise FindGameObjectWithTag returns null
        // and the call throws.
        GameObject.FindGameObjectWithTag("GameOver").SendMessage("StablishVel");
        GameObject.FindGameObjectWithTag("GameOver").SendMessage("Nivel02_03");
    }

}
