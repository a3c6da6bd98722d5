/*
 * Plays an entrance animation. About 2.4 seconds later, or earlier when a touch hits a collider
 * tagged "fondo", it plays the "Salida" animation and loads "MainMenu" 0.6 seconds after that. The
 * Exit flag is the only link between the timed path and the touch path.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.Advertisements;

public class SplashScreen2 : MonoBehaviour {

    private bool Activo;
    private bool Entrance;
    private bool Exit;
    public GameObject EntranceScreen;
    private float timer = 3f;
    private float timer2 = 0.6f;

    private Ray ray;
    private RaycastHit hit;

    // Use this for initialization
    void Start ()
    {
        
        Activo = true;
        Entrance = true;
        Exit = false;
       
    }
	
	// Update is called once per frame
	void Update ()
    {
	    if(Activo == true)
        {
            if(timer > 0)
            {
                timer -= Time.deltaTime;
            }

            // With timer starting at 3, this fires on the first frame that lands between 0.6 and
            // 0, about 2.4 s in.
            if(timer < 0.6f && timer > 0 && Exit == false)
            {
                Exit = true;
            }

        }

        if (Entrance == true)
        {

            EntranceScreen.gameObject.GetComponent<Animation>().Play("Entrada");
            
            Entrance = false;
        }

        if (Exit == true)
        {
            EntranceScreen.gameObject.GetComponent<Animation>().Play("Salida");

            // timer2 only counts down while Exit holds, so the scene loads about 0.6 s after the
            // exit animation starts, whichever path set Exit.
            timer2 -= Time.deltaTime;
            if (timer2 <= 0)
            {
                SceneManager.LoadScene("MainMenu");
            }
        }


        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began || Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(0).phase == TouchPhase.Stationary)
            {
                ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                if (Physics.Raycast(ray, out hit, Mathf.Infinity))
                {
                    // The timer < 2.5 test ignores touches during the first half second, and only
                    // Began or Moved touches trigger the early exit.
                    if ((Exit == false) && (timer < 2.5f) && (hit.collider.tag == "fondo"))
                    {
                        if (Input.GetTouch(0).phase == TouchPhase.Began || Input.GetTouch(0).phase == TouchPhase.Moved)
                        {
                            Exit = true;
                        }
                    }

                }
            }

        }
    }
}
