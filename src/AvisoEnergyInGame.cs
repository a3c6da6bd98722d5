/*
 * Shows and hides the in-game panel for low energy. Update polls ShowEnergySign on
 * FacebookManager, opens the panel with a sound and the shared message text, then clears the flag
 * so it fires once per request. Both buttons hide the panel and clear ShowingEnergySign; the
 * get-energy one also sends GetEnergy to the object tagged GameOver.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class AvisoEnergyInGame : MonoBehaviour {

	public GameObject MessLackEnergyPlay;
	public GameObject GetEnergyButton;
	public GameObject GetEnergyButton_ES;
	public Text TextLackEnegy;

	private int SoundIDEnergyLow;

	void Start () 
	{
		MessLackEnergyPlay.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			// Escape acts like the no button, even when the panel is already hidden.
			NoEnergyPress();
		}
		if (FacebookManager.Instance.ShowEnergySign == true) 
		{
			MessLackEnergyPlay.SetActive(true);
			PlayEnergyLowSound ();
			TextLackEnegy.text = FacebookManager.Instance.TextLackEnergy;
			FacebookManager.Instance.ShowEnergySign = false;
		}
	}

	public void GetEnergyPress()
	{
		FacebookManager.Instance.PlayClick = true;
		GameObject.FindGameObjectWithTag ("GameOver").SendMessage ("GetEnergy");
		MessLackEnergyPlay.SetActive(false);
		FacebookManager.Instance.ShowingEnergySign = false;
	}

	public void NoEnergyPress()
	{
		FacebookManager.Instance.PlayClick = true;
		MessLackEnergyPlay.SetActive(false);
		FacebookManager.Instance.ShowingEnergySign = false;
	}

	private void PlayEnergyLowSound()
	{
		// The sound plays only when the Sonido preference is 1; a missing key reads as 0.
		int SoundsOn = PlayerPrefs.GetInt ("Sonido");
		if (SoundsOn == 1) 
		{
			SoundIDEnergyLow = AndroidNativeAudio.play (FacebookManager.Instance.FileIDEnergyLow, 1f, -1f, 1, 0, 1f);
		}
	}
}
