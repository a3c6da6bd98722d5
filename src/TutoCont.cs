/*
 * Runs a paged tutorial panel. Start shows the first of the Slides, NextButtonPressed pages
 * forward until the last slide swaps the Next button for Ok, and OkButtonTuto closes the panel.
 * The component exposes itself through a static Instance set in Awake and shares state with
 * FacebookManager.Instance. That object's TutoChecked flag decides whether closing saves the
 * pending Tutorial0101 to Tutorial0110 flags in PlayerPrefs or only clears them.
 */
using UnityEngine;
using UnityEngine.UI;
 
public class TutoCont : MonoBehaviour {
 
/// <summary>
/// Assigned in Awake; Instance returns whichever TutoCont woke last.
/// </summary>
static TutoCont _instance;
 
public GameObject NextButton;
public GameObject OkButton;
public GameObject CheckTutoColl;
public GameObject CheckMark;
 
public GameObject [] Slides;
/// <summary>
/// One-based count of slides shown so far; the visible slide is always Slides[CurrentSlide - 1].
/// </summary>
private int CurrentSlide=1;
 
   public static TutoCont Instance
   {
       get
           {
               // This only logs when no instance has woken yet; callers still receive null and
               // must check for it.
               if( _instance == null)
                   {			
                       Debug.Log("no tuto controller");
                   }
               return _instance;
           }
   }
   
   void Awake()
       {
       _instance = this;
       }
	
	void Start()
		{
			// Cleared on every start, so the saving branch of OkButtonTuto runs only if something
			// sets this flag to true while the panel is open.
			FacebookManager.Instance.TutoChecked=false;
			CheckTutoColl.SetActive(true);
			CheckMark.SetActive(true);
			// The check mark object stays active, but its renderer starts disabled, so it is
			// present yet invisible at first.
			CheckMark.transform.gameObject.GetComponent<Renderer>().enabled=false;
			for(int i=0; i<Slides.Length; i++)
			{
			Slides[i].SetActive(false);
			}
			// Start needs at least one slide; an empty Slides array throws here.
			Slides[0].SetActive(true);
			
			// With a single slide, CurrentSlide already equals Slides.Length, so Ok shows at once
			// and Next never does.
			if(CurrentSlide<Slides.Length)
			{ 
			NextButton.SetActive(true);
			OkButton.SetActive(false);
			}
			
			if(CurrentSlide>=Slides.Length)
			{
			OkButton.SetActive(true);
			NextButton.SetActive(false);
			}
			
			
			
		}
		
		/// <summary>
		/// Hides the current slide, shows the next one and advances the count. With three slides,
		/// the first press shows Slides[1] (count 2, Next stays), and the second press shows
		/// Slides[2] (count 3) and swaps Next for Ok. A further call would index past the array, so
		/// this method relies on the Next button being hidden by then.
		/// </summary>
		public void NextButtonPressed()
			{
			Slides[CurrentSlide-1].SetActive(false);
			Slides[CurrentSlide].SetActive(true);
			CurrentSlide=CurrentSlide+1;
			
			
			
			
			
			// Slides remain, so both buttons are left as they are.
			if(CurrentSlide<Slides.Length)
			{ 
			return;
					
			}
			
			if(CurrentSlide>=Slides.Length)
			{
			NextButton.SetActive(false);
			OkButton.SetActive(true);
			return;
			}
			
			}
			
		/// <summary>
		/// Hides whichever slide is showing and both buttons, clears
		/// FacebookManager.Instance.Tutorial, then settles the seven Tutorial flags handled below
		/// before deactivating the panel.
		/// </summary>
		public void OkButtonTuto()
		{
			
			Slides[CurrentSlide-1].SetActive(false);
			NextButton.SetActive(false);
			OkButton.SetActive(false);
			CheckTutoColl.SetActive(false);
			CheckMark.SetActive(false);
			FacebookManager.Instance.Tutorial = false;
			
			// Checked case: each flag that is true is cleared and saved as 1 under the PlayerPrefs
			// key of the same name; a flag that is already false writes nothing.
			if(FacebookManager.Instance.TutoChecked==true)
			{
				
				
				
				
				
				if(FacebookManager.Instance.Tutorial0101==true)
					{
					FacebookManager.Instance.Tutorial0101=false;
					PlayerPrefs.SetInt("Tutorial0101", 1);
					}
				if(FacebookManager.Instance.Tutorial0102==true)
					{
					FacebookManager.Instance.Tutorial0102=false;
					PlayerPrefs.SetInt("Tutorial0102", 1);
					}
				if(FacebookManager.Instance.Tutorial0103==true)
					{
					FacebookManager.Instance.Tutorial0103=false;
					PlayerPrefs.SetInt("Tutorial0103", 1);
					}
				if(FacebookManager.Instance.Tutorial0106==true)
					{
					FacebookManager.Instance.Tutorial0106=false;
					PlayerPrefs.SetInt("Tutorial0106", 1);
					}
				if(FacebookManager.Instance.Tutorial0108==true)
					{
					FacebookManager.Instance.Tutorial0108=false;
					PlayerPrefs.SetInt("Tutorial0108", 1);
					}
				if(FacebookManager.Instance.Tutorial0109==true)
					{
					FacebookManager.Instance.Tutorial0109=false;
					PlayerPrefs.SetInt("Tutorial0109", 1);
					}
				if(FacebookManager.Instance.Tutorial0110==true)
					{
					FacebookManager.Instance.Tutorial0110=false;
					PlayerPrefs.SetInt("Tutorial0110", 1);
					}
					
					
					
					
					
					
					
					
				
				// Reset after saving so the flag does not carry over into the panel's next use.
				FacebookManager.Instance.TutoChecked=false;
				gameObject.transform.gameObject.SetActive(false);
			}
			
			
			else if(FacebookManager.Instance.TutoChecked==false)
			{
			
				if(FacebookManager.Instance.Tutorial0101==true)
					{
					FacebookManager.Instance.Tutorial0101=false;
					}
				if(FacebookManager.Instance.Tutorial0102==true)
					{
					FacebookManager.Instance.Tutorial0102=false;
					}
				if(FacebookManager.Instance.Tutorial0103==true)
					{
					FacebookManager.Instance.Tutorial0103=false;
					}
				if(FacebookManager.Instance.Tutorial0106==true)
					{
					FacebookManager.Instance.Tutorial0106=false;
					}
				if(FacebookManager.Instance.Tutorial0108==true)
					{
					FacebookManager.Instance.Tutorial0108=false;
					}
				if(FacebookManager.Instance.Tutorial0109==true)
					{
					FacebookManager.Instance.Tutorial0109=false;
					}
				if(FacebookManager.Instance.Tutorial0110==true)
					{
					FacebookManager.Instance.Tutorial0110=false;
					}
					
				gameObject.transform.gameObject.SetActive(false);
			}
			
			
			
		}
		
			
	
}
