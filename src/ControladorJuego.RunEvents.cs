/*
 * Runs the player's in-run events: turning, stopping and resuming, revive, game over, level
 * victory, trigger collisions, leaving the scene and rewarded ads. Each turn method sets exactly
 * one of the four Going flags and mirrors all four into FacebookManager.Instance. It also
 * activates the detector on the opposite side, reshapes the BoxCollider and sets one speed axis
 * while zeroing the other. OnTriggerEnter is the main entry point from physics: it dispatches by
 * tag to game over, Victoria, the accelerator coroutines or StopVel. Revivir hands off to the
 * ConteoRevivir coroutine, which restores the current direction's speed and then grants a
 * five-second window in which Jump and Land hits are ignored.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms; 
using System.Collections; // for IEnumerators
using System.Collections.Generic;
using GooglePlayGames;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class ControladorJuego : MonoBehaviour {
	

	/// <summary>
	/// Faces upward and activates only DownDetect. VelNivelLat is zeroed so the player moves purely
	/// along the VelNivel axis, and only the up trail effect is left on.
	/// </summary>
	public void UpTurn(){
		GoingUp = true;
		DownDetect.SetActive(true);
		FacebookManager.Instance.goingUp = true;
		GoingDown = false;
		UpDetect.SetActive(false);
		FacebookManager.Instance.goingDown = false;
		GoingLeft = false;
		RightDetect.SetActive(false);
		FacebookManager.Instance.goingLeft = false;
		GoingRight = false;
		LeftDetect.SetActive(false);
		FacebookManager.Instance.goingRight = false;

		// Puts a unit box at the origin; DownTurn shifts the same box up to y 13.5, and the side
		// turns use a thin 0.1 by 11 box offset sideways.
		transform.gameObject.GetComponent<BoxCollider>().center = new Vector3(0,0,0);
		transform.gameObject.GetComponent<BoxCollider>().size = new Vector3(1,1,1);
		VelNivelLat = 0;
		// The two ifs act as if/else: with the accelerator running, the base speed is scaled by
		// velProv. For example, VelUp 4 and velProv 1.5 give VelNivel 6; otherwise VelNivel is
		// just 4.
		if(AcceleratorWorking){
			VelNivel = VelUp * velProv;
		}
		if(!AcceleratorWorking){
			VelNivel = VelUp;
		} 
		FacebookManager.Instance.ChangeDir = true;
		EffectUp.SetActive(true);
		EffectLeft.SetActive(false);
		EffectRight.SetActive(false);
	}

	/// <summary>
	/// Mirrors UpTurn for the downward direction but toggles no trail effects, so whichever effect
	/// was already active stays as it was.
	/// </summary>
	public void DownTurn(){
		GoingUp = false;
		DownDetect.SetActive(false);
		FacebookManager.Instance.goingUp = false;
		GoingDown = true;
		UpDetect.SetActive(true);
		FacebookManager.Instance.goingDown = true;
		GoingLeft = false;
		RightDetect.SetActive(false);
		FacebookManager.Instance.goingLeft = false;
		GoingRight = false;
		LeftDetect.SetActive(false);
		FacebookManager.Instance.goingRight = false;

		transform.gameObject.GetComponent<BoxCollider>().center = new Vector3(0,13.5f,0);
		transform.gameObject.GetComponent<BoxCollider>().size = new Vector3(1,1,1);
		VelNivelLat = 0;
		if(AcceleratorWorking){
			VelNivel = VelDown * velProv;
		}
		if(!AcceleratorWorking){
			VelNivel = VelDown;
		}
		FacebookManager.Instance.ChangeDir = true;
	}

	/// <summary>
	/// Faces left and activates only RightDetect. VelNivel is zeroed so the vertical axis stops and
	/// only VelNivelLat moves the player.
	/// </summary>
	public void LeftTurn(){
		GoingUp = false;
		DownDetect.SetActive(false);
		FacebookManager.Instance.goingUp = false;
		GoingDown = false;
		UpDetect.SetActive(false);
		FacebookManager.Instance.goingDown = false;
		GoingLeft = true;
		RightDetect.SetActive(true);
		FacebookManager.Instance.goingLeft = true;
		GoingRight = false;
		LeftDetect.SetActive(false);
		FacebookManager.Instance.goingRight = false;
		
		// The tall thin box sits 0.6 units to the right of centre while going left; RightTurn uses
		// the mirrored offset of -0.6.
		transform.gameObject.GetComponent<BoxCollider>().center = new Vector3(0.6f,6.5f,0);
		transform.gameObject.GetComponent<BoxCollider>().size = new Vector3(0.1f,11,1);
		VelNivel = 0;
		if(AcceleratorWorking){
			VelNivelLat = VelIzq * velProv;
		}
		if(!AcceleratorWorking){
			VelNivelLat = VelIzq;
		}
		FacebookManager.Instance.ChangeDir = true;
		EffectLeft.SetActive(true);
		EffectUp.SetActive(false);
		EffectRight.SetActive(false);
	}

	/// <summary>
	/// Mirror of LeftTurn: activates LeftDetect, stops vertical speed and moves laterally at
	/// VelDer, scaled by velProv while the accelerator runs.
	/// </summary>
	public void RightTurn(){
		GoingUp = false;
		DownDetect.SetActive(false);
		FacebookManager.Instance.goingUp = false;
		GoingDown = false;
		UpDetect.SetActive(false);
		FacebookManager.Instance.goingDown = false;
		GoingLeft = false;
		RightDetect.SetActive(false);
		FacebookManager.Instance.goingLeft = false;
		GoingRight = true;
		LeftDetect.SetActive(true);
		FacebookManager.Instance.goingRight = true;
		
		transform.gameObject.GetComponent<BoxCollider>().center = new Vector3(-0.6f,6.5f,0);
		transform.gameObject.GetComponent<BoxCollider>().size = new Vector3(0.1f,11,1);
		VelNivel = 0;
		if(AcceleratorWorking){
			VelNivelLat = VelDer * velProv;
		}
		if(!AcceleratorWorking){
			VelNivelLat = VelDer;
		}
		FacebookManager.Instance.ChangeDir = true;
		EffectRight.SetActive(true);
		EffectLeft.SetActive(false);
		EffectUp.SetActive(false);
	}

	/// <summary>
	/// Halts both axes at VelDetenido and hides the effects and fog. The Going flags are left
	/// untouched so SeguirVel can later restore the same direction.
	/// </summary>
	public void StopVel(){
		if(!FacebookManager.Instance.Tutorial0101){
			FacebookManager.Instance.Inicio = false;
		}
		VelNivel = VelDetenido;
		VelNivelLat = VelDetenido;
		EffectUp.SetActive(false);
		EffectLeft.SetActive(false);
		EffectRight.SetActive(false);
		if(FacebookManager.Instance.BlackFog){
			BlackFog.SetActive(false);
		}
		// In the endless level outside the first tutorial, a stop also freezes the endless timer,
		// shows the tutorial prompt through SetTuto and raises MusicOver.
		if(EstNivelEndless_01 && !FacebookManager.Instance.Tutorial0101){
			FacebookManager.Instance.StopTimerEndeless = true;
			SetTuto();
			MusicOver = true;
		}
	}

	/// <summary>
	/// Restores speed from whichever Going flag is set, using the plain base speeds without the
	/// velProv multiplier that the turn methods and ConteoRevivir apply. Inicio is set true
	/// unconditionally, unlike StopVel, which only clears it outside Tutorial0101.
	/// </summary>
	public void SeguirVel(){
		if(GoingUp){
			VelNivel = VelUp;
			EffectUp.SetActive(true);
		}
		if(GoingDown){
			VelNivel = VelDown;
		}
		if(GoingRight){
			VelNivelLat = VelDer;
			EffectRight.SetActive(true);
		}
		if(GoingLeft){
			VelNivelLat = VelIzq;
			EffectLeft.SetActive(true);
		}
		if(FacebookManager.Instance.BlackFog){
			BlackFog.SetActive(true);
		}
		FacebookManager.Instance.Inicio = true;
		if(EstNivelEndless_01 && !FacebookManager.Instance.Tutorial0101){
			FacebookManager.Instance.StopTimerEndeless = false;
			MusicOver = false;
			// Music restarts only when SonidoActivado equals 1, and only the track whose Active
			// flag is set; both can play if both flags are true.
			if(SonidoActivado == 1){
				if(MusicaNormalActive){
					Camara.transform.gameObject.GetComponent<AudioSource>().volume = 0.9f;
					Camara.transform.gameObject.GetComponent<AudioSource>().Play();
				}
				if(MusicaSpaceActive){
					MusicaSpace.transform.gameObject.GetComponent<AudioSource>().volume = 0.9f;
					MusicaSpace.transform.gameObject.GetComponent<AudioSource>().Play();
				}
			}
		}
	}

	public void AlistarBoton30min(){
		Giro30minListo = true;
	}

	public void QuitarBoton30min(){
		Giro30minListo = false;
	}

	/// <summary>
	/// Runs when the exit loading screen finishes and acts on whichever button was chosen.
	/// NextButtonSelect moves to the next board, while YesSalirSelect returns to the main menu with
	/// PlayerPrefs telling it which panel to open.
	/// </summary>
	public void LoadingExitFinished(){
		// The else-if chain advances exactly one step per call in the fixed order 101, 102, 104,
		// 106, 107, 103, 105, 109, 110, 201, 202, 203, 204, 205. For example, with Tablero104 set,
		// that branch clears it and sets Tablero106, and the 106 branch is never reached in the
		// same call. Tablero205 has no successor, so its flag stays set.
		if(NextButtonSelect){
			if(FacebookManager.Instance.Tablero101){
				FacebookManager.Instance.Tablero101 = false;
				FacebookManager.Instance.Tablero102 = true;
				Debug.Log("al 2");
			}
			else if(FacebookManager.Instance.Tablero102){
				FacebookManager.Instance.Tablero102 = false;
				FacebookManager.Instance.Tablero104 = true;
				Debug.Log("al 4");
			}
			else if(FacebookManager.Instance.Tablero104){
				FacebookManager.Instance.Tablero104 = false;
				FacebookManager.Instance.Tablero106 = true;
				Debug.Log("al 6");
			}
			else if(FacebookManager.Instance.Tablero106){
				FacebookManager.Instance.Tablero106 = false;
				FacebookManager.Instance.Tablero107 = true;
				Debug.Log("al 7");
			}
			else if(FacebookManager.Instance.Tablero107){
				FacebookManager.Instance.Tablero107 = false;
				FacebookManager.Instance.Tablero103 = true;
				Debug.Log("al 3");
			}
			else if(FacebookManager.Instance.Tablero103){
				FacebookManager.Instance.Tablero103 = false;
				FacebookManager.Instance.Tablero105 = true;
				Debug.Log("al 5");
			}
			else if(FacebookManager.Instance.Tablero105){
				FacebookManager.Instance.Tablero105 = false;
				FacebookManager.Instance.Tablero109 = true;
				Debug.Log("al 9");
			}
			else if(FacebookManager.Instance.Tablero109){
				FacebookManager.Instance.Tablero109 = false;
				FacebookManager.Instance.Tablero110 = true;
				Debug.Log("al 10");
			}
			//segunda página
			else if(FacebookManager.Instance.Tablero110){
				FacebookManager.Instance.Tablero110 = false;
				FacebookManager.Instance.Tablero201 = true;
				Debug.Log("al 2 1");
			}
				else if(FacebookManager.Instance.Tablero201){
					FacebookManager.Instance.Tablero201 = false;
					FacebookManager.Instance.Tablero202 = true;
					Debug.Log("al 2 2");
				}
					else if(FacebookManager.Instance.Tablero202){
						FacebookManager.Instance.Tablero202 = false;
						FacebookManager.Instance.Tablero203 = true;
						Debug.Log("al 2 3");
					}
						else if(FacebookManager.Instance.Tablero203){
							FacebookManager.Instance.Tablero203 = false;
							FacebookManager.Instance.Tablero204 = true;
							Debug.Log("al 2 4");
						}
							else if(FacebookManager.Instance.Tablero204){
								FacebookManager.Instance.Tablero204 = false;
								FacebookManager.Instance.Tablero205 = true;
								Debug.Log("al 2 5");
							}
			// LevelScene is loaded even if no board flag matched, and the selection flag is
			// cleared so a later call does not advance again.
			StartCoroutine(LoadingSceneManager.Instance.LoadScene("LevelScene"));
			NextButtonSelect = false;
		}else if(YesSalirSelect){
			// Endless adventure (neither race nor space mode) reopens the missions-off menu with
			// MenuActivo 1, race or space mode reopens the game modes screen, and a normal level
			// reopens the missions list.
			if(EstNivelEndless_01 && !FacebookManager.Instance.RaceMode && !FacebookManager.Instance.SpaceMode){
				PlayerPrefs.SetInt("MenuMisiones",0);
				PlayerPrefs.SetInt("MenuActivo",1);
				StartCoroutine(LoadingSceneManager.Instance.LoadScene("OBSANOMainMenu"));
			}
			if(EstNivelEndless_01 && (FacebookManager.Instance.RaceMode || FacebookManager.Instance.SpaceMode)){
				PlayerPrefs.SetInt("GameModes",1);
				PlayerPrefs.SetInt("MenuActivo",0);
				StartCoroutine(LoadingSceneManager.Instance.LoadScene("OBSANOMainMenu"));
			}
			
			if(!EstNivelEndless_01){
				StartCoroutine(LoadingSceneManager.Instance.LoadScene("OBSANOMainMenu"));
				PlayerPrefs.SetInt("MenuMisiones",1);
				PlayerPrefs.SetInt("MenuActivo",0);
			}
			YesSalirSelect = false;
		}
	}

	/// <summary>
	/// Hides the game-over menu, titles and score texts, then plays the countdown animation.
	/// ConteoRevivir does the actual resume after the countdown, and music is restarted straight
	/// away if sound is on.
	/// </summary>
	private void Revivir(){
		FirstTuto.Instance.AvisoPonDedo();
		if(SonidoActivado == 1){
			WaitingSound.transform.gameObject.GetComponent<AudioSource>().enabled = true;
		}
		MenuGameOver.transform.gameObject.GetComponent<Animation>().Play("MenuGameOverHide");
		GameOverTitle.transform.gameObject.GetComponent<Renderer>().enabled = false;
		GameOverTitle_ES.transform.gameObject.GetComponent<Renderer>().enabled = false;
		ReviveTitle.SetActive(false);
		Revive.SetActive(false);
		NoRevive.SetActive(false);
		CoinPoint.transform.gameObject.GetComponent<Renderer>().enabled = false;
		MonedaPoint.transform.gameObject.GetComponent<Renderer>().enabled = false;

		CountDownRevive.transform.gameObject.GetComponent<Animation>().Play("CountDownRevive");
		// Clearing the result texts and ShowPorc keeps stale score figures from showing during the
		// countdown.
		TotalMonedasJuego.text = string.Empty;
		MonedasXestrellas.text = string.Empty;
		MonedasXcoins.text = string.Empty;
		Score.text = string.Empty;
		ShowPorc = false;
		StartCoroutine(ConteoRevivir());
		MusicOver = false;
		if(SonidoActivado == 1){
			if(MusicaNormalActive){
				Camara.transform.gameObject.GetComponent<AudioSource>().volume = 0.9f;
				Camara.transform.gameObject.GetComponent<AudioSource>().Play();
			}
			if(MusicaSpaceActive){
				MusicaSpace.transform.gameObject.GetComponent<AudioSource>().volume = 0.9f;
				MusicaSpace.transform.gameObject.GetComponent<AudioSource>().Play();
			}
			WaitingSound.transform.gameObject.GetComponent<AudioSource>().enabled = false;
		}
		FondoColores.transform.gameObject.GetComponent<Animation>().Play("FondoColorFadeIn");
	}

	/// <summary>
	/// The three-second wait lines up with the countdown animation started in Revivir before play
	/// resumes.
	/// </summary>
	IEnumerator ConteoRevivir(){
		yield return new WaitForSeconds(3);

		// The revive counter stops growing at 100. For example, 99 becomes 100 and triggers the
		// achievement check, while a stored 100 is left as is and no check runs.
		if(PlayerPrefs.GetInt("RevivesUsed") < 100){
			int N = PlayerPrefs.GetInt("RevivesUsed") + 1;
			PlayerPrefs.SetInt("RevivesUsed", N);
			FacebookManager.Instance.CheckAchiv_Revives();
		}
		FacebookManager.Instance.GameOver = false;
		StartCoroutine(InmuneCOR());
		FacebookManager.Instance.Inicio = true;
		Tocando = true;
		Color4 = false;
		// Restores speed for the current direction, scaling by velProv while the accelerator is
		// active, the same way the turn methods do.
		if(!AcceleratorWorking){
			if(GoingUp){
				VelNivel = VelUp;
				EffectUp.SetActive(true);
			}
			if(GoingDown){
				VelNivel = VelDown;
			}
			if(GoingRight){
				VelNivelLat = VelDer;
				EffectRight.SetActive(true);
			}
			if(GoingLeft){
				VelNivelLat = VelIzq;
				EffectLeft.SetActive(true);
			}
		}
		if(AcceleratorWorking){
			if(GoingUp){
				VelNivel = VelUp * velProv;
				EffectUp.SetActive(true);
			}
			if(GoingDown){
				VelNivel = VelDown * velProv;
			}
			if(GoingLeft){
				VelNivelLat = VelIzq * velProv;
				EffectLeft.SetActive(true);
			}
			if(GoingRight){
				VelNivelLat = VelDer * velProv;
				EffectRight.SetActive(true);
			}
		}
		// NoGameOverInicio makes OnTriggerEnter ignore Jump and Land for five seconds, so the
		// player is not killed by the obstacle still touching them on revive.
		BreakRalentizar = false;
		NoGameOverInicio = true;
		FirstTuto.Instance.QuitarAvisos();
		yield return new WaitForSeconds(5);
		NoGameOverInicio = false;
	}

	/// <summary>
	/// Final game over. A normal level shows the result menu and starts the coin tally; the endless
	/// level computes its score and reuses Victoria only for its shared teardown, since Victoria's
	/// star bookkeeping is skipped in endless.
	/// </summary>
	private void SegundoGameOver(){
		PlayMusicGO = true;
		if(!EstNivelEndless_01){
			MenuGameOver.transform.gameObject.gameObject.GetComponent<Animation>().Play("MenuGameOverShow");
			MonedasXestrellas.text = string.Empty;
			QuitarTextoMonedas = true;
			StartPoint.transform.gameObject.transform.GetComponent<Renderer>().enabled = false;
			// Places the roulette button 1.65 units to the right of the camera's current x,
			// keeping its own y and z.
			RouletteButton.transform.position = new Vector3 (Camara.transform.gameObject.transform.position.x + 1.65f, RouletteButton.transform.position.y, RouletteButton.transform.position.z);
			if(!MonedaIcon){
				// Coins earned are MonedasJuego times 5, or times 1 when MonedaIcon is set.
				// MonedasIniciales and MonedasASumar hold the pre-reward balance and the amount
				// still to add, which ReproducirVideo later commits.
				MonedasGanadas = MonedasJuego * 5;
			}
			if(MonedaIcon){
				MonedasGanadas = MonedasJuego * 1;
			}
			MostrarPuntSegGameOver = true;
			SumarMonedas = true;
			MonedasIniciales = Monedas;
			MonedasASumar = MonedasGanadas;
			if(MonedasASumar > 0){
				SonarMonedasGanadas = true;
			}
			if(FacebookManager.Instance.FirstRoulleteDone == 0){
				FacebookManager.Instance.RouletteTutoNormal = true;
			}
		}
		if(EstNivelEndless_01){
			// Adventure endless, with no mode flag set, earns no coins and instead saves
			// MonedasJuego + TiempoActualTotal as CurrentScore. Every other endless mode pays that
			// same sum out as coins.
			if(!FacebookManager.Instance.SpaceMode && !FacebookManager.Instance.EasyMode && !FacebookManager.Instance.NormalMode 
			   && !FacebookManager.Instance.HardMode && !FacebookManager.Instance.NinjaMode){
				MonedasGanadas = 0;
				PlayerPrefs.SetInt("CurrentScore",MonedasJuego + TiempoActualTotal);
			}else{

				MonedasGanadas = MonedasJuego + TiempoActualTotal;
			}
			Victoria();
			MostrarResultadoJuego = true;
			PlayBlackBack = true;
			BlackBackOn = true;
			if(FacebookManager.Instance.BlackFog){
				BlackFog.SetActive(false);
			}
			MultiplierManager.Instance.HideBar();
		}
		LevelLable.text = string.Empty;
		FirstTuto.Instance.QuitarAvisos();
	}

	/// <summary>
	/// Plays the accelerator charge sound through the native Android audio plugin only when sound
	/// is enabled; PlayAcceleratorGo below has no such check.
	/// </summary>
	private void PlayAcceleratorLoad(){
		if(SonidoActivado == 1){
			SoundIDAcceleratorLoad = AndroidNativeAudio.play(FacebookManager.Instance.FileIDAcceleratorLoad, 1.0f, -1.0f, 1, 0, 1f);
		}
	}

	private void PlayAcceleratorGo(){
		SoundIDAcceleratorGo = AndroidNativeAudio.play(FacebookManager.Instance.FileIDAcceleratorGo, 1.0f, -1.0f, 1, 0, 1f);
	}

	/// <summary>
	/// For a normal level, the reward is stars times 20 plus coins times 10, or plus coins times 1
	/// with MonedaIcon. For example, 3 stars and 7 coins give 60 + 70 = 130, or 60 + 7 = 67.
	/// </summary>
	private void Victoria(){
		if(!EstNivelEndless_01){
			MonedasEstrellas = EstrellasJuego * 20;
			if(!MonedaIcon){
				MonedasGanadas = MonedasEstrellas + MonedasJuego * 10;
			}
			if(MonedaIcon){
				MonedasGanadas = MonedasEstrellas + MonedasJuego * 1;
			}
			// For each board whose flag is set, a higher star count than the stored best is saved,
			// and a level flag still at 0 is marked 1 as completed. Either change raises
			// MostrarNewBest.
			if(FacebookManager.Instance.Tablero101){
				if(EstrellasJuego > Star01_01){
					PlayerPrefs.SetInt("Star01_01", EstrellasJuego);
					MostrarNewBest = true;
				}
				if(level0101 == 0){
					PlayerPrefs.SetInt("level0101", 1);
					MostrarNewBest = true;
				}
			}
			if(FacebookManager.Instance.Tablero102){
				if(EstrellasJuego > Star01_02){
					PlayerPrefs.SetInt("Star01_02", EstrellasJuego);
					MostrarNewBest = true;
				}
				if(level0102 == 0){
					PlayerPrefs.SetInt("level0102", 1);
					MostrarNewBest = true;
				}
			}
			if(FacebookManager.Instance.Tablero103){
				if(EstrellasJuego > Star01_03){
					PlayerPrefs.SetInt("Star01_03", EstrellasJuego);
					MostrarNewBest = true;
				}
				if(level0103 == 0){
					PlayerPrefs.SetInt("level0103", 1);
					MostrarNewBest = true;
				}
			}
			if(FacebookManager.Instance.Tablero104){
				if(EstrellasJuego > Star01_04){
					PlayerPrefs.SetInt("Star01_04", EstrellasJuego);
					MostrarNewBest = true;
				}
				if(level0104 == 0){
					PlayerPrefs.SetInt("level0104", 1);
					MostrarNewBest = true;
				}
			}
			if(FacebookManager.Instance.Tablero105){
				if(EstrellasJuego > Star01_05){
					PlayerPrefs.SetInt("Star01_05", EstrellasJuego);
					MostrarNewBest = true;
				}
				if(level0105 == 0){
					PlayerPrefs.SetInt("level0105", 1);
					MostrarNewBest = true;
				}
			}
			if(FacebookManager.Instance.Tablero106){
				if(EstrellasJuego > Star01_06){
					PlayerPrefs.SetInt("Star01_06", EstrellasJuego);
					MostrarNewBest = true;
				}
				if(level0106 == 0){
					PlayerPrefs.SetInt("level0106", 1);
					MostrarNewBest = true;
				}
			}
			if(FacebookManager.Instance.Tablero107){
				if(EstrellasJuego > Star01_07){
					PlayerPrefs.SetInt("Star01_07", EstrellasJuego);
					MostrarNewBest = true;
				}
				if(level0107 == 0){
					PlayerPrefs.SetInt("level0107", 1);
					MostrarNewBest = true;
				}
			}
			if(FacebookManager.Instance.Tablero109){
				if(EstrellasJuego > Star01_09){
					PlayerPrefs.SetInt("Star01_09", EstrellasJuego);
					MostrarNewBest = true;
				}
				if(level0109 == 0){
					PlayerPrefs.SetInt("level0109", 1);
					MostrarNewBest = true;
				}
			}
			if(FacebookManager.Instance.Tablero110){
				if(EstrellasJuego > Star01_10){
					PlayerPrefs.SetInt("Star01_10", EstrellasJuego);
					MostrarNewBest = true;
				}
				if(level0110 == 0){
					PlayerPrefs.SetInt("level0110", 1);
					MostrarNewBest = true;
				}
			}
			//segunda pág
			if(FacebookManager.Instance.Tablero201){
				if(EstrellasJuego > Star02_01){
					PlayerPrefs.SetInt("Star02_01", EstrellasJuego);
					MostrarNewBest = true;
				}
				if(level0201 == 0){
					PlayerPrefs.SetInt("level0201", 1);
					MostrarNewBest = true;
				}
			}
			if(FacebookManager.Instance.Tablero202){
				if(EstrellasJuego > Star02_02){
					PlayerPrefs.SetInt("Star02_02", EstrellasJuego);
					MostrarNewBest = true;
				}
				if(level0202 == 0){
					PlayerPrefs.SetInt("level0202", 1);
					MostrarNewBest = true;
				}
			}
			if(FacebookManager.Instance.Tablero203){
				if(EstrellasJuego > Star02_03){
					PlayerPrefs.SetInt("Star02_03", EstrellasJuego);
					MostrarNewBest = true;
				}
				if(level0203 == 0){
					PlayerPrefs.SetInt("level0203", 1);
					MostrarNewBest = true;
				}
			}
			if(FacebookManager.Instance.Tablero204){
				if(EstrellasJuego > Star02_04){
					PlayerPrefs.SetInt("Star02_04", EstrellasJuego);
					MostrarNewBest = true;
				}
				if(level0204 == 0){
					PlayerPrefs.SetInt("level0204", 1);
					MostrarNewBest = true;
				}
			}
			if(FacebookManager.Instance.Tablero205){
				if(EstrellasJuego > Star02_05){
					PlayerPrefs.SetInt("Star02_05", EstrellasJuego);
					MostrarNewBest = true;
				}
				if(level0205 == 0){
					PlayerPrefs.SetInt("level0205", 1);
					MostrarNewBest = true;
				}
			}
		}
		// Shared end-of-run teardown for both level types: hides the info boxes, slow and shield
		// buttons, drops the shield, stops the run and slow motion, and moves the energy canvas to
		// local y 642.
		for(int i = 0; i < InfoBoxItems.Length;i++){
			InfoBoxItems[i].SetActive(false);
		}
		SlowButton.transform.gameObject.GetComponent<Collider>().enabled = false;
		SlowButton.transform.gameObject.GetComponent<Renderer>().enabled = false;
		ShieldButton.transform.gameObject.GetComponent<Collider>().enabled = false;
		ShieldButton.transform.gameObject.GetComponent<Renderer>().enabled = false;
		EscudoActivo = false;
		FacebookManager.Instance.Inicio = false;
		MusicOver = true;
		Tocando = false;
		BreakSlow();
		EnergyCanvas.transform.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(EnergyCanvas.transform.gameObject.GetComponent<RectTransform>().localPosition.x,642, EnergyCanvas.transform.gameObject.GetComponent<RectTransform>().localPosition.z);
	}

	/// <summary>
	/// Jump and Land are handled identically: during the revive grace window they are ignored.
	/// Otherwise they end the run and start the score display that fits the level type.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		if(other.tag == "Jump"){
			if(!NoGameOverInicio){
				FacebookManager.Instance.GameOver = true;
				StartCoroutine(PlayRedBack());
				if(!EstNivelEndless_01){
					StartCoroutine(MostrarPuntaje());
				}
				if(EstNivelEndless_01){
					StartCoroutine(MostrarPuntajeEndless());
				}
				// Disabling the obstacle's collider keeps the same object from firing a second
				// game over.
				other.transform.gameObject.GetComponent<Collider>().enabled = false;
			}
		}
		if(other.tag == "Land"){
			if(!NoGameOverInicio){
				FacebookManager.Instance.GameOver = true;
				StartCoroutine(PlayRedBack());
				if(!EstNivelEndless_01){
					StartCoroutine(MostrarPuntaje());
				}
				if(EstNivelEndless_01){
					StartCoroutine(MostrarPuntajeEndless());
				}
				other.transform.gameObject.GetComponent<Collider>().enabled = false;
			}
		}
		// The finish only counts on normal levels. Victoria is skipped if VictoriaReportada is
		// set, and the victory music flags are raised only when that music is not already playing.
		// The collider is disabled in every mode.
		if(other.tag == "MetaResult"){
			if(!EstNivelEndless_01){
				if(!VictoriaReportada){
					Victoria();
				}
				if(!MusicaVictoria.transform.gameObject.GetComponent<AudioSource>().isPlaying){
					PlayMusicaVictoria = true;
					PlayCornetasVictoria = true;
					PlayVictorySound = true;
				}
				MostrarResultadoJuego = true;

				ShopButton.SetActive(true);
				RevisarSiHayVid();
				if(FacebookManager.Instance.BlackFog){
					BlackFog.SetActive(false);
				}
				VelNivel = VelDetenido;
				VelNivelLat = VelDetenido;
			}
			other.transform.gameObject.GetComponent<Collider>().enabled = false;
		}
		// Accelerators and the two stop markers are ignored after game over. An accepted
		// accelerator plays its load sound and animation, vibrates when Vibrar equals 1, and hands
		// the speed change to SetAcceleratorSpeed.
		if(other.tag == "Accelerator"){
			if(!FacebookManager.Instance.GameOver){
				PlayAcceleratorLoad();
				other.transform.gameObject.GetComponent<Animation>().Play("Accelerator1");
				other.transform.gameObject.GetComponent<Collider>().enabled = false;
				if(FacebookManager.Instance.Vibrar == 1){
					Handheld.Vibrate();
				}
				StartCoroutine(SetAcceleratorSpeed());
				other.transform.gameObject.GetComponent<Collider>().enabled = false;
			}

		}
		if(other.tag == "StopAccelerator"){
			if(!FacebookManager.Instance.GameOver){
				StartCoroutine(StopAcceleratorSpeed());
				other.transform.gameObject.GetComponent<Collider>().enabled = false;
			}
		}
		if(other.tag == "StopVel"){
			if(!FacebookManager.Instance.GameOver){
				StopVel();
				other.transform.gameObject.GetComponent<Collider>().enabled = false;
			}
		}
	}

	/// <summary>
	/// Works only on the result screen with the roulette closed and no energy sign showing. Any
	/// pending coin tally is committed first; for example, a base of 500 plus 130 to add saves 630
	/// before the video reward.
	/// </summary>
	public void ReproducirVideo(){
		if(!FacebookManager.Instance.ShowingEnergySign){
			if(MostrarResultadoJuego && !RouletteMenu){
				if(SumarMonedas){
					Monedas = MonedasIniciales + MonedasASumar;
					PlayerPrefs.SetInt("Monedas", Monedas);
					CoinsText.fontSize = 19;
					SumarMonedas = false;
				}
				MostrarAlgunVideo();
			}
		}
	}

	/// <summary>
	/// Shows at most one video, in this priority order: Unity Ads triple coins, Unity Ads revive,
	/// then the two alternatives played through FacebookManager.
	/// </summary>
	private void MostrarAlgunVideo(){
		if(FacebookManager.Instance.UA_x3){
			ShowRewardedAd(FacebookManager.Instance.UA_X3Coins);
		}else if(FacebookManager.Instance.UA_rev){
			ShowRewardedAd(FacebookManager.Instance.UA_ReviveVid);
		}else if(FacebookManager.Instance.AC_x3){
			FacebookManager.Instance.PlayAC_X3Coins();
		}else if(FacebookManager.Instance.AC_rev){
			FacebookManager.Instance.PlayAC_ReviveVid();
		}
	}
	
	/// <summary>
	/// When the zone is not ready, nothing is shown and HandleShowResult is never called.
	/// </summary>
	public void ShowRewardedAd(string AdZone){
		if (Advertisement.IsReady(AdZone))
		{
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show(AdZone, options);
		}
	}
	
	/// <summary>
	/// Every outcome clears both Unity Ads request flags. Only a finished ad grants DarRecompensa;
	/// skipped and failed ads call RevisarSiHayVid instead.
	/// </summary>
	void HandleShowResult (UnityEngine.Advertisements.ShowResult result) {
		switch (result)
		{
		case UnityEngine.Advertisements.ShowResult.Finished:
			Debug.Log ("The ad was successfully shown.");
			DarRecompensa();
			FacebookManager.Instance.UA_x3 = false;
			FacebookManager.Instance.UA_rev = false;
			break;
		case UnityEngine.Advertisements.ShowResult.Skipped:
			Debug.Log ("The ad was skipped before reaching the end.");
			FacebookManager.Instance.UA_x3 = false;
			FacebookManager.Instance.UA_rev = false;
			RevisarSiHayVid();
			break;
		case UnityEngine.Advertisements.ShowResult.Failed:
			Debug.LogError ("The ad failed to be shown.");
			FacebookManager.Instance.UA_x3 = false;
			FacebookManager.Instance.UA_rev = false;
			RevisarSiHayVid();
			break;
		}
	}

	/// <summary>
	/// Sets LevelLable by Idioma, 1 for English text and 2 for Spanish, with no change for any
	/// other value. Endless levels get "ADVENTURE" only when no difficulty flag is set; SpaceMode
	/// is not checked here, unlike in SegundoGameOver.
	/// </summary>
	public void SetLable(){
		if(!EstNivelEndless_01){
			if(FacebookManager.Instance.Idioma == 1){
				LevelLable.text = "LEVEL " + LevelString;
			}
			if(FacebookManager.Instance.Idioma == 2){
				LevelLable.text = "NIVEL " + LevelString;
			}
		}else if(!FacebookManager.Instance.EasyMode && !FacebookManager.Instance.NormalMode && !FacebookManager.Instance.HardMode && !FacebookManager.Instance.NinjaMode){
			if(FacebookManager.Instance.Idioma == 1){
				LevelLable.text = "ADVENTURE";
			}
			if(FacebookManager.Instance.Idioma == 2){
				LevelLable.text = "AVENTURA";
			}
		}
	}
}
