/*
 * Persistent manager for every timed change to FacebookManager.Energy. Each frame it raises a
 * refill target with endless time, clamps energy to 0–100 when no change flag is set, drains one
 * point a second during play, runs the add or subtract modes started by FacebookManager flags, and
 * restores one point per wall-clock minute against a deadline kept in PlayerPrefs. Each change is
 * saved to the Energy preference at once. The modes share one step timer, timerSumarEnergy, and
 * one starting value, EnergiaActual, with EnergiaTomada marking it as taken.
 */
using UnityEngine;
using System;

public class EnergyReFill : MonoBehaviour {

	private int IncreaseTimeForEnergy = 30;
	private int EnergiaIni;
	private int EnergiaActual;
	private bool EnergiaTomada;
	private float timerReduccion = 1;
	private float timerSumarEnergy = .02f;
	private System.DateTime RealTime;
	private System.DateTime HoraASeguir;
	private float timerCheck;

	private static EnergyReFill _instance;
	
	public static EnergyReFill Instance
	{
		get
		{
			// AddComponent runs Awake at once, which sets _instance, so the new component is
			// returned on the first call.
			if(_instance == null)
			{
				GameObject obj = new GameObject("EnergyManager");
				obj.AddComponent<EnergyReFill>();
			}
			return _instance;
		}
	}
	
	void Awake ()
	{
		DontDestroyOnLoad (gameObject);
		_instance = this;
	}

	/// <summary>
	/// Call at the start of a run: EnergiaIni becomes the level SumarEnergy refills up to, and the
	/// bonus threshold restarts at 30 seconds.
	/// </summary>
	public void InitCheckEnergy()
	{
		timerCheck=0;
		EnergiaIni = FacebookManager.Instance.Energy;
		IncreaseTimeForEnergy = 30;
	}

