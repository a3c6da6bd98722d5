/*
 * Runs the first splash screen. While the stored "PrimeraVezJuego" value is 0, which it is
 * whenever the key is missing, the English and Spanish buttons are shown and nothing starts.
 * Either button stores 1 or 2 under "Idioma", sets "PrimeraVezJuego" to 1 and starts the sequence,
 * and later launches start it directly in Start. Once started, Update plays the "Entrada"
 * animation once and plays the logo animation after about one second. It loads "OBSANOMainMenu"
 * when that animation has stopped and FacebookManager's ConectandoAGoogle is false.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class SplashScreen : MonoBehaviour {

    private bool Activo;
    private bool Entrance;
    private bool Exit;
    private bool ExitPlayed;
    public GameObject EntranceScreen;
    public GameObject OBSANOLogo;
    private float timer = 5.5f;
    private bool playLogo;
    private float timerLogo = 1f;
    private bool LogoPlayed;
    public GameObject EnglishButton;
    private int PrimeraVezJuego;
    public GameObject SpanishButton;
    private int SoundIDClick;
    private Ray ray;
    private RaycastHit hit;

	// Use this for initialization
	void Start ()
    {

        EnergyReFill.Instance.InitCheckEnergy();

        // Seeding the key with 0 makes a fresh install read the same as a missing key, so the
        // buttons show.
        if (!PlayerPrefs.HasKey("PrimeraVezJuego"))
        {
            PlayerPrefs.SetInt("PrimeraVezJuego", 0);
        }

        PrimeraVezJuego = PlayerPrefs.GetInt("PrimeraVezJuego");

        if(PrimeraVezJuego == 0)
        {
            EnglishButton.SetActive(true);
            SpanishButton.SetActive(true);
        }

        if(PrimeraVezJuego != 0)
        {
            EnglishButton.SetActive(false);
            SpanishButton.SetActive(false);
            Activo = true;
            Entrance = true;
            Exit = false;
        }

    }

    public void EnglishPressed()
    {
        SoundIDClick = AndroidNativeAudio.play(FacebookManager.Instance.FileIDClick, 1f, -1f, 1, 0, 1f);

        PlayerPrefs.SetInt("Idioma", 1);
        // With this at 1, later launches skip the buttons and go straight into the sequence from
        // Start.
        PlayerPrefs.SetInt("PrimeraVezJuego", 1);

        FacebookManager.Instance.Idioma = PlayerPrefs.GetInt("Idioma");

        EnglishButton.SetActive(false);
        SpanishButton.SetActive(false);
        Activo = true;
        Entrance = true;
        Exit = false;

    }

    public void SpanishPressed()
    {

        SoundIDClick = AndroidNativeAudio.play(FacebookManager.Instance.FileIDClick, 1f, -1f, 1, 0, 1f);

        // Same as EnglishPressed, except that the stored "Idioma" value is 2 instead of 1.
        PlayerPrefs.SetInt("Idioma", 2);
        PlayerPrefs.SetInt("PrimeraVezJuego", 1);

        FacebookManager.Instance.Idioma = PlayerPrefs.GetInt("Idioma");

        EnglishButton.SetActive(false);
        SpanishButton.SetActive(false);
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

            if(timerLogo > 0)
            {
                timerLogo -= Time.deltaTime;
            }

            // timerLogo starts at 1 and only runs while Activo is true, so the logo starts about
            // one second after the sequence begins.
            if(timerLogo < 0 && playLogo == false)
            {
                playLogo = true;
            }

            if(timer < 0 && Exit == false)
            {
                Exit = true;
            }

        }

        if (Entrance == true)
        {

            EntranceScreen.gameObject.GetComponent<Animation>().Play("Entrada");


            // Clearing the flag keeps Play from restarting the entrance animation every frame.
            Entrance = false;
        }

        if(playLogo == true && LogoPlayed == false)
        {
            OBSANOLogo.gameObject.GetComponent<Animation>().Play("OBSANOLogo");
            LogoPlayed = true;
        }

        // This is checked every frame, so while ConectandoAGoogle stays true the scene stays put
        // after the logo ends.
        if(LogoPlayed == true && OBSANOLogo.gameObject.GetComponent<Animation>().IsPlaying("OBSANOLogo") == false && FacebookManager.Instance.ConectandoAGoogle == false)
        {
            SceneManager.LoadScene("OBSANOMainMenu");
        }
    }
}
