/*
 * Drives the endless-mode score multiplier display. Each frame, Update compares the endless timer
 * in FacebookManager with IniTime. While the game is not over and ControladorJuego's Multiplicador
 * is below 5, it raises that multiplier by one and moves IniTime 5 further on. Each raise shows
 * the matching bonus effect, badge and text, plays this object's Animation and sets a sound flag
 * on ControladorJuego; QuitarEffect hides the effects 2.5 seconds later. Other scripts call
 * ResetMultiplier, ShowBar, HideBar and BonusLostShow through Instance, which Awake must have set
 * first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MultiplierManager : MonoBehaviour 
{

	static MultiplierManager _instance;
	
	public static MultiplierManager Instance
	{
		get
		{
			// A missing instance is only logged; callers still receive null.
			if(_instance == null)
			{
				Debug.Log("no hay controlador");					
			}
			
			return _instance;
		}
	}
	
	//EFFECTS	
	
	public GameObject Effectx2;
	public GameObject Effectx3;
	public GameObject Effectx4;
	public GameObject Effectx5;
	public GameObject Effect;
	public GameObject BonusLostEff;
	public Text textEffect;
	public float IniTime;
	public GameObject BarraCompleta;
	public GameObject x2;
	public GameObject x3;
	public GameObject x4;
	public GameObject x5;
	public Text textMultiplier;
	
	void Awake()
	{
		// The last MultiplierManager to wake becomes the shared instance.
		_instance = this;
	}

	// Use this for initialization
	void Start () 
	{
		// The multiplier exists only in plain endless play. Destroy removes the component at the
		// end of the frame, so the rest of Start still hides the badges.
		if(!FacebookManager.Instance.EsEndLess || FacebookManager.Instance.SpaceMode || FacebookManager.Instance.EasyMode || FacebookManager.Instance.NormalMode || FacebookManager.Instance.HardMode || FacebookManager.Instance.NinjaMode)
		{
			Destroy(this);
		}
		
		x2.SetActive(false);
		x3.SetActive(false);
		x4.SetActive(false);
		x5.SetActive(false);
		textMultiplier.text = "1";
	}	
	
	// Update is called once per frame
	void Update () 
	{
		if(FacebookManager.Instance.TimerEndeless > 0)
		{		
			if(!ControladorJuego.Instance.MultiplicadorActivo && IniTime < FacebookManager.Instance.TimerEndeless && !FacebookManager.Instance.GameOver)
			{
				ControladorJuego.Instance.MultiplicadorActivo = true;
			}
					
			// IniTime is the timer value the next step waits for. Example: with IniTime 0 and the
			// timer at 0.3, the multiplier goes up by one and IniTime becomes 5, so the next raise
			// waits until the timer passes 5; once the multiplier reaches 5, no further raise
			// happens.
			if(ControladorJuego.Instance.MultiplicadorActivo && IniTime < FacebookManager.Instance.TimerEndeless  && ControladorJuego.Instance.Multiplicador < 5 && !FacebookManager.Instance.GameOver)
			{
				ControladorJuego.Instance.Multiplicador = ControladorJuego.Instance.Multiplicador + 1;
				//Bonus x2
				if(ControladorJuego.Instance.Multiplicador == 2)
				{
					// Every effect is hidden first so only the new one shows, and switching Effect
					// off and then on re-enables it afresh.
					Effectx2.SetActive(false);
					Effectx3.SetActive(false);
					Effectx4.SetActive(false);
					Effectx5.SetActive(false);
					Effect.SetActive(false);
					BonusLostEff.SetActive(false);
					ControladorJuego.Instance.PlayBonus_IncreasingSound = true;
					Effect.SetActive(true);					
					this.transform.gameObject.GetComponent<Animation>().Play();
					Effectx2.SetActive(true);
					textEffect.text = "BONUS X 2";
					StartCoroutine(QuitarEffect());
					// The lower badges stay active, so badges build up as the multiplier climbs.
					x2.SetActive(true);
					textMultiplier.text = "2";
				}
				//Bonux x3
				if(ControladorJuego.Instance.Multiplicador == 3)
				{
					Effectx2.SetActive(false);
					Effectx3.SetActive(false);
					Effectx4.SetActive(false);
					Effectx5.SetActive(false);
					Effect.SetActive(false);
					BonusLostEff.SetActive(false);
					ControladorJuego.Instance.PlayBonus_IncreasingSound = true;
					Effect.SetActive(true);					
					this.transform.gameObject.GetComponent<Animation>().Play();
					Effectx3.SetActive(true);
					textEffect.text = "BONUS X 3";
					StartCoroutine(QuitarEffect());
					x3.SetActive(true);
					textMultiplier.text = "3";
				}
				//Bonus x4
				if(ControladorJuego.Instance.Multiplicador == 4)
				{
					Effectx2.SetActive(false);
					Effectx3.SetActive(false);
					Effectx4.SetActive(false);
					Effectx5.SetActive(false);
					Effect.SetActive(false);
					BonusLostEff.SetActive(false);
					ControladorJuego.Instance.PlayBonus_IncreasingSound = true;
					Effect.SetActive(true);					
					this.transform.gameObject.GetComponent<Animation>().Play();
					Effectx4.SetActive(true);
					textEffect.text = "BONUS X 4";
					StartCoroutine(QuitarEffect());
					x4.SetActive(true);
					textMultiplier.text = "4";
				}
				//Bonus x5
				if(ControladorJuego.Instance.Multiplicador == 5)
				{
					Effectx2.SetActive(false);
					Effectx3.SetActive(false);
					Effectx4.SetActive(false);
					Effectx5.SetActive(false);
					Effect.SetActive(false);
					BonusLostEff.SetActive(false);
					// The top level sets the full-bonus sound flag instead of the increasing one.
					ControladorJuego.Instance.PlayBonus_FullSound = true;
					Effect.SetActive(true);					
					this.transform.gameObject.GetComponent<Animation>().Play();
					Effectx5.SetActive(true);
					textEffect.text = "BONUS X 5";
					StartCoroutine(QuitarEffect());
					x5.SetActive(true);
					textMultiplier.text = "5";					
				}
				IniTime = IniTime + 5;
			}						
		}		
	}
	
	IEnumerator QuitarEffect () 
	{
		// Each coroutine waits its own 2.5 seconds and none is cancelled, so each one hides
		// whatever effect is showing when its wait ends.
		yield return new WaitForSeconds(2.5f);
		Effectx2.SetActive(false);
		Effectx3.SetActive(false);
		Effectx4.SetActive(false);
		Effectx5.SetActive(false);
		Effect.SetActive(false);
		BonusLostEff.SetActive(false);
	}
	
	public void ResetMultiplier()
	{
		// Only the badges and text go back to 1; ControladorJuego's Multiplicador is left as it
		// is.
		x2.SetActive(false);
		x3.SetActive(false);
		x4.SetActive(false);
		x5.SetActive(false);
		textMultiplier.text = "1";
	}
	
	public void ShowBar()
	{
		BarraCompleta.SetActive(true);		
	}
	
	public void HideBar()
	{
		BarraCompleta.SetActive(false);
	}
	
	public void BonusLostShow()
	{
		Effectx2.SetActive(false);
		Effectx3.SetActive(false);
		Effectx4.SetActive(false);
		Effectx5.SetActive(false);
		Effect.SetActive(false);
		BonusLostEff.SetActive(false);
		this.transform.gameObject.GetComponent<Animation>().Play();
		BonusLostEff.SetActive(true);
		// Any language value other than 1 or 2 leaves the previous effect text in place.
		if(PlayerPrefs.GetInt("Idioma") == 1)
		{
			textEffect.text = "BONUS LOST";	
		}
		if(PlayerPrefs.GetInt("Idioma") == 2)
		{
			textEffect.text = "BONUS PERDIDO";	
		}
		
		StartCoroutine(QuitarEffect());
	}
}
