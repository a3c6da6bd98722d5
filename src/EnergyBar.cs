/*
 * Draws the energy bar and its text, blinks the bar's backing at low energy, and shows the gem
 * count on menus. It reads energy from FacebookManager every frame and redraws only when the
 * stored fill differs, with 100 energy as a full fill of 1. The low-energy sound plays once per
 * dip, guarded by EnergyLowPlayed, which EnergyReFill clears once energy is back above 15.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnergyBar : MonoBehaviour {

	public GameObject MovingBar;
	public GameObject StaticBar1;
	private float Fill;
	public Text EnergyText;
	private int SoundIDEnergyLow;
	private float timerBack1 = 0.5f;
	public GameObject InfoGema;
	public Text textGema;


	void Start () 
	{
		// Energy above 100 is capped and saved before the first draw.
		if (FacebookManager.Instance.Energy >= 100) 
		{
						FacebookManager.Instance.Energy = 100;
						PlayerPrefs.SetInt ("Energy", FacebookManager.Instance.Energy);
		}
				
		// Example: 37 energy gives a fill of 0.37.
		Fill = FacebookManager.Instance.Energy * .01f;
		MovingBar.transform.gameObject.GetComponent<Image> ().fillAmount = Fill;
		EnergyText.text = FacebookManager.Instance.Energy.ToString() + " / 100";
	}

	void Update () 
	{
		// AjustarBarra sets Fill to the same product, so this redraw runs once per change of
		// energy.
		if (FacebookManager.Instance.Energy * 0.01f > Fill || FacebookManager.Instance.Energy * 0.01f < Fill)
			AjustarBarra ();
		if (FacebookManager.Instance.Energy <= 15) 
		{
			if (FacebookManager.Instance.EnergyLowPlayed == false && FacebookManager.Instance.JuegoEnabled == true) 
			{
					PlayEnergyLowSound ();
					FacebookManager.Instance.EnergyLowPlayed = true;
			}
			// At 15 or below, the backing image flips every 0.5 seconds, which gives the blink.
			timerBack1 -= Time.deltaTime;
			if(timerBack1<=0){
				CambiarBack();
				timerBack1 = 0.5f;
			}
		}
		// Above 15 the blinking stops with the bar shown.
		else StaticBar1.transform.gameObject.GetComponent<Image> ().enabled = true;
		if (FacebookManager.Instance.MainMenuEnabled == true) {
			InfoGema.SetActive(true);
			textGema.text = PlayerPrefs.GetInt("Gemas").ToString();
		}
		else if (FacebookManager.Instance.JuegoEnabled == true) {
			// During play, the gem panel shows only over the result, shop or roulette screens.
			if (ControladorJuego.Instance.MostrarResultadoJuego == true || ControladorJuego.Instance.ShopMenu == true || ControladorJuego.Instance.RouletteMenu == true)
					{
						InfoGema.SetActive(true);
						textGema.text = PlayerPrefs.GetInt("Gemas").ToString();
					}
					else InfoGema.SetActive(false);
				}
	}
		
	private void AjustarBarra()
	{
		Fill = FacebookManager.Instance.Energy * .01f;
		MovingBar.transform.gameObject.GetComponent<Image> ().fillAmount = Fill;
		EnergyText.text = FacebookManager.Instance.Energy.ToString() + "/100";
	}

	private void CambiarBack()
	{
		if (StaticBar1.transform.gameObject.GetComponent<Image> ().enabled == true)
		    StaticBar1.transform.gameObject.GetComponent<Image> ().enabled = false;	
		else if (StaticBar1.transform.gameObject.GetComponent<Image> ().enabled == false)
			StaticBar1.transform.gameObject.GetComponent<Image> ().enabled = true;
	}

	private void PlayEnergyLowSound()
	{
		int SoundsOn = PlayerPrefs.GetInt ("Sonido");
		if (SoundsOn == 1) 
		{
			SoundIDEnergyLow = AndroidNativeAudio.play (FacebookManager.Instance.FileIDEnergyLow, 1f, -1f, 1, 0, 1f);
		}
	}
}
