/*
 * Drives the first-time Wheel of Fortune tutorial as a chain of slide objects, coordinated
 * entirely through flags on FacebookManager.Instance. Start hides every slide, destroys the object
 * if FirstRoulleteDone is 1, and fills the texts in English or Spanish. Update polls each frame:
 * it opens the first slide of the Normal or Endless path once, tears everything down when
 * FirstRoulleteDone becomes 1, and turns a RouleteButtonPressed signal into one NextSlide call.
 * NextSlide moves currentSlide along the path whose flag is set, hiding one slide and showing the
 * next.
 */
using UnityEngine;
using UnityEngine.UI;
 
public class TutorialRoullette : MonoBehaviour {
 
 
public GameObject Slide1End;
public Text Texto1End;
public GameObject Slide1AEnd;
public Text Texto1AEnd;
public GameObject Slide1Miss;
public Text Texto1Miss;
public GameObject Slide2End;
public Text Texto2End;
public GameObject Slide2Miss;
public Text Texto2Miss;
public GameObject Slide3;
public Text Texto3;
public GameObject Slide4;
public Text Texto4;
public GameObject Slide5;
public Text Texto5;
public GameObject Slide6;
public Text Texto6;
 
/// <summary>
/// Steps taken along the active path, where 0 means its first slide is showing; both paths share
/// this counter.
/// </summary>
private int currentSlide=0;
 
/// <summary>
/// Start shows the English set for Idioma 1 and the Spanish set for Idioma 2.
/// </summary>
public GameObject [] English;
public GameObject [] Spanish;
private int SoundIDClick;
 
 
// Use this for initialization
void Start () {
Slide1End.SetActive(false);
Slide1AEnd.SetActive(false);
Slide1Miss.SetActive(false);
Slide2End.SetActive(false);
Slide2Miss.SetActive(false);
Slide3.SetActive(false);
Slide4.SetActive(false);
Slide5.SetActive(false);
Slide6.SetActive(false);
 
// Destroy takes effect only after this frame's updates, so the rest of Start still runs for a
// finished tutorial.
if(FacebookManager.Instance.FirstRoulleteDone==1)
	{
	Destroy(gameObject.transform.gameObject);
	}
 
// Idioma 1 selects English; any value other than 1 or 2 leaves the texts and language objects as
// they were set in the scene.
if(FacebookManager.Instance.Idioma==1)
    {
        Texto1End.text = "When you choose not to revive, you can Open your Score Chest.";
        Texto1AEnd.text= "You can also access the Wheel of Fortune.";
        Texto1Miss.text = "When you choose not to revive, you can access the Wheel of Fortune.";
        
        Texto2End.text= "Let's enter the Wheel of Fortune!";
       
        Texto2Miss.text= "Let's enter the Wheel of Fortune!";
       
        Texto3.text= "Welcome to the Wheel of Fortune. Here you can try your luck and win great prizes!";
       
        Texto4.text= "You can spin the Wheel by pressing it. Every hour you have a FREE Spin!";

        Texto5.text="You can also spin the Wheel of Fortune using 20 Gems";

        Texto6.text="Spin the wheel!";


    for(int i=0; i<English.Length; i++)
    {
        English[i].gameObject.SetActive(true);
    }
    for(int i=0; i<Spanish.Length; i++)
    {
        Spanish[i].gameObject.SetActive(false);
    }
    }

if(FacebookManager.Instance.Idioma==2)
    {
        Texto1End.text = "Cuando escoges no revivir, puedes abrir tu Cofre de Puntaje.";
        Texto1AEnd.text= "También puedes acceder a la Rueda de la Fortuna.";
        Texto1Miss.text = "Cuando escoges no revivir, puedes acceder a la Rueda de la Fortuna.";
        
        Texto2End.text= "Entra a la Rueda de la Fortuna!";
       
        Texto2Miss.text= "Entra a la Rueda de la Fortuna!";
       
        Texto3.text= "Bienvenido a la Rueda de la Fortuna. Aquí puedes probar tu suerte y ganar grandiosos premios!";
       
        Texto4.text= "Puedes girar la Rueda presionandola. Tienes un giro GRATIS cada hora!";

        Texto5.text="Tambien puedes girar la Rueda de la Fortuna usando 20 Gemas";

        Texto6.text="Gira la Rueda!";


    for(int i=0; i<English.Length; i++)
    {
        English[i].gameObject.SetActive(false);
    }
    for(int i=0; i<Spanish.Length; i++)
    {
        Spanish[i].gameObject.SetActive(true);
    }
    }

}
 
// Update is called once per frame
void Update () {
        // ShowingFirstRouletteTuto makes this open only once. Because the flag is set here, if
        // RouletteTutoNormal and RouletteTutoEndless are both true in the same frame, only
        // Slide1Miss opens.
        if (FacebookManager.Instance.FirstRoulleteDone == 0 && FacebookManager.Instance.RouletteTutoNormal && !FacebookManager.Instance.ShowingFirstRouletteTuto)
        {
            Slide1Miss.SetActive(true);
            FacebookManager.Instance.ShowingFirstRouletteTuto = true;
        }
        // Opens the Endless path; it is skipped when the Normal block above already opened a slide
        // this frame.
        if (FacebookManager.Instance.FirstRoulleteDone==0 && FacebookManager.Instance.RouletteTutoEndless && !FacebookManager.Instance.ShowingFirstRouletteTuto)
                {
                Slide1End.SetActive(true);
                FacebookManager.Instance.ShowingFirstRouletteTuto=true;
                }
    
    // This check comes after the opening blocks, so a slide opened this frame is hidden again at
    // once if the tutorial is already done.
    if(FacebookManager.Instance.FirstRoulleteDone==1)
        {
        Slide1End.SetActive(false);
        Slide1AEnd.SetActive(false);
        Slide1Miss.SetActive(false);
        Slide2End.SetActive(false);
        Slide2Miss.SetActive(false);
        Slide3.SetActive(false);
        Slide4.SetActive(false);
        Slide5.SetActive(false);
        Slide6.SetActive(false);
        FacebookManager.Instance.RouletteTutoNormal = false;
        FacebookManager.Instance.RouletteTutoEndless = false;
        Destroy(gameObject.transform.gameObject);
        }

         // One-shot signal: NextSlide runs while the flag is still set, and clearing it afterwards
         // makes one press advance exactly one step.
         if(FacebookManager.Instance.RouleteButtonPressed)
            {
                NextSlide();
                FacebookManager.Instance.RouleteButtonPressed=false;
            }
        
}
 
/// <summary>
/// Plays the click sound, then advances one step. The Endless path goes Slide1End, Slide1AEnd,
/// Slide2End, then Slide3 to Slide6 (currentSlide 0 to 5). The Normal path goes Slide1Miss,
/// Slide2Miss, then Slide3 to Slide6 (currentSlide 0 to 4). Once the last slide is showing, further
/// calls only play the sound.
/// </summary>
public void NextSlide()
{
    SoundIDClick=AndroidNativeAudio.play(FacebookManager.Instance.FileIDClick);
   
    if(FacebookManager.Instance.RouletteTutoEndless==true)
                        {
                                if(currentSlide==0)
                                {
                                Slide1End.SetActive(false);
                                Slide1AEnd.SetActive(true);
                                currentSlide = currentSlide +1;
                                // Each Endless step returns so that, if RouletteTutoNormal is also
                                // set, the Normal block below does not advance a second time using
                                // the just-incremented currentSlide.
                                return;
                                }
                                
                                else if(currentSlide==1)
                                {
                                Slide1AEnd.SetActive(false);
                                Slide2End.SetActive(true);
                                currentSlide = currentSlide +1;
                                return;
                                }
                                
                                else if(currentSlide==2)
                                {
                                Slide2End.SetActive(false);
                                Slide3.SetActive(true);
                                currentSlide = currentSlide +1;
                                return;
                                }
                                else if(currentSlide==3)
                                {
                                Slide3.SetActive(false);
                                Slide4.SetActive(true);
                                currentSlide = currentSlide +1;
                                return;
                                }
                                else if(currentSlide==4)
                                {
                                Slide4.SetActive(false);
                                Slide5.SetActive(true);
                                currentSlide = currentSlide +1;
                                return;
                                }
                                else if(currentSlide==5)
                                {
                                Slide5.SetActive(false);
                                Slide6.SetActive(true);
                                currentSlide = currentSlide +1;
                                return;
                                }
                    }
    
    // Reached when the Endless path took no step in this call, such as when RouletteTutoEndless is
    // false.
    if(FacebookManager.Instance.RouletteTutoNormal==true)
                        {
                        if(currentSlide==0)
                            {
                            Slide1Miss.SetActive(false);
                            Slide2Miss.SetActive(true);
                            currentSlide = currentSlide +1;
                            }
                            else if(currentSlide==1)
                                {
                                Slide2Miss.SetActive(false);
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
                                currentSlide = currentSlide +1;
                                }
                            else if(currentSlide==4)
                                {
                                Slide5.SetActive(false);
                                Slide6.SetActive(true);
                                currentSlide = currentSlide +1;
                                }
                            
                        }
}
}
