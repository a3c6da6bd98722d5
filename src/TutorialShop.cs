/*
 * Runs the first-time shop tutorial over five slides, coordinated through flags on
 * FacebookManager.Instance. Update shows Slide1 once ShowingFirstShopTuto is set. When
 * EndShopTutoPressed arrives, it finishes the tutorial by saving FirstShopDone as 1 in memory and
 * in PlayerPrefs, then destroying the object. NextSlide steps through the slides and grants gems
 * on reaching the last one.
 */
using UnityEngine;
using UnityEngine.UI;
 
public class TutorialShop : MonoBehaviour {
 
 
public GameObject Slide1;
public GameObject Slide2;
public GameObject Slide3;
public GameObject Slide4;
public GameObject Slide5;

private int currentSlide=0;
/// <summary>
/// Ensures Slide1 is shown only on the first frame ShowingFirstShopTuto is seen, and not shown
/// again after the player pages on.
/// </summary>
private bool firstSlideSet=false;
 
private int SoundIDClick;
 
// Use this for initialization
void Start () {
Slide1.SetActive(false);
Slide2.SetActive(false);
Slide3.SetActive(false);
Slide4.SetActive(false);
Slide5.SetActive(false);

// Destroy applies after this frame's updates, and Update checks the same flag again.
if(FacebookManager.Instance.FirstShopDone==1)
	{
	Destroy(gameObject.transform.gameObject);
	}
 

}
 
// Update is called once per frame
void Update () {
    if(FacebookManager.Instance.FirstShopDone==1)
        {
        Slide1.SetActive(false);
        Slide2.SetActive(false);
        Slide3.SetActive(false);
        Slide4.SetActive(false);
        Slide5.SetActive(false);
        Destroy(gameObject.transform.gameObject);
        }
    if(FacebookManager.Instance.ShowingFirstShopTuto && !firstSlideSet)
        {
        Slide1.SetActive(true);
        firstSlideSet=true;
        }
    // Saving FirstShopDone makes later Start calls destroy the tutorial immediately; the press
    // flag is cleared so it is handled only once.
    if(FacebookManager.Instance.EndShopTutoPressed)
        {
        FacebookManager.Instance.ShowingFirstShopTuto=false;
        FacebookManager.Instance.FirstShopDone=1;
        PlayerPrefs.SetInt("FirstShopDone",1);
        FacebookManager.Instance.EndShopTutoPressed=false;
        Destroy(gameObject.transform.gameObject);
        }
}
 
/// <summary>
/// Each call plays the click sound. After Slide5 is showing (currentSlide 4), calls only play the
/// sound, so the gem grant happens at most once per tutorial object.
/// </summary>
public void NextSlide()
{
    SoundIDClick=AndroidNativeAudio.play(FacebookManager.Instance.FileIDClick);
   
 				if(currentSlide==0)
                    {
                     Slide1.SetActive(false);
                     Slide2.SetActive(true);
                     currentSlide = currentSlide +1;
                    }
                    
                    else if(currentSlide==1)
                        {
                        Slide2.SetActive(false);
                        Slide3.SetActive(true);
                        currentSlide = currentSlide +1;
                        }
                    
                    else if(currentSlide==2)
                        {
                        Slide3.SetActive(false);
                        Slide4.SetActive(true);
                        currentSlide = currentSlide +1;
                        }
				    else if(currentSlide==3)
					    {
						Slide4.SetActive(false);
						Slide5.SetActive(true);
                        // Adds 200 gems only while the balance is at most 200: 150 becomes 350,
                        // 200 becomes 400, and 250 stays as it is. PlayerPrefs.GetInt returns 0
                        // for a missing key, so a new player gets 200.
                        if(PlayerPrefs.GetInt("Gemas")<=200)
                           { 
						   int GemasActual=PlayerPrefs.GetInt("Gemas");
						   PlayerPrefs.SetInt("Gemas", GemasActual+200);
                           }
						currentSlide = currentSlide +1;
					    }
    
}
}
