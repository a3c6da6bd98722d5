/*
 * On scene start, writes the settings for level 02_02 (speed 4.5, lateral 3, time 21.5, direction
 * 1) into the shared FacebookManager instance, with BlackFog off and no tutorial check.
 */
using UnityEngine;

public class Nivel02_02 : MonoBehaviour
{
    private float Velocidad = 4.5f;
    private float VelocidadLateral = 3f;
    private float TimeLevel = 21.5f;
    private int DireccionInicial = 1;

    // Use this for initialization
    void Start()
    {
        FacebookManager.Instance.BlackFog = false;
        FacebookManager.Instance.Velocidad = Velocidad;
        FacebookManager.Instance.VelocidadLateral = VelocidadLateral;
        FacebookManager.Instance.TimeLevel = TimeLevel;
        FacebookManager.Instance.DireccionInicial = DireccionInicial;
        // Settings go in first, so both synchronous messages run after this level's values are in
        // place.
        GameObject.FindGameObjectWithTag("GameOver").SendMessage("StablishVel");
        GameObject.FindGameObjectWithTag("GameOver").SendMessage("Nivel02_02");
    }

}
