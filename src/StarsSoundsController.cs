/*
 * Plays the star and new-best sounds once each when outside code sets the public Star1, Star2,
 * Star3 or NewBest flags. It does so only if the stored "Sonido" setting is 1 and
 * FacebookManager's matching CanPlay gate is open. Each Played flag latches after its sound, so a
 * flag left true does not replay it.
 */
using UnityEngine;

public class StarsSoundsController : MonoBehaviour {

    int SoundIDStar1;
    int SoundIDStar2;
    int SoundIDStar3;
    int SoundIDNewBest;
    int SoundIDHighScore;

    public bool Star1;
    private bool Star1Played;

    public bool Star2;
    private bool Star2Played;

    public bool Star3;
    private bool Star3Played;

    public bool NewBest;
    private bool NewBestPlayed;

    private int Sonido;
    // Use this for initialization
    void Start ()
    {
        // The setting is read only once here, so a later change does not affect this component; a
        // missing key gives 0, which keeps every sound off.
        Sonido = PlayerPrefs.GetInt("Sonido");		
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (Sonido == 1)
        {
            // A set flag whose gate is closed is retried every frame until the gate opens.
            if (Star1 == true && Star1Played == false && FacebookManager.Instance.CanPlayStar1)
            {
                PlayStar1();
                Star1Played = true;
            }

            if (Star2 == true && Star2Played == false && FacebookManager.Instance.CanPlayStar2)
            {
                PlayStar2();
                Star2Played = true;
            }

            if (Star3 == true && Star3Played == false && FacebookManager.Instance.CanPlayStar3)
            {
                PlayStar3();
                Star3Played = true;
            }

            if (NewBest == true && NewBestPlayed == false && FacebookManager.Instance.CanPlayNewBest)
            {
                PlayNewBest();
                NewBestPlayed = true;
            }
        }
    }

    void PlayStar1()
    {
        SoundIDStar1 = AndroidNativeAudio.play(FacebookManager.Instance.FileIDStar1, 1f, -1f, 1, 0, 1f);
    }

    void PlayStar2()
    {
        SoundIDStar2 = AndroidNativeAudio.play(FacebookManager.Instance.FileIDStar2, 1f, -1f, 1, 0, 1f);
    }

    void PlayStar3()
    {
        SoundIDStar3 = AndroidNativeAudio.play(FacebookManager.Instance.FileIDStar3, 1f, -1f, 1, 0, 1f);
    }

    void PlayNewBest()
    {
        // A new best plays two sounds in the same frame.
        SoundIDNewBest = AndroidNativeAudio.play(FacebookManager.Instance.FileIDNewBest, 1f, -1f, 1, 0, 1f);
        SoundIDHighScore = AndroidNativeAudio.play(FacebookManager.Instance.FileIDHighScore, 1f, -1f, 1, 0, 1f);
    }
}
