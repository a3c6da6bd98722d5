/*
 * On scene start, writes the settings for level 01_04 (speed 5, lateral 3, time 36, direction 1)
 * into the shared FacebookManager instance, with BlackFog off and no tutorial check.
 */
using UnityEngine;

public class Nivel01_04 : MonoBehaviour
{

    private float Velocidad = 5f;
    private float VelocidadLateral = 3f;
    private float TimeLevel = 36f;
    private int DireccionInicial = 1;

    // Use this for initialization
    void Start()
    {
        FacebookManager.Instance.BlackFog = false;
        FacebookManager.Instance.Velocidad = Velocidad;
        FacebookManager.Instance.VelocidadLateral = VelocidadLateral;
        FacebookManager.Instance.TimeLevel = TimeLevel;
        FacebookManager.Instance.DireccionInicial = DireccionInicial;
        // FindGameObjectWithTag returns null when no object has the tag, so the scene needs an
        // object tagged GameOver.
        GameObject.FindGameObjectWithTag("GameOver").SendMessage("StablishVel");
        GameObject.FindGameObjectWithTag("GameOver").SendMessage("Nivel01_04");
    }
}