	void Update ()
	{	
		// Each threshold crossed raises the target: 30, 45 and 60 add 1 each, 75 and later add 2.
		// Example: after 80 seconds the target is up by 5; at most one threshold passes per frame.
		if (FacebookManager.Instance.TimerEndeless > IncreaseTimeForEnergy) 
		{
			if (IncreaseTimeForEnergy <= 60)
				EnergiaIni += 1;
			if (IncreaseTimeForEnergy > 60)
				EnergiaIni += 2;
			IncreaseTimeForEnergy += 15;
		}

		// Clamping waits until none of these flags is set, so energy can sit outside 0–100 while
		// one is.
		if (FacebookManager.Instance.SumarEnergy == false && FacebookManager.Instance.SumarEnergy30 == false 
			&& FacebookManager.Instance.SumarEnergy50 == false && FacebookManager.Instance.SumarEnergyFull == false 
			&& FacebookManager.Instance.RestarEnergy == false) 
		{
						
						if (FacebookManager.Instance.Energy < 0) 
						{
								FacebookManager.Instance.Energy = 0;
						}
						if (FacebookManager.Instance.Energy > 100) 
						{
								FacebookManager.Instance.Energy = 100;
						}
		}
				
		
		// The drain takes one point per second of running, unfinished play and stops at 2, so it
		// never takes energy below 2 by itself.
		if (FacebookManager.Instance.TimerEndeless > 0 && FacebookManager.Instance.StopTimerEndeless == false 
			&& FacebookManager.Instance.GameOver == false 
			&& FacebookManager.Instance.SumarEnergy == false 
			&& FacebookManager.Instance.SumarEnergy30 == false 
			&& FacebookManager.Instance.Energy > 2) 
		{
						timerReduccion -= Time.deltaTime;
						if (timerReduccion <= 0) 
						{
								FacebookManager.Instance.Energy -= 1;
								PlayerPrefs.SetInt ("Energy", FacebookManager.Instance.Energy);
								timerReduccion = 1f;
						}
		}
		
		// SumarEnergy refills one point per 0.02 seconds up to EnergiaIni or 100. Example: a run
		// started at 40 with 80 seconds of endless time refills to 45.
		if (FacebookManager.Instance.SumarEnergy == true) 
		{
			Debug.Log ("sumando energia");
						timerSumarEnergy -= Time.deltaTime;
			if (timerSumarEnergy <= 0 && FacebookManager.Instance.Energy < (EnergiaIni) && FacebookManager.Instance.Energy < 100) 
			{
								FacebookManager.Instance.Energy += 1;
								PlayerPrefs.SetInt ("Energy", FacebookManager.Instance.Energy);
								timerSumarEnergy = 0.02f;
			}
			if (timerSumarEnergy <= 0) 
			{
				if (FacebookManager.Instance.Energy >= (EnergiaIni) || FacebookManager.Instance.Energy >= 100) 
				{
						FacebookManager.Instance.SumarEnergy = false;
						timerSumarEnergy = 0.02f;
				}
			}
			// Clearing EnergyLowPlayed lets EnergyBar play the low sound again on the next dip.
			if(FacebookManager.Instance.Energy > 15 && FacebookManager.Instance.EnergyLowPlayed == true)
			{
				FacebookManager.Instance.EnergyLowPlayed = false;
			}
		}
		
		// Takes 5 points from the captured value, one per step, stopping early at 0. Example: 12
		// goes to 7.
		if (FacebookManager.Instance.RestarEnergy20 == true) 
		{
			if (EnergiaTomada == false) 
			{
				EnergiaActual = FacebookManager.Instance.Energy;
				EnergiaTomada = true;
			}
			timerSumarEnergy -= Time.deltaTime;
			if (timerSumarEnergy <= 0 && FacebookManager.Instance.Energy > (EnergiaActual - 5) && FacebookManager.Instance.Energy > 0) 
			{
				FacebookManager.Instance.Energy -= 1;
				PlayerPrefs.SetInt ("Energy", FacebookManager.Instance.Energy);
				timerSumarEnergy = 0.02f;
			}
			if (timerSumarEnergy <= 0) 
			{
				if ((FacebookManager.Instance.Energy <= (EnergiaActual - 5)) || FacebookManager.Instance.Energy == 0) 
				{
					FacebookManager.Instance.RestarEnergy20 = false;
					EnergiaTomada = false;
					timerSumarEnergy = 0.02f;
				}
			}
		}
		
		
		// Adds 2 per step up to the captured value plus 70 or 100. Example: from 99 one step gives
		// 101; the flag then clears and the clamp above brings it to 100 next frame.
		if (FacebookManager.Instance.SumarEnergy30 == true) 
		{
			if (EnergiaTomada == false) 
			{
				EnergiaActual = FacebookManager.Instance.Energy;
				EnergiaTomada = true;
			}
			timerSumarEnergy -= Time.deltaTime;
			if (timerSumarEnergy <= 0 && FacebookManager.Instance.Energy < (EnergiaActual + 70) && FacebookManager.Instance.Energy < 100) 
			{
				FacebookManager.Instance.Energy += 2;
				PlayerPrefs.SetInt ("Energy", FacebookManager.Instance.Energy);
				timerSumarEnergy = 0.02f;
			}
			if (timerSumarEnergy <= 0) 
			{
				if ((FacebookManager.Instance.Energy >= (EnergiaActual + 70)) || FacebookManager.Instance.Energy >= 100) 
				{
					FacebookManager.Instance.SumarEnergy30 = false;
					EnergiaTomada = false;
					timerSumarEnergy = 0.02f;
				}
			}
			if(FacebookManager.Instance.Energy > 15 && FacebookManager.Instance.EnergyLowPlayed == true)
			{
				FacebookManager.Instance.EnergyLowPlayed = false;
			}
		}
		
		if (FacebookManager.Instance.SumarEnergy50 == true) 
		{
			if (EnergiaTomada == false) 
			{
				EnergiaActual = FacebookManager.Instance.Energy;
				EnergiaTomada = true;
			}
			timerSumarEnergy -= Time.deltaTime;
			if (timerSumarEnergy <= 0 && FacebookManager.Instance.Energy < (EnergiaActual + 50) && FacebookManager.Instance.Energy < 100) 
			{
				FacebookManager.Instance.Energy += 1;
				PlayerPrefs.SetInt ("Energy", FacebookManager.Instance.Energy);
				timerSumarEnergy = 0.02f;
			}
			if (timerSumarEnergy <= 0) 
			{
				// The stop test needs an exact match; one-point steps from below land on it.
				// Example: 30 stops at 80, 70 stops at 100.
				if ((FacebookManager.Instance.Energy == (EnergiaActual + 50)) || FacebookManager.Instance.Energy == 100) 
				{
					FacebookManager.Instance.SumarEnergy50 = false;
					EnergiaTomada = false;
					timerSumarEnergy = 0.02f;
				}
			}
			if(FacebookManager.Instance.Energy > 15 && FacebookManager.Instance.EnergyLowPlayed == true)
			{
				FacebookManager.Instance.EnergyLowPlayed = false;
			}
		}
		
		if (FacebookManager.Instance.SumarEnergyFull == true) 
		{
			if (EnergiaTomada == false) 
			{
				EnergiaActual = FacebookManager.Instance.Energy;
				EnergiaTomada = true;
			}
			timerSumarEnergy -= Time.deltaTime;
			// Full refill: one point per step until exactly 100.
			if (timerSumarEnergy <= 0 && FacebookManager.Instance.Energy < 100) 
			{
				FacebookManager.Instance.Energy += 1;
				PlayerPrefs.SetInt ("Energy", FacebookManager.Instance.Energy);
				timerSumarEnergy = 0.02f;
			}
			if (timerSumarEnergy <= 0 && FacebookManager.Instance.Energy == 100) 
			{

				FacebookManager.Instance.SumarEnergyFull = false;
				EnergiaTomada = false;
				timerSumarEnergy = 0.02f;
			}
			if(FacebookManager.Instance.Energy > 15 && FacebookManager.Instance.EnergyLowPlayed == true)
			{
				FacebookManager.Instance.EnergyLowPlayed = false;
			}
		}
		
		// However energy got full, a stored deadline goes, so that the next deficit starts afresh.
		if (FacebookManager.Instance.Energy >= 100 && PlayerPrefs.HasKey("HoraASeguirEnergy"))
		{
			PlayerPrefs.DeleteKey("HoraASeguirEnergy");
		}

		// The wall-clock refill runs only below 100 energy while JuegoIniciadoEn is false;
		// timerCheck spaces out the checks.
		if (FacebookManager.Instance.Energy < 100  && FacebookManager.Instance.JuegoIniciadoEn==false) 
		{
			
			timerCheck-=Time.deltaTime;
			if(timerCheck<=0){
				RealTime = System.DateTime.Now;
				if(!PlayerPrefs.HasKey("HoraASeguirEnergy")){
					// The first deficit sets a deadline one minute ahead, saved as
					// DateTime.ToBinary text so it survives a restart.
					HoraASeguir = RealTime.AddMinutes(1);
					PlayerPrefs.SetString("HoraASeguirEnergy", HoraASeguir.ToBinary().ToString());
				}
				
				// The deadline is always read back from PlayerPrefs, so the saved value wins over
				// the field.
				if(PlayerPrefs.HasKey("HoraASeguirEnergy")){
					
					long temp = Convert.ToInt64(PlayerPrefs.GetString("HoraASeguirEnergy"));  
					
					System.DateTime ASeguir = DateTime.FromBinary(temp);
					HoraASeguir=ASeguir;
				}
				
				// Each passed deadline grants one point and moves on one minute, and the short
				// timerCheck repeats this at once to catch up. Example: 3.5 minutes past the
				// deadline grants 4 points, then the next deadline is in the future.
				if(HoraASeguir <= RealTime){
					FacebookManager.Instance.Energy=FacebookManager.Instance.Energy+1;
					PlayerPrefs.SetInt("Energy",FacebookManager.Instance.Energy);
					
					if(FacebookManager.Instance.Energy<100){
						HoraASeguir=HoraASeguir.AddMinutes(1);
						PlayerPrefs.SetString("HoraASeguirEnergy",HoraASeguir.ToBinary().ToString());
						timerCheck=.005f;
					}
					if(FacebookManager.Instance.Energy == 100){
						PlayerPrefs.DeleteKey("HoraASeguirEnergy");
					}
				}
				// With the deadline ahead, the next check comes in 15 seconds.
				if(HoraASeguir > RealTime){
					timerCheck=15;
				}
			}
			
		}
		
		
		
	}
	
	
}
