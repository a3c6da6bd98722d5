/*
 * Drives the signs of a step-by-step tutorial through a scene-wide singleton stored in Awake.
 * FirstTutoProgress and other callers invoke the step methods; most hide every sign and show the
 * one at a fixed index, so Signs needs at least eight entries. Finishing saves a PlayerPrefs flag
 * so the title stays hidden later, then brings back the game bars and restarts the endless timer.
 * Restarting instead fades to a black screen and reloads the scene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class FirstTuto : MonoBehaviour
{

    private static FirstTuto _instance;
    public GameObject[] Signs;
    public GameObject TutoTitle;
    public GameObject FirstBlackScreen;

    /// <summary>
    /// Returns the instance stored by Awake; when none is stored it logs a message and returns
    /// null.
    /// </summary>
    public static FirstTuto Instance
    {
        get
        {
            if (_instance == null)
            {
                Debug.Log("no hay controlador");
            }
            return _instance;
        }
    }

    /// <summary>
    /// Set in Awake so the instance is ready before any Start method calls into it.
    /// </summary>
    void Awake()
    {
        _instance = this;
    }

    // Use this for initialization
    void Start()
    {
        for (int i = 0; i < Signs.Length; i++)
        {
            Signs[i].SetActive(false);
        }
        // Sign 0 starts visible in every mode.
        Signs[0].SetActive(true);
        if (FacebookManager.Instance.EsEndLess)
        {
            // GetInt returns 0 for a missing key, so the title shows until TutoTerminado saves 1.
            if (PlayerPrefs.GetInt("Tutorial0101") == 0)
            {
                TutoTitle.SetActive(true);
            }
        }
    }

    public void QuitarAvisos()
    {
        for (int i = 0; i < Signs.Length; i++)
        {
            Signs[i].SetActive(false);
        }
    }

    /// <summary>
    /// Shows sign 0 without hiding the other signs.
    /// </summary>
    public void AvisoPonDedo()
    {
        Signs[0].SetActive(true);
    }

    public void AvisoObstacle()
    {
        for (int i = 0; i < Signs.Length; i++)
        {
            Signs[i].SetActive(false);
        }
        Signs[3].SetActive(true);
    }

    public void AvisoFingerOff()
    {
        for (int i = 0; i < Signs.Length; i++)
        {
            Signs[i].SetActive(false);
        }
        Signs[1].SetActive(true);
    }

    public void FirstDone()
    {
        for (int i = 0; i < Signs.Length; i++)
        {
            Signs[i].SetActive(false);
        }
        Signs[1].SetActive(true);
    }

    public void SecondDone()
    {
        for (int i = 0; i < Signs.Length; i++)
        {
            Signs[i].SetActive(false);
        }
        Signs[2].SetActive(true);
    }

    public void ThirdDone()
    {
        for (int i = 0; i < Signs.Length; i++)
        {
            Signs[i].SetActive(false);
        }
        Signs[3].SetActive(true);
    }
    public void FourthDone()
    {
        for (int i = 0; i < Signs.Length; i++)
        {
            Signs[i].SetActive(false);
        }
        Signs[4].SetActive(true);
    }
    public void QuitarShieldSign()
    {
        Signs[4].SetActive(false);
    }
    public void FifthDone()
    {
        for (int i = 0; i < Signs.Length; i++)
        {
            Signs[i].SetActive(false);
        }
        Signs[5].SetActive(true);
    }

    public void QuitarSlowSign()
    {
        Signs[5].SetActive(false);
    }

    public void SixthDone()
    {
        for (int i = 0; i < Signs.Length; i++)
        {
            Signs[i].SetActive(false);
        }
        StartCoroutine(SeventhDone());
    }

    /// <summary>
    /// Shows sign 6 for one second of scaled time, then replaces it with sign 7.
    /// </summary>
    IEnumerator SeventhDone()
    {
        Signs[6].SetActive(true);
        yield return new WaitForSeconds(1);
        for (int i = 0; i < Signs.Length; i++)
        {
            Signs[i].SetActive(false);
        }
        Signs[7].SetActive(true);
    }

    public void TutoTerminado()
    {
        for (int i = 0; i < Signs.Length; i++)
        {
            Signs[i].SetActive(false);
        }
        TutoTitle.SetActive(false);
        // Saving 1 stops Start from showing the title again on later loads.
        PlayerPrefs.SetInt("Tutorial0101", 1);
        MultiplierManager.Instance.ShowBar();
        ControladorJuego.Instance.ShowEnergyBar();
        FacebookManager.Instance.Tutorial0101 = false;
        // Places MultiplierManager's IniTime 10 units past the current endless timer before the
        // multiplier is reset.
        MultiplierManager.Instance.IniTime = FacebookManager.Instance.TimerEndeless + 10;
        MultiplierManager.Instance.ResetMultiplier();
        FacebookManager.Instance.StopTimerEndeless = false;
    }

    public void ShowRestartSign()
    {
        StartCoroutine(ReStartTuto());
    }

    /// <summary>
    /// The black screen stays up for two seconds of scaled time before the scene reloads.
    /// </summary>
    IEnumerator ReStartTuto()
    {
        FirstBlackScreen.SetActive(true);
        yield return new WaitForSeconds(2);
        SceneManager.LoadScene("Endless_01");
    }
}
