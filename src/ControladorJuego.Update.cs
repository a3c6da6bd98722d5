/*
 * Runs every frame of the level scene. It refreshes the item counters, runs the ready countdown
 * that starts a run, turns what lies under the fingers into game events, and then builds the
 * game-over or results screen with its animated coin counters. The first touch's raycast (hit)
 * decides in-run events such as pickups, obstacles and the finger-down rule, while a second loop
 * raycasts every touch (hit1) to work the menu buttons. Flags on the shared manager singleton
 * (Inicio, GameOver, the tutorial flags) gate most branches, and the Yes_No, ShopMenu and
 * RouletteMenu fields act as modal locks. Coins and items are written to PlayerPrefs and read back
 * into Monedas, Keys, Slows, Revives and Shields each frame, so counting animations step
 * PlayerPrefs and see the result one frame later.
 */
using UnityEngine;
using UnityEngine.UI;

using Stores;

public partial class ControladorJuego : MonoBehaviour 
{
	// Update is called once per frame
	void Update() 
	{
		// When the Inicio field is raised, it is handled here once. The shared run-start flag is
		// set, only the upward effect is shown, and the field is cleared so the block does not
		// repeat on the next frame.
		if (Inicio)
		{
			FacebookManager.Instance.Inicio     = true;
			EffectUp.SetActive (true);
			EffectLeft.SetActive (false);
			EffectRight.SetActive (false);
			Inicio = false;
		}

		// The counter texts use the values read from PlayerPrefs near the end of the previous
		// frame's Update, so a change saved during this frame shows one frame later.
		CoinsText.text = Monedas.ToString ();

		// Counts below 10 get a leading zero so the label keeps two digits: 7 becomes "07" and 12
		// stays "12". The same pattern follows for slows, revives and keys.
		if (Shields<10) ShieldsText.text = "0" + Shields.ToString();
		if (Shields>=10) ShieldsText.text = Shields.ToString();

		if (Slows<10) SlowsText.text = "0" + Slows.ToString();
		if (Slows>=10) SlowsText.text = Slows.ToString();

		if (Revives<10) RevivesText.text = "0" + Revives.ToString();
		if (Revives>=10) RevivesText.text = Revives.ToString();

		if (Keys<10) KeysText.text = "0" + Keys.ToString();
		if (Keys>=10) KeysText.text = Keys.ToString();

		// In Unity the Android back key arrives as KeyCode.Escape, so the hardware back button and
		// the on-screen back buttons both go through BackButtonPressed.
		if (Input.GetKeyDown(KeyCode.Escape)) //cuando se presiona el boton atras
		{
			BackButtonPressed();
		}


		// TUTO 0101 ///////////////////////////////////////////////////////////////////////////////////

		if (!FacebookManager.Instance.Tutorial0101) 
		{
			// Outside the first tutorial a run starts with a ready countdown. While no countdown
			// is armed and the run has not begun (NoMoreReady false), the menu button stays
			// visible.
			if (!PreparandoInicio && !NoMoreReady) 
			{
				MenuButtonIni.SetActive (true);
			}

			// PreparandoInicio is raised by pressing the Inicio button. It is cleared when the
			// finger slides onto the background or all fingers lift, so the countdown only
			// advances while the press is held. NoMoreReady makes this a one-time sequence per
			// run.
			if (PreparandoInicio && !NoMoreReady) 
			{
				MenuButtonIni.SetActive(false);

				// The Ready sprites are shown in both languages and the Go sprites hidden. The
				// animation starts once per countdown, because ReadyPlayed stays set until the
				// countdown is cancelled.
				Go_En.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				Go_Es.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				Ready_En.transform.gameObject.GetComponent<Renderer> ().enabled = true;
				Ready_Es.transform.gameObject.GetComponent<Renderer> ().enabled = true;

				if (!ReadyPlayed) 
				{
					ReadySetUp.transform.gameObject.GetComponent<Animation> ().Play ();
					PlayReadySound = true;
					ReadyPlayed = true;
				}
				// timerInicio is reset to 1 below whenever no countdown is armed, so the finger
				// must stay on the button for about one second. At 60 fps it reaches zero after 60
				// frames.
				timerInicio -= Time.deltaTime;
				if (timerInicio <= 0) 
				{
					// Stopping and rewinding the ready animation lets the same clip play again
					// from the start for the Go sprites swapped in next.
					ReadySetUp.transform.gameObject.GetComponent<Animation> ().Stop ();
					ReadySetUp.transform.gameObject.GetComponent<Animation> ().Rewind ();
					Go_En.transform.gameObject.GetComponent<Renderer> ().enabled = true;
					Go_Es.transform.gameObject.GetComponent<Renderer> ().enabled = true;
					Ready_En.transform.gameObject.GetComponent<Renderer> ().enabled = false;
					Ready_Es.transform.gameObject.GetComponent<Renderer> ().enabled = false;
					ReadySetUp.transform.gameObject.GetComponent<Animation> ().Play ();
					PlayGoSound = true;
					// From here the run is live. Inicio and JuegoIniciadoEn are the shared flags
					// that the in-run tag checks below require.
					FacebookManager.Instance.Inicio = true;
					FacebookManager.Instance.JuegoIniciadoEn     = true;

					EffectUp.SetActive(true);
					EffectLeft.SetActive (false);
					EffectRight.SetActive (false);

					// hit still holds the first touch's raycast from the previous frame, because
					// this frame's raycast happens further down. The collider disabled here is
					// whatever that ray last hit.
					hit.transform.gameObject.GetComponent<Collider>().enabled = false;
					
					// Tocando means the finger must stay down. From now on, lifting it, releasing
					// it over the background or moving onto an unlisted tag ends the run unless
					// Inmune is set. NoMoreReady blocks the countdown from running again.
					Tocando = true;
					NoMoreReady = true;

					// Outside the endless level, starting a run raises the shared RestarEnergy20
					// request; the endless level raises no energy request here.
					if (!EstNivelEndless_01) { FacebookManager.Instance.RestarEnergy20 = true; }

					StartCoroutine (QuitarAvisoInicial ());
				}
			}
			// Whenever no countdown is armed, the timer goes back to 1 second and the Ready
			// animation may play again, so a cancelled press restarts the full countdown next
			// time.
			if (!PreparandoInicio) 
			{
				timerInicio = 1;
				ReadyPlayed = false;
			}
		}
		// FIN TUTO 0101 ///////////////////////////////////////////////////////////////////////////////////


		if (Input.touchCount > 0 && !GameLoadingExit && !FacebookManager.Instance.GameLoadingEntrance) 
		{
			// Only the first touch is raycast here, with no distance limit, and its result in hit
			// drives the in-run events. Nothing is handled while GameLoadingExit or the shared
			// GameLoadingEntrance flag is set.
			ray = Camera.main.ScreenPointToRay (Input.GetTouch (0).position);
			if (Physics.Raycast (ray,out hit,Mathf.Infinity))
			{
				// TUTO 0101,0102,0103 ///////////////////////////////////////////////////////////////////////////////////
				
				if (FacebookManager.Instance.Tutorial) 
				{
					// During the tutorial panels, touching the background puts both tutorial
					// buttons back to their normal scale. This cancels the pressed look left when
					// a finger slides off a button.
					if (hit.collider.tag == "fondo") 
					{
						if (Input.GetTouch (0).phase == TouchPhase.Began || Input.GetTouch (0).phase == TouchPhase.Moved) 
						{
							NextButtonTuto.transform.gameObject.transform.localScale = new Vector2 (0.09f, 0.76f);
							OkButtonTuto.transform.gameObject.transform.localScale = new Vector2 (0.07f, 0.6f);
						}
					}
					
					// Buttons here follow a press-and-release pattern. Began or Moved shrinks the
					// button to show it pressed; Ended restores its size and performs the action.
					if (hit.collider.tag == "NextButtonTuto") 
					{
						if (Input.GetTouch (0).phase == TouchPhase.Began || Input.GetTouch (0).phase == TouchPhase.Moved) 
						{
							NextButtonTuto.transform.gameObject.transform.localScale = new Vector2 (0.08f, 0.66f);
						}
					}
					
					// On release over Next, a click is requested, the button is restored and
					// TutoCont advances to its next step.
					if (hit.collider.tag == "NextButtonTuto") 
					{
						if (Input.GetTouch (0).phase == TouchPhase.Ended) 
						{
							SonarClick = true;
							NextButtonTuto.transform.gameObject.transform.localScale = new Vector2 (0.09f, 0.76f);
							TutoCont.Instance.NextButtonPressed ();
						}
					}
					
					if (hit.collider.tag == "OkButtonTuto") 
					{
						if (Input.GetTouch (0).phase == TouchPhase.Began || Input.GetTouch (0).phase == TouchPhase.Moved) 
						{
							OkButtonTuto.transform.gameObject.transform.localScale = new Vector2 (0.06f, 0.5f);
						}
					}
					
					if (hit.collider.tag == "OkButtonTuto") 
					{
						if (Input.GetTouch (0).phase == TouchPhase.Ended) 
						{
							SonarClick = true;
							OkButtonTuto.transform.gameObject.transform.localScale = new Vector2 (0.07f, 0.6f);

							// In the endless level, closing the 0102 or 0103 tutorial panel with
							// OK resumes movement through SeguirVel before the tutorial controller
							// is told.
							if (EstNivelEndless_01)
							{
								if (FacebookManager.Instance.Tutorial0102 || FacebookManager.Instance.Tutorial0103)
								{
									SeguirVel();
								}
							}

							TutoCont.Instance.OkButtonTuto ();
						}
					}
					
					// The tutorial check mark acts on release through CheckButtonPressed and
					// requests a click.
					if (hit.collider.tag == "CheckTuto") 
					{
						if (Input.GetTouch (0).phase == TouchPhase.Ended) 
						{
							SonarClick = true;
							CheckButtonPressed ();
						}
					}
				}
				// FIN TUTO 0101,0102,0103 ///////////////////////////////////////////////////////////////////////////////////

				if (hit.collider.tag == "Inicio") 
				{
					// Starting needs a fresh touch (Began), no game over, no run in progress, no
					// tutorial panel and no Yes/No dialog open.
					if (Input.GetTouch (0).phase == TouchPhase.Began && !FacebookManager.Instance.GameOver    && !FacebookManager.Instance.Inicio && !FacebookManager.Instance.Tutorial && !Yes_No)
					{
						// TUTO 0101 ///////////////////////////////////////////////////////////////////////////////////

						if (!FacebookManager.Instance.Tutorial0101) 
						{
							// Normal path: this only arms the countdown handled at the top of
							// Update, and the run starts when that timer runs out.
							PreparandoInicio = true;
							FirstTuto.Instance.FirstDone();
						}

						if (FacebookManager.Instance.Tutorial0101) 
						{
							// First-tutorial path: the run starts at once with no countdown. It
							// repeats the countdown's start steps except the Ready/Go sprites and
							// Go sound, the energy request and the QuitarAvisoInicial coroutine.
							FirstTuto.Instance.FirstDone();

							MenuButtonIni.SetActive (false);
							FacebookManager.Instance.Inicio     = true;
							FacebookManager.Instance.JuegoIniciadoEn     = true;
							
							EffectUp.SetActive(true);
							EffectLeft.SetActive (false);
							EffectRight.SetActive (false);
							
							hit.transform.gameObject.GetComponent<Collider>().enabled = false;
							
							Tocando = true;
							NoMoreReady = true;
						}

						// FIN TUTO 0101 ///////////////////////////////////////////////////////////////////////////////////

					}
				}

				// Sliding the first finger onto the background before a run starts cancels a
				// pending countdown.
				if (hit.collider.tag == "fondo") 
				{
					if (Input.GetTouch (0).phase == TouchPhase.Moved && !FacebookManager.Instance.GameOver && !FacebookManager.Instance.Inicio && !FacebookManager.Instance.Tutorial && !FacebookManager.Instance.Tutorial0101)
					{
						PreparandoInicio = false;
					}
				}
				
				// Jump and Land bracket a stretch where the finger may leave the screen. Jump
				// clears Tocando so lifting the finger no longer ends the run, and Land sets it
				// again. Each marker's collider is disabled so it fires only once.
				if (hit.collider.tag == "Jump" && !FacebookManager.Instance.GameOver && FacebookManager.Instance.Inicio) 
				{
					Tocando = false;
					hit.transform.gameObject.GetComponent<Collider>().enabled = false;

					// TUTO 0101 ///////////////////////////////////////////////////////////////////////////////////

					if (!FacebookManager.Instance.Tutorial0102) 
					{

						// The jump sound is not requested while the 0102 tutorial flag is set.
						PlayJumpSound = true;

					}
					// FIN  TUTO 0101 ///////////////////////////////////////////////////////////////////////////////////

				}
				
				if (hit.collider.tag == "Land" && !FacebookManager.Instance.GameOver && FacebookManager.Instance.Inicio)
				{
					Tocando = true;
					hit.transform.gameObject.GetComponent<Collider>().enabled = false;
					PlayLandSound = true;
				}
				
				// Obstacle hits split on protection. With nothing active the run ends; with the
				// multiplier active and no shield, the multiplier is lost instead; with the shield
				// active, the shield is spent. Inmune skips the first two cases. The multiplier is
				// cleared only in the second block, after the first block has been tested, so the
				// first block does not also fire in the same frame.
				if (hit.collider.tag == "Obstaculo" && !MultiplicadorActivo && !FacebookManager.Instance.GameOver && !EscudoActivo && !Inmune && FacebookManager.Instance.Inicio) 
				{
					FacebookManager.Instance.GameOver = true;
					
					StartCoroutine(PlayRedBack()); 

					// GuardarPosicionDedo is called on the game overs caused by where the finger
					// is: obstacle, release over the background, and unlisted tag. The
					// finger-lifted case further down does not call it.
					GuardarPosicionDedo();

					// TUTO 0101 ///////////////////////////////////////////////////////////////////////////////////
					
					if (!FacebookManager.Instance.Tutorial0101) 
					{
						// Normal runs show the score screen through MostrarPuntaje for levels or
						// MostrarPuntajeEndless for the endless level. In the first tutorial the
						// restart sign is shown instead.
						if (!EstNivelEndless_01) 
						{
							StartCoroutine(MostrarPuntaje());
						} 
						if (EstNivelEndless_01) 
						{
							StartCoroutine(MostrarPuntajeEndless());
						}
					}
					
					if (FacebookManager.Instance.Tutorial0101) 
					{
						FirstTuto.Instance.ShowRestartSign();
					}
					// FIN TUTO 0101 ///////////////////////////////////////////////////////////////////////////////////
					
					PlayCrashSound = true;
					FirstTuto.Instance.AvisoObstacle();
				}
				
				if (hit.collider.tag == "Obstaculo" && MultiplicadorActivo && !FacebookManager.Instance.GameOver && !EscudoActivo && !Inmune && FacebookManager.Instance.Inicio)
				{ 
					// IniTime is set 10 past the shared TimerEndeless value, the same value used
					// when a run ends below. The multiplier is then reset and the local multiplier
					// returned to 1.
					MultiplierManager.Instance.IniTime = FacebookManager.Instance.TimerEndeless + 10;

					StartCoroutine(InmuneCOR()); //si choca un obstaculo con el multiplicador activo, lo pierde y queda inmune un tiempo
					MultiplierManager.Instance.ResetMultiplier();
					
					PlayBonusLostSound = true;
					MultiplierManager.Instance.BonusLostShow();
					
					MultiplicadorActivo = false;
					Multiplicador = 1;
				}
				
				// With the shield up, the obstacle check does not test Inmune or Inicio. It
				// requests the shield-crash sound and starts the DesactivarEscudo and InmuneCOR
				// coroutines.
				if (hit.collider.tag == "Obstaculo" && !FacebookManager.Instance.GameOver && EscudoActivo) 
				{
					PlayCrashShieldSound = true;
					StartCoroutine(DesactivarEscudo());
					StartCoroutine(InmuneCOR());
				}
				
				// An energy pickup only counts while the shared SumarEnergy request is not already
				// pending, so a second energy object adds nothing until that request is cleared.
				// If the level is stopped (both speeds at VelDetenido), picking it up resumes
				// movement.
				if (hit.collider.tag == "Energy" && !FacebookManager.Instance.GameOver && !FacebookManager.Instance.SumarEnergy)  //si choca con el objeto que añade la energia...
				{ 
					PlayEnergySound = true;
					FacebookManager.Instance.SumarEnergy = true;
					hit.transform.gameObject.GetComponent<Collider>().enabled = false;
					
					StartCoroutine(EnergyAnim.Instance.QuitarRayos());

					if (VelNivel == VelDetenido && VelNivelLat == VelDetenido) 
					{
						SeguirVel();
					}
				}
				
				// Accelerator and StopAccelerator pads each fire once, because their collider is
				// disabled on contact; the speed change itself runs in a coroutine. Vibration only
				// happens when the shared Vibrar setting equals 1.
				if (hit.collider.tag == "Accelerator" && !FacebookManager.Instance.GameOver)
				{
					PlayAcceleratorLoad ();
					hit.transform.gameObject.GetComponent<Animation> ().Play ("Accelerator1");
					hit.transform.gameObject.GetComponent<Collider>().enabled = false;

					if (FacebookManager.Instance.Vibrar == 1)
					{
						Handheld.Vibrate();
					}
					
					StartCoroutine(SetAcceleratorSpeed());
				}
				
				if (hit.collider.tag == "StopAccelerator" && !FacebookManager.Instance.GameOver)
				{
					hit.transform.gameObject.GetComponent<Collider>().enabled = false;
					
					StartCoroutine(StopAcceleratorSpeed());
				}
				
				// Pickups raise one-frame flags (GetStar, GetTreasure, GetTreasurex1). These are
				// turned into counts near the end of Update, after the menu logic.
				if (hit.collider.tag == "Estrella" && !FacebookManager.Instance.GameOver && FacebookManager.Instance.Inicio) 
				{
					hit.transform.gameObject.GetComponent<Animation> ().Play ();
					hit.transform.gameObject.GetComponent<Collider>().enabled = false;
					GetStar = true;
					PlayStarSound = true;
				}
				
				if (hit.collider.tag == "Treasure" && !FacebookManager.Instance.GameOver && FacebookManager.Instance.Inicio)
				{
					hit.transform.gameObject.GetComponent<Animation> ().Play ();
					hit.transform.gameObject.GetComponent<Collider>().enabled = false;
					GetTreasure = true;
					
					// The pickup sound depends on the mode: endless uses the point sound and
					// levels use the treasure sound.
					if (FacebookManager.Instance.EsEndLess)
					{
						PlayGetPoint1Sound = true;
					}
					if (!FacebookManager.Instance.EsEndLess)
					{
						PlayTreasureSound = true;
					}
				}
				
				if (hit.collider.tag == "Coin" && !FacebookManager.Instance.GameOver && FacebookManager.Instance.Inicio) 
				{
					hit.transform.gameObject.GetComponent<Animation> ().Play ();
					hit.transform.gameObject.GetComponent<Collider>().enabled = false;
					
					GetTreasurex1 = true;
					
					// The point sound is used only in plain endless mode; the race and space modes
					// and non-endless levels use the treasure sound. The two conditions are exact
					// opposites, so exactly one of the two sounds is requested.
					if (FacebookManager.Instance.EsEndLess && !FacebookManager.Instance.SpaceMode && !FacebookManager.Instance.EasyMode && !FacebookManager.Instance.NormalMode && !FacebookManager.Instance.HardMode && !FacebookManager.Instance.NinjaMode)
					{
						PlayGetPointSound = true;
					}
					
					if (!FacebookManager.Instance.EsEndLess || FacebookManager.Instance.SpaceMode || FacebookManager.Instance.EasyMode || FacebookManager.Instance.NormalMode || FacebookManager.Instance.HardMode ||  FacebookManager.Instance.NinjaMode)
					{
						PlayTreasureSound = true;
					}
				}
				
				// Gem and item pickups add straight to PlayerPrefs. The item fields are refreshed
				// from PlayerPrefs later in this frame, while gems are read from PlayerPrefs
				// directly where they are spent, as in the roulette GoPaid check.
				if (hit.collider.tag == "GetGem" && !FacebookManager.Instance.GameOver && FacebookManager.Instance.Inicio)
				{
					hit.transform.gameObject.GetComponent<Animation> ().Play ();
					hit.transform.gameObject.GetComponent<Collider>().enabled = false;
					int b = PlayerPrefs.GetInt ("Gemas");
					PlayerPrefs.SetInt ("Gemas", b + 1);
					PlayGetGemSound = true;
				}
				
				if (hit.collider.tag == "GetSlow" && !FacebookManager.Instance.GameOver && FacebookManager.Instance.Inicio)
				{
					hit.transform.gameObject.GetComponent<Animation> ().Play ();
					hit.transform.gameObject.GetComponent<Collider>().enabled = false;
					int b = PlayerPrefs.GetInt ("Slows");
					PlayerPrefs.SetInt ("Slows", b + 1);
					PlayGetItemSound = true;
				}
				
				if (hit.collider.tag == "GetShield" && !FacebookManager.Instance.GameOver && FacebookManager.Instance.Inicio)
				{
					hit.transform.gameObject.GetComponent<Animation> ().Play ();
					hit.transform.gameObject.GetComponent<Collider>().enabled = false;
					int b = PlayerPrefs.GetInt ("Shields");
					PlayerPrefs.SetInt ("Shields", b + 1);
					PlayGetItemSound = true;
				}
				
				if (hit.collider.tag == "GetRevive" && !FacebookManager.Instance.GameOver && FacebookManager.Instance.Inicio)
				{
					hit.transform.gameObject.GetComponent<Animation> ().Play ();
					hit.transform.gameObject.GetComponent<Collider>().enabled = false;
					int b = PlayerPrefs.GetInt ("Revives");
					PlayerPrefs.SetInt ("Revives", b + 1);
					PlayGetItemSound = true;
				}
				
				// Releasing the first finger over the background ends the run, unless the finger
				// is not required (Tocando false) or Inmune is set.
				if (hit.collider.tag == "fondo") 
				{
					if (Input.GetTouch (0).phase == TouchPhase.Ended && Tocando && !FacebookManager.Instance.GameOver && !Inmune) 
					{
						FacebookManager.Instance.GameOver = true;
						StartCoroutine(PlayRedBack());
						
						GuardarPosicionDedo();
						PlayCrashSound = true;
						
						if (!FacebookManager.Instance.Tutorial0101) 
						{
							if (!EstNivelEndless_01) 
							{
								StartCoroutine(MostrarPuntaje());
							} 
							if (EstNivelEndless_01) 
							{ 
								StartCoroutine(MostrarPuntajeEndless());
							}
						}
						
						if (FacebookManager.Instance.Tutorial0101) 
						{
							FirstTuto.Instance.ShowRestartSign();
						}
						FirstTuto.Instance.AvisoFingerOff();
					}
				}
				
				// Any other tagged collider is treated as a wall. If the first touch is over a tag
				// not in this list while the finger is required, the run ends. A tag added for a
				// new kind of object must be listed here, or touching it ends the run; untagged
				// colliders and an empty tag are ignored.
				if (hit.collider.tag != "Untagged" && hit.collider.tag != "" && hit.collider.tag != "GetGem" && hit.collider.tag != "GetSlow" && hit.collider.tag != "GetShield" && hit.collider.tag != "GetRevive" &&  hit.collider.tag != "StopVel" && hit.collider.tag != "Energy" && hit.collider.tag != "Coin" && hit.collider.tag != "GenerarUp" && hit.collider.tag != "GenerarSide" && hit.collider.tag != "Pinzas" && hit.collider.tag != "TurnLeft" && hit.collider.tag != "TurnRight" && hit.collider.tag != "TurnUp" && hit.collider.tag != "TurnDown" && hit.collider.tag != "StopAccelerator" && hit.collider.tag != "Accelerator" && hit.collider.tag != "StopVel3sec" && hit.collider.tag != "Treasure"  && hit.collider.tag != "Estrella" && hit.collider.tag != "Obstaculo" && hit.collider.tag != "fondo" && hit.collider.tag != "Inicio" && hit.collider.tag != "Land" && hit.collider.tag != "Jump" && hit.collider.tag != "Ralentizar" && hit.collider.tag != "Escudo" && hit.collider.tag != "Meta" && hit.collider.tag != "MetaResult" && Tocando && !FacebookManager.Instance.GameOver && !Inmune) 
				{
					FacebookManager.Instance.GameOver = true;
					
					StartCoroutine(PlayRedBack());
					GuardarPosicionDedo();
					PlayCrashSound = true;
					
					// TUTO 0101 ///////////////////////////////////////////////////////////////////////////////////
					
					if (!FacebookManager.Instance.Tutorial0101) 
					{
						if (!EstNivelEndless_01) 
						{
							StartCoroutine(MostrarPuntaje());
						} 
						if (EstNivelEndless_01) 
						{
							StartCoroutine(MostrarPuntajeEndless());
						}
					}
					
					if (FacebookManager.Instance.Tutorial0101) 
					{
						FirstTuto.Instance.ShowRestartSign();
					}
					// FIN TUTO 0101 ///////////////////////////////////////////////////////////////////////////////////
					FirstTuto.Instance.AvisoFingerOff();
				}
				
				// Reaching the goal disables its collider so Victoria runs once. VictoriaReportada
				// is then raised and the victory music and sounds are requested.
				if (hit.collider.tag == "Meta" && !FacebookManager.Instance.GameOver) 
				{
					hit.transform.gameObject.GetComponent<Collider>().enabled = false;
					Victoria();
					VictoriaReportada = true;
					PlayMusicaVictoria = true;
					PlayCornetasVictoria = true;
					PlayVictorySound = true;
				}
				
				// While a run is live and no result is shown, ShieldButton's collider is disabled
				// on frames where the first touch is on a collider tagged Escudo, and enabled on
				// frames where it is on anything else. The same applies to SlowButton and the
				// Ralentizar tag.
				if (!FacebookManager.Instance.GameOver && FacebookManager.Instance.Inicio && !MostrarResultadoJuego) 
				{
					if (hit.collider.tag == "Escudo")
					{
						ShieldButton.transform.gameObject.GetComponent<Collider>().enabled = false;
					}
					
					if (hit.collider.tag == "Ralentizar")
					{
						SlowButton.transform.gameObject.GetComponent<Collider>().enabled = false;
					}

					if (hit.collider.tag != "Escudo")
					{
						ShieldButton.transform.gameObject.GetComponent<Collider>().enabled = true;
					}
					
					if (hit.collider.tag != "Ralentizar")
					{
						SlowButton.transform.gameObject.GetComponent<Collider>().enabled = true;
					}
				}
				
				// The pack back button is handled for the first touch only when the shop is open
				// and its Yes/No dialog is not.
				if (ShopMenu && !ShopYesNoMenu && hit.collider.tag == "BackButton_Pack")
				{
					if (Input.GetTouch (0).phase == TouchPhase.Ended)
					{
						BackButtonPressed();
					}
				}
			}


			// Menu buttons are tested once per touch, using separate ray1/hit1 variables, so any
			// finger can press them.
			foreach(Touch touch1 in Input.touches) 
			{
				ray1 = Camera.main.ScreenPointToRay (touch1.position);
				if (Physics.Raycast (ray1,out hit1,Mathf.Infinity))
				{

					//////////////					FONDO (PARA QUITAR BOTONES OPCIONALES)		   /////////////////////////////////////////////////////////

					if (!FacebookManager.Instance.ShowingEnergySign && !RouletteMenu && !Yes_No) 
					{
						// Touching the game-over background or the play background resets the
						// pressed buttons to normal scale. It also drops the roulette selection,
						// and the revive selection once the first game over is done, so sliding
						// off a button cancels it.
						if (hit1.collider.tag == "FondoGameOver" || hit1.collider.tag == "fondo") 
						{
							if (touch1.phase == TouchPhase.Began || touch1.phase == TouchPhase.Moved) 
							{
								Revive.transform.gameObject.transform.localScale = new Vector2(0.104f, 0.86f);
								if (FacebookManager.Instance.FirstGameOverDone == 1) 
								{
									ReviveSelect = false;
								}
									
								ReStart.transform.gameObject.transform.localScale = new Vector2 (1.219f, 1.219f);
								Salir.transform.gameObject.transform.localScale = new Vector2 (1.219f, 1.219f);
								if (!MostrarResultadoJuego) 
								{
									ShopButton1.transform.gameObject.transform.localScale = new Vector3 (0.38f, 0.38f, 0.38f);
								}
								RouletteSelect = false;
							}
						}
					}
					if (!FacebookManager.Instance.ShowingEnergySign && !RouletteMenu && !Yes_No) 
					{
						if (hit1.collider.tag == "fondo") 
						{
							if (touch1.phase == TouchPhase.Began || touch1.phase == TouchPhase.Moved) 
							{

								// The victory buttons are reset on the background while the run is
								// not over, or after a game over in the endless level. Level game
								// overs use ReStart and Salir instead.
								if ((FacebookManager.Instance.GameOver && EstNivelEndless_01) || !FacebookManager.Instance.GameOver) 
								{

									VictoryMenuButton.transform.gameObject.transform.localScale = new Vector2 (NoSeleccionado, NoSeleccionado);
									VictoryReStartButton.transform.gameObject.transform.localScale = new Vector2 (NoSeleccionado, NoSeleccionado);
									VictoryNextButton.transform.gameObject.transform.localScale = new Vector2 (NoSeleccionado, NoSeleccionado);
									VictoryShareButton.transform.gameObject.transform.localScale = new Vector2 (NoSeleccionado, NoSeleccionado);
									
									if (MostrarResultadoJuego) 
									{
										ShopButton.transform.gameObject.transform.localScale = new Vector3 (0.35f, 0.35f, 0.35f);
									}
									
									if (!NoMoreReady) 
									{
										MenuButtonIni.transform.gameObject.transform.localScale = new Vector2 (0.127f, 1.08f);
									}
									
									// Touching the background while coins are still counting up
									// finishes the count at once: Monedas jumps to
									// MonedasIniciales + MonedasASumar and is saved. Most buttons
									// below repeat this same skip.
									if (SumarMonedas) 
									{
										Monedas = MonedasIniciales + MonedasASumar;
										PlayerPrefs.SetInt ("Monedas", Monedas);
										CoinsText.fontSize = 19;
										SumarMonedas = false;
									}
								}
							}
						}
					}

					//////////////					FIN FONDO   		   /////////////////////////////////////////////////////////

					//////////////					OKBUTTON (SONIDO)		   /////////////////////////////////////////////////////////
					
					if (!ShopMenu && !RouletteMenu) 
					{
						// OK closes the "need 1 revive" notice in both languages and clears the
						// Yes_No lock. It is ignored while the shop or roulette is open.
						if (hit1.collider.tag == "OkButton") 
						{
							if (touch1.phase == TouchPhase.Ended)
							{
								if (SonidoActivado == 1) 
								{
									SonarClick = true;
								}
								Yes_No = false;
								YouNeed1Revive.transform.gameObject.GetComponent<Renderer>().enabled = false;
								OkButton.transform.gameObject.GetComponent<Renderer>().enabled = false;
								OkButton.transform.gameObject.GetComponent<Collider>().enabled = false;
								GetReviveButton.transform.gameObject.GetComponent<Renderer>().enabled = false;
								GetReviveButton.transform.gameObject.GetComponent<Collider>().enabled = false;
								YouNeed1Revive_ES.transform.gameObject.GetComponent<Renderer>().enabled = false;
								GetReviveButton_ES.transform.gameObject.GetComponent<Renderer>().enabled = false;
							}
						}
					}
					////////////
					
					//////////////					SHOPBUTTON (TIENDA + TUTO 0103 SETEAR COMO YA EN LA TIENDA)		   /////////////////////////////////////////////////////////


					if (!FacebookManager.Instance.ShowingFirstRouletteTuto && !Yes_No && !FacebookManager.Instance.ShowingEnergySign && !RouletteMenu && !DarPremio && !RevisarAnimPremio && !GirarRoulette && !ShopMenu) 
					{	
						// The shop button is blocked by every modal state: roulette tutorial,
						// Yes/No dialog, energy sign, roulette menu with its prize and spin
						// phases, and the shop itself. Two buttons share the tag: ShopButton1 is
						// scaled when no result is shown, and ShopButton while
						// MostrarResultadoJuego is set.
						if (hit1.collider.tag == "ShopButton") 
						{
							if (Input.GetTouch (0).phase == TouchPhase.Began || Input.GetTouch (0).phase == TouchPhase.Moved) 
							{
								if (!MostrarResultadoJuego) 
								{
									ShopButton1.transform.gameObject.transform.localScale = new Vector3(0.35f,0.35f,0.35f);
								}
								
								SalirSelected = false;
								
								if (MostrarResultadoJuego) 
								{
									ShopButton.transform.gameObject.transform.localScale = new Vector3(0.3f,0.3f,0.3f);
								}
							}
						}
					}
					
					if (!FacebookManager.Instance.ShowingFirstRouletteTuto && !Yes_No && !FacebookManager.Instance.ShowingEnergySign && !RouletteMenu && !DarPremio && !RevisarAnimPremio && !GirarRoulette && !ShopMenu) 
					{
						if (hit1.collider.tag == "ShopButton") 
						{
							if (Input.GetTouch (0).phase == TouchPhase.Ended) 
							{
								SonarClick = true;
								if (!MostrarResultadoJuego) 
								{
									ShopButton1.transform.gameObject.transform.localScale = new Vector3(0.38f,0.38f,0.38f);
								}
								
								SalirSelected = false;
								
								if (MostrarResultadoJuego) 
								{
									ShopButton.transform.gameObject.transform.localScale = new Vector3(0.35f,0.35f,0.35f);
								}

								// The camera position is stored before the shop opens. While
								// ShopMenu is set, the block for runs that are not live moves the
								// camera to x = -45 every frame and hides the canvases.
								PosicionCamaraX = Camara.transform.gameObject.transform.position.x;
								PosicionCamaraY = Camara.transform.gameObject.transform.position.y;
								
								ShopMenu = true;
								PanelItems.SetActive (true);
								PanelCoins.SetActive (true);
								PanelSkins.SetActive (true);
								PanelShop.SetActive (true);
							}
						}
					}
					////////////


					//////////////					GETREVIVE (TIENDA)		   /////////////////////////////////////////////////////////


					if (!RouletteMenu) 
					{
						// The shop can also be opened from the "need 1 revive" notice. The notice
						// is hidden in both languages, and the Yes_No lock and revive selection
						// are cleared first.
						if (hit1.collider.tag == "GetReviveButton") 
						{
							if (touch1.phase == TouchPhase.Ended)
							{
								if (SonidoActivado == 1) 
								{
									SonarClick = true;
								}
								Yes_No = false;
								ReviveSelect = false;
								
								YouNeed1Revive.transform.gameObject.GetComponent<Renderer>().enabled = false;
								YouNeed1Revive_ES.transform.gameObject.GetComponent<Renderer>().enabled = false;
								GetReviveButton_ES.transform.gameObject.GetComponent<Renderer>().enabled = false;
								OkButton.transform.gameObject.GetComponent<Renderer>().enabled = false;
								OkButton.transform.gameObject.GetComponent<Collider>().enabled = false;
								GetReviveButton.transform.gameObject.GetComponent<Renderer>().enabled = false;
								GetReviveButton.transform.gameObject.GetComponent<Collider>().enabled = false;
								
								PosicionCamaraX = Camara.transform.gameObject.transform.position.x;
								PosicionCamaraY = Camara.transform.gameObject.transform.position.y;
								
								ShopMenu = true;
								PanelItems.SetActive (true);
								PanelCoins.SetActive (true);
								PanelSkins.SetActive (true);
								PanelShop.SetActive (true);
							}
						}
					}


					//////////////					FIN GETREVIVE (TIENDA)		   /////////////////////////////////////////////////////////

					//////////////					REVIVE 		   /////////////////////////////////////////////////////////

					if (!RouletteMenu && !Yes_No) 
					{
						if (hit1.collider.tag == "Revive") 
						{
							// Revive acts only on a release that follows a press begun on it
							// (ReviveSelect). The press is ignored while FirstClick is set.
							if (!FirstClick) 
							{
								if (touch1.phase == TouchPhase.Began) 
								{
									Revive.transform.gameObject.transform.localScale = new Vector2(0.09f, 0.75f);
									ReviveSelect = true;
								}
							}
						}
						
						
						if (!RouletteMenu && !Yes_No) 
						{ 
							if (ReviveSelect && hit1.collider.tag == "Revive") 
							{ 
								if (Input.GetTouch (0).phase == TouchPhase.Ended) 
								{
									Revive.transform.gameObject.transform.localScale = new Vector2(0.104f, 0.86f);
									Yes_No = true;

									// With at least one revive, the confirmation dialog opens.
									// With none, the refusal sound plays and the notice appears
									// with its OK and Get Revive buttons. Either way Yes_No is
									// set, which blocks most other buttons until the dialog is
									// closed. Idi 1 selects the English texts and Idi 2 the
									// Spanish ones.
									if (Revives >= 1) 
									{
										SonarClick = true;
										AvisoYesNo.SetActive (true);
										if (Idi == 1) { TextoAviso.text = "Use 1 Revive?"; }
										if (Idi == 2) { TextoAviso.text = "¿Usar 1 Revivir?"; }
									}
									if (Revives < 1) 
									{
										SonarNo_no = true;
										OkButton.transform.gameObject.GetComponent<Renderer>().enabled = true;
										OkButton.transform.gameObject.GetComponent<Collider>().enabled = true;
										GetReviveButton.transform.gameObject.GetComponent<Collider>().enabled = true;
										
										if (Idi == 1) 
										{
											YouNeed1Revive.transform.gameObject.GetComponent<Renderer>().enabled = true;
											GetReviveButton.transform.gameObject.GetComponent<Renderer>().enabled = true;
										}
										if (Idi == 2) 
										{
											YouNeed1Revive_ES.transform.gameObject.GetComponent<Renderer>().enabled = true;
											GetReviveButton_ES.transform.gameObject.GetComponent<Renderer>().enabled = true;
										}
										
									}
								}
							}

						}
						
					} 
					//////////////					FIN REVIVE 		   /////////////////////////////////////////////////////////


					//////////////					RESTART 		   /////////////////////////////////////////////////////////

					if (!FacebookManager.Instance.ShowingFirstRouletteTuto && !LoadingSceneManager.Instance.LoadingScene && !RouletteMenu && !Yes_No  && !FacebookManager.Instance.ShowingEnergySign) 
					{
						// On a press of ReStart, a level game over shrinks the ReStart button.
						// When the victory buttons are in use (run not over, or endless level) and
						// the run has started, VictoryReStartButton is shown selected instead.
						if (hit1.collider.tag == "ReStart") 
						{
							if (touch1.phase == TouchPhase.Began || touch1.phase == TouchPhase.Moved) 
							{
								if (FacebookManager.Instance.GameOver && !EstNivelEndless_01) 
								{
									ReStart.transform.gameObject.transform.localScale = new Vector2(1.1f,1.1f);
								}
								SalirSelected = false;
								
								if (!FacebookManager.Instance.GameOver || EstNivelEndless_01) 
								{
									if (NoMoreReady) 
									{
										VictoryReStartButton.transform.gameObject.transform.localScale = new Vector2 (seleccionado, seleccionado);
									}
								}
								
								if (SumarMonedas) 
								{
									Monedas = MonedasIniciales + MonedasASumar;
									PlayerPrefs.SetInt ("Monedas", Monedas);
									CoinsText.fontSize = 19;
									SumarMonedas = false;
								}
							}
						}
					}
					
					if (!FacebookManager.Instance.ShowingFirstRouletteTuto && !LoadingSceneManager.Instance.LoadingScene && !RouletteMenu && !Yes_No  && !FacebookManager.Instance.ShowingEnergySign) 
					{
						if (hit1.collider.tag == "ReStart") 
						{
							if (Input.GetTouch (0).phase == TouchPhase.Ended) 
							{

								if (FacebookManager.Instance.GameOver && !EstNivelEndless_01) 
								{
									ReStart.transform.gameObject.transform.localScale = new Vector2(1.219f,1.219f);
								}

								SalirSelected = false;
								
								if (!FacebookManager.Instance.GameOver || EstNivelEndless_01) 
								{
									if (NoMoreReady) 
									{
										VictoryReStartButton.transform.gameObject.transform.localScale = new Vector2 (NoSeleccionado, NoSeleccionado);
									}
								}
								
								if (SonidoActivado == 1) 
								{
									SonarClick = true;
								}
								
								// Restarting needs energy: at least 10 in the endless level and 5
								// elsewhere. For example, 7 energy is enough for a level, but in
								// endless the lack-of-energy sign is shown instead with the
								// matching text.
								if ((EstNivelEndless_01 && FacebookManager.Instance.Energy >= 10) || (!EstNivelEndless_01 && FacebookManager.Instance.Energy >= 5)) 
								{
									
									// The skip-count block always leaves SumarMonedas false, so
									// the confirmation below always follows in the same tap.
									// YesReStartSelect records which action the dialog was opened
									// for.
									if (SumarMonedas) 
									{
										Monedas = MonedasIniciales + MonedasASumar;
										PlayerPrefs.SetInt ("Monedas", Monedas);
										CoinsText.fontSize = 19;
										SumarMonedas = false;
									}
									
									if (!SumarMonedas) 
									{   
										AvisoYesNo.SetActive (true);
										if (Idi == 1) { TextoAviso.text = "Do you want to restart?"; }
										if (Idi == 2) { TextoAviso.text = "¿Quieres reiniciar?"; }

										YesReStartSelect = true;
										
										Yes_No = true;
									}
								}
								
								if (EstNivelEndless_01 && FacebookManager.Instance.Energy < 10) 
								{ 
									FacebookManager.Instance.ShowEnergySign = true;
									FacebookManager.Instance.ShowingEnergySign = true;
									
									if (Idi == 1) { FacebookManager.Instance.TextLackEnergy = "You need at least 10 points of Energy to be able to play."; }
									if (Idi == 2) { FacebookManager.Instance.TextLackEnergy = "Necesitas al menos 10 puntos de energia para poder jugar."; }
								}
								
								if (!EstNivelEndless_01 && FacebookManager.Instance.Energy < 5) 
								{ 
									FacebookManager.Instance.ShowEnergySign = true;
									FacebookManager.Instance.ShowingEnergySign = true;
									
									if (Idi == 1) { FacebookManager.Instance.TextLackEnergy = "You need at least 5 points of Energy to be able to play."; }
									if (Idi == 2) { FacebookManager.Instance.TextLackEnergy = "Necesitas al menos 5 puntos de energia para poder jugar."; }
								}
							}
						}
					}
					//////////////					FIN RESTART 		   /////////////////////////////////////////////////////////


					//////////////					NEXTBUTTON 		   /////////////////////////////////////////////////////////


					if (!FacebookManager.Instance.ShowingFirstRouletteTuto && !LoadingSceneManager.Instance.LoadingScene && !RouletteMenu && !Yes_No && !FacebookManager.Instance.ShowingEnergySign) 
					{
						// Next uses a press-and-release pair: NextButtonSelect is set on Began and
						// required on release.
						if (hit1.collider.tag == "NextButton") 
						{
							if (touch1.phase == TouchPhase.Began) 
							{
								VictoryNextButton.transform.gameObject.transform.localScale = new Vector2(seleccionado, seleccionado);
								
								NextButtonSelect = true;
								SalirSelected = false;
								
								if (SumarMonedas) 
								{
									Monedas = MonedasIniciales + MonedasASumar;
									PlayerPrefs.SetInt ("Monedas", Monedas);
									CoinsText.fontSize = 19;
									SumarMonedas = false;
								}
							}
						}
					}
					
					if (!FacebookManager.Instance.ShowingFirstRouletteTuto && !LoadingSceneManager.Instance.LoadingScene && !RouletteMenu && !Yes_No && !FacebookManager.Instance.ShowingEnergySign) 
					{
						if (hit1.collider.tag == "NextButton") 
						{
							if (NextButtonSelect) 
							{
								if (Input.GetTouch (0).phase == TouchPhase.Ended) 
								{
									VictoryNextButton.transform.gameObject.transform.localScale = new Vector2(1,1);
									
									SalirSelected = false;
									
									if (SonidoActivado == 1) 
									{
										SonarClick = true;
									}
									
									// Next uses the same energy rule as Restart: 10 for the
									// endless level and 5 otherwise.
									if ((EstNivelEndless_01 && FacebookManager.Instance.Energy >= 10) || (!EstNivelEndless_01 && FacebookManager.Instance.Energy >= 5)) 
									{
										
										if (SumarMonedas) 
										{
											Monedas = MonedasIniciales + MonedasASumar;
											PlayerPrefs.SetInt ("Monedas", Monedas);
											CoinsText.fontSize = 19;
											SumarMonedas = false;
										}
										
										if (!SumarMonedas) 
										{
											// TUTO 0101 ///////////////////////////////////////////////////////////////////////////////////
											
											if (FacebookManager.Instance.Tablero101 && Bloqueo01_12 == 0 || FacebookManager.Instance.Tablero102 && Bloqueo01_04 == 0 || FacebookManager.Instance.Tablero104 && Bloqueo01_06 == 0 || FacebookManager.Instance.Tablero106 && Bloqueo01_07 == 0 || FacebookManager.Instance.Tablero107 && Bloqueo01_03 == 0 || FacebookManager.Instance.Tablero103 && Bloqueo01_05 == 0 || FacebookManager.Instance.Tablero105 && Bloqueo01_09 == 0 || FacebookManager.Instance.Tablero109 && Bloqueo01_10 == 0 || FacebookManager.Instance.Tablero110 && Bloqueo02_11 == 0 || FacebookManager.Instance.Tablero201 && Bloqueo02_12 == 0 || FacebookManager.Instance.Tablero202 && Bloqueo02_03 == 0 || FacebookManager.Instance.Tablero203 && Bloqueo02_04 == 0 || FacebookManager.Instance.Tablero204 && Bloqueo02_05 == 0) 
											{
												// In the condition above, && binds tighter than ||,
												// so each term pairs the board just played with one
												// Bloqueo value. The load proceeds when any pair has
												// its board flag set and its Bloqueo value equal to
												// 0; otherwise the refusal sound plays and the
												// selection is dropped. GameLoadingExit also stops
												// all touch handling at the top of Update on later
												// frames.
												LoadingExitFinished();///////////
												GameLoadingExit = true;
											} else {
												SonarNo_no = true;
												NextButtonSelect = false;
											}
											
											// TUTO 0101 ///////////////////////////////////////////////////////////////////////////////////
										}
									}
									
									if (EstNivelEndless_01 && FacebookManager.Instance.Energy < 10) 
									{ 
										FacebookManager.Instance.ShowEnergySign = true;
										FacebookManager.Instance.ShowingEnergySign = true;
										
										if (Idi == 1) { FacebookManager.Instance.TextLackEnergy = "You need at least 10 points of Energy to be able to play."; }
										if (Idi == 2) { FacebookManager.Instance.TextLackEnergy = "Necesitas al menos 10 puntos de energia para poder jugar."; }
									}
									
									if (!EstNivelEndless_01 && FacebookManager.Instance.Energy < 5) 
									{ 
										FacebookManager.Instance.ShowEnergySign = true;
										FacebookManager.Instance.ShowingEnergySign = true;
										
										if (Idi == 1) { FacebookManager.Instance.TextLackEnergy = "You need at least 5 points of Energy to be able to play."; }
										if (Idi == 2) { FacebookManager.Instance.TextLackEnergy = "Necesitas al menos 5 puntos de energia para poder jugar."; }
									}
								}
							}
						}
					}			
					//////////////					FIN NEXTBUTTON 		   /////////////////////////////////////////////////////////

					//////////////					SHAREBUTTON 		   /////////////////////////////////////////////////////////


					if (!FacebookManager.Instance.ShowingEnergySign && !RouletteMenu && !Yes_No) 
					{
						// Share uses the same press-and-release pattern, with ShareButtonSelect.
						if (hit1.collider.tag == "ShareAndroid") 
						{
							if (touch1.phase == TouchPhase.Began) 
							{
								VictoryShareButton.transform.gameObject.transform.localScale = new Vector2(seleccionado, seleccionado);
								
								ShareButtonSelect = true;
								
								if (SumarMonedas) 
								{
									Monedas = MonedasIniciales + MonedasASumar;
									PlayerPrefs.SetInt ("Monedas", Monedas);
									CoinsText.fontSize = 19;
									SumarMonedas = false;
								}
								
								SalirSelected = false;
							}
						}
					}
					
					if (!FacebookManager.Instance.ShowingEnergySign && !RouletteMenu && !Yes_No) 
					{
						if (hit1.collider.tag == "ShareAndroid") 
						{
							if (ShareButtonSelect) 
							{
								if (Input.GetTouch (0).phase == TouchPhase.Ended) 
								{
									VictoryShareButton.transform.gameObject.transform.localScale = new Vector2(1,1);
									
									if (SonidoActivado == 1) 
									{
										SonarClick = true;
									}
									ShareButtonSelect = false;
									
									if (SumarMonedas) 
									{
										Monedas = MonedasIniciales + MonedasASumar;
										PlayerPrefs.SetInt ("Monedas", Monedas);
										CoinsText.fontSize = 19;
										SumarMonedas = false;
									}
									
									if (!SumarMonedas) 
									{
										// The share message is set in the chosen language before
										// ShareAndroidButton is called. While HideButtons stays
										// set, the results block below hides every results button
										// and shows OBSANOLogo and the level title.
										if (Idi == 1) { FacebookManager.Instance.mensajeShareAndroid = "Check out my new Score!!"; }
										if (Idi == 2) { FacebookManager.Instance.mensajeShareAndroid = "Mira mi nuevo Puntaje!!"; }
										FacebookManager.Instance.HideButtons = true;
										FacebookManager.Instance.ShareAndroidButton();
										SalirSelected = false;
									}
								}
							}
						}
					}
					//////////////					FIN SHAREBUTTON 		   /////////////////////////////////////////////////////////

					//////////////					SALIR 		   /////////////////////////////////////////////////////////


					if (!FacebookManager.Instance.ShowingFirstRouletteTuto && !LoadingSceneManager.Instance.LoadingScene && !FacebookManager.Instance.ShowingEnergySign && !ShopMenu && !RouletteMenu && !Yes_No) 
					{
						if (hit1.collider.tag == "Salir") 
						{
							if (!FirstClick) //Para que no de un click en salir si ya le di click antes a ReStart antes de cerrar el sector de REBOOT
							{
								// A press on Salir highlights whichever exit control is present:
								// Salir on a level game over, VictoryMenuButton on the victory or
								// endless screen after a run has started, and MenuButtonIni before
								// a run.
								if (touch1.phase == TouchPhase.Began) 
								{
									if (FacebookManager.Instance.GameOver && !EstNivelEndless_01) 
									{
										Salir.transform.gameObject.transform.localScale = new Vector2(1.1f,1.1f);
									}
									
									if (!FacebookManager.Instance.GameOver || EstNivelEndless_01) 
									{
										if (NoMoreReady) 
										{
											VictoryMenuButton.transform.gameObject.transform.localScale = new Vector2 (seleccionado, seleccionado);
										}
									}
									
									if (!NoMoreReady) 
									{
										MenuButtonIni.transform.gameObject.transform.localScale = new Vector2(0.12f,1);
									}
									
									if (SumarMonedas) 
									{
										Monedas = MonedasIniciales + MonedasASumar;
										PlayerPrefs.SetInt ("Monedas", Monedas);
										CoinsText.fontSize = 19;
										SumarMonedas = false;
									}
									
									SalirSelected = true;
								}
							}
						}
					}
					
					// A release only counts after a press recorded in SalirSelected. Pressing
					// another button clears that flag, which cancels the exit. The release then
					// opens the exit confirmation with YesSalirSelect.
					if (!FacebookManager.Instance.ShowingFirstRouletteTuto && SalirSelected && !LoadingSceneManager.Instance.LoadingScene && !FacebookManager.Instance.ShowingEnergySign && !ShopMenu && !RouletteMenu && !Yes_No) 
					{
						
						if (hit1.collider.tag == "Salir") 
						{
							if (Input.GetTouch (0).phase == TouchPhase.Ended) 
							{
								
								if (FacebookManager.Instance.GameOver && !EstNivelEndless_01) 
								{
									Salir.transform.gameObject.transform.localScale = new Vector2(1.219f,1.219f);
								}
								
								if (!FacebookManager.Instance.GameOver || EstNivelEndless_01) 
								{
									if (NoMoreReady) 
									{
										VictoryMenuButton.transform.gameObject.transform.localScale = new Vector2(NoSeleccionado,NoSeleccionado);
									}
								}
								
								if (!NoMoreReady) 
								{
									MenuButtonIni.transform.gameObject.transform.localScale = new Vector2(0.127f,1.08f);
								}
								
								if (SonidoActivado == 1) 
								{
									SonarClick = true;
								}
								
								if (SumarMonedas) 
								{
									Monedas = MonedasIniciales + MonedasASumar;
									PlayerPrefs.SetInt ("Monedas", Monedas);
									CoinsText.fontSize = 19;
									SumarMonedas = false;
								}
								
								if (!SumarMonedas) 
								{
									AvisoYesNo.SetActive (true);
									if (Idi == 1) { TextoAviso.text = "Exit to Main Menu?"; }
									if (Idi == 2) { TextoAviso.text = "¿Salir al Menu Principal?"; }
									YesSalirSelect = true;
									Yes_No = true;
								}
							}
						}
					}
					//////////////					FIN SALIR 		   /////////////////////////////////////////////////////////

					////////////				ROULETTE ( TIENDA + TUTO DESACTIVAR TODAS LAS PARTICULAS DE CORONITAS AL MOSTRAR LA RULETA.0101)       ///////////////////

					if (!FacebookManager.Instance.ShowingEnergySign && !Yes_No && !RouletteMenu) 
					{
						// Pressing the roulette button only selects it; the release block below
						// opens the menu.
						if (hit1.collider.tag == "RouletteButton") 
						{
							if (touch1.phase == TouchPhase.Began || touch1.phase == TouchPhase.Moved) 
							{
								RouletteSelect = true;
								SalirSelected = false;
							}
						}
					}
					
					if (!FacebookManager.Instance.ShowingEnergySign && RouletteSelect && !Yes_No && !RouletteMenu) 
					{
						if (hit1.collider.tag == "RouletteButton") 
						{
							if (Input.GetTouch (0).phase == TouchPhase.Ended) 
							{
								
								if (SonidoActivado == 1) 
								{
									SonarClick = true;
								}
								SalirSelected = false;
								
								// TUTO 0101 ///////////////////////////////////////////////////////////////////////////////////
								
								if (SumarMonedas) 
								{
									Monedas = MonedasIniciales + MonedasASumar;
									PlayerPrefs.SetInt ("Monedas", Monedas);
									CoinsText.fontSize = 19;
									SumarMonedas = false;
								}
								
								if (!SumarMonedas) 
								{
									
									// FIN TUTO 0101 ///////////////////////////////////////////////////////////////////////////////////
									RouletteSelect = false;
									
									// Opening the roulette activates every object in AvisosRuleta.
									// If the first roulette tutorial is showing, the shared
									// manager is told the button was pressed.
									RouletteMenu = true;
									for (int i=0; i<AvisosRuleta.Length; i++) 
									{
										AvisosRuleta[i].SetActive (true);
									}
									
									// TUTO 0101 ///////////////////////////////////////////////////////////////////////////////////
									
									if (FacebookManager.Instance.ShowingFirstRouletteTuto) 
									{
										FacebookManager.Instance.RouleteButtonPressed = true;
									}
								}
							}
						}
					}
					
					// The handlers below run only while the roulette is open.
					if (RouletteMenu) 
					{
						if (!Yes_No) 
						{
							if ( hit1.collider.tag == "fondo" )
							{
								if (touch1.phase == TouchPhase.Began || touch1.phase == TouchPhase.Moved)
								{
									BackButton.transform.gameObject.transform.localScale = new Vector2 (NoSeleccionado, NoSeleccionado);
									
									// Touching the background in the roulette finishes a pending
									// coin subtraction, or the 200-coin prize count, at once, in
									// the same way as the skip used for additions.
									if (RestarMonedas) 
									{
										Monedas = MonedasIniciales - MonedasARestar;
										PlayerPrefs.SetInt ("Monedas", Monedas);
										if (RouletteMenu) { RouletteCoinsText.fontSize = 20; }
										if (ShopMenu) { CoinsText.fontSize = 19; }
										RestarMonedas = false;
									}
									
									if (SumarMonedasPremio) 
									{
										Monedas = MonedasIniciales + 200;
										PlayerPrefs.SetInt ("Monedas", Monedas);
										RouletteCoinsText.fontSize = 20;
										SumarMonedasPremio = false;
									}
								}
							}
						}
						
						// The back and paid-spin buttons are locked while a prize is given, its
						// animation is checked or the wheel spins.
						if (!DarPremio && !RevisarAnimPremio && !GirarRoulette && !Yes_No) 
						{
							if (hit1.collider.tag == "BackButton_Pack") 
							{
								if (touch1.phase == TouchPhase.Began || touch1.phase == TouchPhase.Moved) 
								{
									BackButton.transform.gameObject.transform.localScale = new Vector2 (seleccionado, seleccionado);
								}
							}
						}
						
						if (!DarPremio && !RevisarAnimPremio && !GirarRoulette && !Yes_No) 
						{
							if (hit1.collider.tag == "BackButton_Pack") 
							{
								if (Input.GetTouch (0).phase == TouchPhase.Ended) 
								{
									BackButtonPressed();
								}
							}
						}
						
						if (!DarPremio && !RevisarAnimPremio && !GirarRoulette && !Yes_No) 
						{
							if (hit1.collider.tag == "GoPaid") 
							{
								if (touch1.phase == TouchPhase.Began) 
								{
									GoPaidSelect = true;
								}
							}
						}
						
						if (!DarPremio && !RevisarAnimPremio && GoPaidSelect && !GirarRoulette && !Yes_No) 
						{
							if (hit1.collider.tag == "GoPaid") 
							{
								if (Input.GetTouch (0).phase == TouchPhase.Ended) 
								{
									GoPaidSelect = false;
									
									if (SumarMonedasPremio) 
									{
										Monedas = MonedasIniciales + 200;
										PlayerPrefs.SetInt ("Monedas", Monedas);
										RouletteCoinsText.fontSize = 20;
										SumarMonedasPremio = false;
									}
									
									if (!SumarMonedasPremio) 
									{
										// A paid spin needs 20 gems from PlayerPrefs. Below that,
										// the not-enough notice appears; otherwise the 20-gem
										// confirmation appears. Both hide GoPaid and set Yes_No,
										// which the GetCoin, No and OK handlers below require.
										if (PlayerPrefs.GetInt ("Gemas") < 20) {
											SonarNo_no = true;
											Yes_No = true;
											AvisoNotEnoughGems.SetActive (true);
											GoPaid.SetActive (false);
										}
										if (PlayerPrefs.GetInt ("Gemas") >= 20) {
											SonarClick = true;
											Yes_No = true;
											GoPaid.SetActive (false);
											Aviso20GemasRuleta.SetActive (true);
										}
									}
								}
							}
						}
						
						// With a notice open, GetCoin clears the lock and opens the shop from the
						// roulette, while No and OK only close the notice. All three hide the same
						// notice objects and react on Began, not on release.
						if (hit1.collider.tag == "GetCoin" && Yes_No)
						{
							if (touch1.phase == TouchPhase.Began) 
							{
								
								if (SonidoActivado == 1) 
								{
									SonarClick = true;
								}
								Yes_No = false;
								
								PosicionCamaraX = Camara.transform.gameObject.transform.position.x;
								PosicionCamaraY = Camara.transform.gameObject.transform.position.y;
								
								ShopMenu = true;
								PanelItems.SetActive (true);
								PanelCoins.SetActive (true);
								PanelSkins.SetActive (true);
								PanelShop.SetActive (true);
								
								RouletteNotEnough.transform.gameObject.GetComponent<Renderer>().enabled = false;
								RouletteNotEnough_ES.transform.gameObject.GetComponent<Renderer>().enabled = false;
								GetCoinButton_ES.transform.gameObject.GetComponent<Renderer>().enabled = false;
								RouletteOkButton.transform.gameObject.GetComponent<Renderer>().enabled = false;
								RouletteOkButton.transform.gameObject.GetComponent<Collider>().enabled = false;
								GetCoinButton.transform.gameObject.GetComponent<Renderer>().enabled = false;
								GetCoinButton.transform.gameObject.GetComponent<Collider>().enabled = false;
							}
						} 
						
						if (hit1.collider.tag == "No" && Yes_No) 
						{
							if (touch1.phase == TouchPhase.Began) 
							{
								
								if (SonidoActivado == 1) 
								{
									SonarClick = true;
								}
								Yes_No = false;

								RouletteNotEnough.transform.gameObject.GetComponent<Renderer>().enabled = false;
								RouletteNotEnough_ES.transform.gameObject.GetComponent<Renderer>().enabled = false;
								GetCoinButton_ES.transform.gameObject.GetComponent<Renderer>().enabled = false;
								RouletteOkButton.transform.gameObject.GetComponent<Renderer>().enabled = false;
								RouletteOkButton.transform.gameObject.GetComponent<Collider>().enabled = false;
								GetCoinButton.transform.gameObject.GetComponent<Renderer>().enabled = false;
								GetCoinButton.transform.gameObject.GetComponent<Collider>().enabled = false;
							}
						} 
						
						if (hit1.collider.tag == "OkButton" && Yes_No) 
						{
							if (touch1.phase == TouchPhase.Began) 
							{
								
								if (SonidoActivado == 1) 
								{
									SonarClick = true;
								}
								Yes_No = false;

								RouletteNotEnough.transform.gameObject.GetComponent<Renderer>().enabled = false;
								RouletteNotEnough_ES.transform.gameObject.GetComponent<Renderer>().enabled = false;
								GetCoinButton_ES.transform.gameObject.GetComponent<Renderer>().enabled = false;
								RouletteOkButton.transform.gameObject.GetComponent<Renderer>().enabled = false;
								RouletteOkButton.transform.gameObject.GetComponent<Collider>().enabled = false;
								GetCoinButton.transform.gameObject.GetComponent<Renderer>().enabled = false;
								GetCoinButton.transform.gameObject.GetComponent<Collider>().enabled = false;
							}
						} 
						
						
					}

					
					////////////				FIN ROULETTE       ///////////////////
					
					//////////////					OTHERS 		   /////////////////////////////////////////////////////////
					
					if (hit1.collider.tag == "Ralentizar" && touch1.phase == TouchPhase.Began && !FacebookManager.Instance.GameOver && !MostrarResultadoJuego && !Ralentizar && FacebookManager.Instance.Inicio)  //al presionar boton de ralentizar
					{
						// The slow button reacts to a fresh touch by any finger during a live run,
						// when no slow is already running. One slow is taken from PlayerPrefs, and
						// the Slows field follows on the refresh later this frame.
						if (Slows >= 1) 
						{
							
							int s = Slows - 1;
							PlayerPrefs.SetInt ("Slows", s);
							
							StartCoroutine(RalentizarCOR());
							
							// The use counter stops at 100, so the achievement check is made only
							// up to that count.
							if (PlayerPrefs.GetInt ("SlowsUsed") < 100) 
							{    
								int r = PlayerPrefs.GetInt ("SlowsUsed") + 1;
								PlayerPrefs.SetInt ("SlowsUsed", r);
								FacebookManager.Instance.CheckAchiv_Slows();
							}
							
							if (SonidoActivado == 1) 
							{
								PlaySlowSound = true;
								PlayHahaSound = true;
							}
							
							// TUTO 0101 ///////////////////////////////////////////////////////////////////////////////////
							
							if (FacebookManager.Instance.Tutorial0101) 
							{
								// In the first tutorial, using a slow removes its sign and, if
								// both speeds are at VelDetenido, resumes movement.
								FirstTuto.Instance.QuitarSlowSign();
								if (VelNivel == VelDetenido && VelNivelLat == VelDetenido) 
								{
									SeguirVel();
								}
							}
							
							// FIN TUTO 0101 ///////////////////////////////////////////////////////////////////////////////////
						}
						// Without slows, the refusal sounds are requested only when sound is on.
						if (Slows < 1 && SonidoActivado == 1) 
						{
							SonarNo_no = true;
							
							PlayOhNoSound = true;
						}
					}
					
					// The shield button needs no active shield and no immunity. One shield is
					// taken from PlayerPrefs and EscudoActivo is set, which the obstacle checks
					// above use.
					if (!Inmune && hit1.collider.tag == "Escudo" && touch1.phase == TouchPhase.Began && !FacebookManager.Instance.GameOver && !MostrarResultadoJuego && !EscudoActivo && FacebookManager.Instance.Inicio) // si selecciona escudo
					{
						if (Shields >= 1) 
						{
							
							int s = Shields - 1;
							PlayerPrefs.SetInt ("Shields", s);
							EscudoActivo = true;
							
							if (PlayerPrefs.GetInt ("ShieldsUsed") < 100) 
							{    
								int w = PlayerPrefs.GetInt ("ShieldsUsed") + 1;
								PlayerPrefs.SetInt ("ShieldsUsed", w);
								FacebookManager.Instance.CheckAchiv_Shields();
							}
							
							if (SonidoActivado == 1) 
							{
								PlayShieldOnSound = true;
							}
							
							// TUTO 0101 ///////////////////////////////////////////////////////////////////////////////////
							
							if (FacebookManager.Instance.Tutorial0101) 
							{
								FirstTuto.Instance.QuitarShieldSign();
								if (VelNivel == VelDetenido && VelNivelLat == VelDetenido) 
								{
									SeguirVel();
								}
							}
							
							// FIN  TUTO 0101 ///////////////////////////////////////////////////////////////////////////////////
						}
						if (Shields < 1 && SonidoActivado == 1) 
						{
							SonarNo_no = true;
							
							PlayOhNo1Sound = true;
						}
					}
					//////////////					FIN OTHERS 		   /////////////////////////////////////////////////////////
				}
			}
		}
		
		// Item counts are re-read from PlayerPrefs every frame, so every write above and every
		// counting step below reaches these fields on this refresh or the next frame's. A missing
		// key leaves its field unchanged.
		if (PlayerPrefs.HasKey("Monedas")) //revisión de monedas...
		{
			Monedas = PlayerPrefs.GetInt ("Monedas");
		}
		if (PlayerPrefs.HasKey("Keys")) //revisión de llaves...
		{
			Keys = PlayerPrefs.GetInt ("Keys");
		}
		if (PlayerPrefs.HasKey("Slows")) //revisión de ralentizar...
		{
			Slows = PlayerPrefs.GetInt ("Slows");
		}
		if (PlayerPrefs.HasKey("Revives")) //revisión de revivir...
		{
			Revives = PlayerPrefs.GetInt ("Revives");
		}
		if (PlayerPrefs.HasKey("Shields")) //revisión de escudo...
		{
			Shields = PlayerPrefs.GetInt ("Shields");
		}

		// Lifting every finger while the finger is required ends the run. Unlike the other
		// game-over paths, no finger position is saved.
		if (Input.touchCount <= 0 && Tocando && !Inmune) // se acabo el juego y el dedo no esta tocando nada...
		{
			FacebookManager.Instance.GameOver = true;
			
			StartCoroutine(PlayRedBack()); 
			PlayCrashSound = true;

			// TUTO 0101 ///////////////////////////////////////////////////////////////////////////////////

			if (!FacebookManager.Instance.Tutorial0101) 
			{
				if (!EstNivelEndless_01) 
				{
					StartCoroutine(MostrarPuntaje());
				} 
				if (EstNivelEndless_01) 
				{
					StartCoroutine(MostrarPuntajeEndless());
				}
			}
			
			if (FacebookManager.Instance.Tutorial0101) 
			{
				FirstTuto.Instance.ShowRestartSign();
			}
			
			FirstTuto.Instance.AvisoFingerOff();
		}
		
		// Lifting all fingers before a run starts cancels a pending countdown, as sliding onto the
		// background does.
		if (Input.touchCount <= 0 && !FacebookManager.Instance.GameOver && !FacebookManager.Instance.Inicio && !FacebookManager.Instance.Tutorial) 
		{
			PreparandoInicio = false;
		}
		
		// This block runs once per game over, because it clears the shared Inicio at the end.
		// Movement stops, effects are hidden, the finger is no longer required and any slow is
		// broken. Outside the first tutorial the multiplier is reset as in the obstacle case.
		if (FacebookManager.Instance.GameOver && FacebookManager.Instance.Inicio) // se acabo el juego...
		{
			
			VelNivel = VelDetenido;
			VelNivelLat = VelDetenido;
			
			EffectUp.SetActive (false);
			EffectLeft.SetActive (false);
			EffectRight.SetActive (false);
			
			Tocando = false;
			
			BreakSlow();
			
			if (!FacebookManager.Instance.Tutorial0101) 
			{
				MultiplierManager.Instance.IniTime = FacebookManager.Instance.TimerEndeless + 10;
				MultiplierManager.Instance.ResetMultiplier();
				MultiplicadorActivo = false;
				Multiplicador = 1;
			}
			
			FacebookManager.Instance.Inicio = false;
		}
		
		// This block runs on every frame where no run is live, including before the first start,
		// so its setters must stay repeatable. One-time work is guarded by flags such as
		// MonedasVictoriaSumadas, AnimacionEstrellasHecha and x3Exitoso.
		if (!FacebookManager.Instance.Inicio) // se acabo el juego... y ya es tiempo de mostrar opciones de victoria o gameover ENTRAR AQUI UNA VEZ (Mostrar REInicio, SiguienteNivel(voltearpag) y Salir...)
		{
			// The number backgrounds stay hidden while their shared texts are empty.
			if (FacebookManager.Instance.NumberVictory == string.Empty) 
			{ 
				BackNumberVictory.SetActive (false);
			}
			
			if (FacebookManager.Instance.NumberGameOver == string.Empty)  
			{ 
				BackNumberGameOver.SetActive (false);
			}

			
			// With the shop open, the camera is moved to x = -45 on every frame (world position
			// for levels, local position for endless), and the energy signs follow the purchase
			// notice.
			if (ShopMenu) 
			{
				if(!EstNivelEndless_01)
				{
					Camara.transform.gameObject.transform.position = new Vector3(-45f,0f,Camara.transform.position.z);
					EnergySigns.transform.gameObject.transform.position = new Vector3(AvisoCompra.transform.position.x,AvisoCompra.transform.position.y,AvisoCompra.transform.position.z);
				}
				if(EstNivelEndless_01)
				{
					Camara.transform.gameObject.transform.localPosition = new Vector3(-45f,Camara.transform.localPosition.y, Camara.transform.localPosition.z);
					EnergySigns.transform.gameObject.transform.position = new Vector3(AvisoCompra.transform.position.x,AvisoCompra.transform.position.y,AvisoCompra.transform.position.z);
				}
				
				canvasGnral.SetActive(false);
				canvasRuleta.SetActive(false);
				canvasAvisos.SetActive(false);
				
				// TUTO 0101 ///////////////////////////////////////////////////////////////////////////////////
				
				if (FacebookManager.Instance.FirstShopDone == 0 && !FacebookManager.Instance.ShowingFirstShopTuto) 
				{
					
					// The first shop visit starts the shop tutorial once. While it shows, the
					// images in RaycastObjShop stop receiving UI raycasts.
					FacebookManager.Instance.ShowingFirstShopTuto = true;
					
				}
				
				if (FacebookManager.Instance.ShowingFirstShopTuto) 
				{
					for (int i = 0; i < RaycastObjShop.Length; i++) 
					{
						RaycastObjShop[i].GetComponent<UnityEngine.UI.Image>().raycastTarget = false;
					}
				}
				// FIN TUTO 0101 ///////////////////////////////////////////////////////////////////////////////////
			}
			
			
			// Game-over coin text: the padding between "=" and the number shrinks as the number
			// gains digits. In English, 7 gets six spaces and 125 gets four.
			if (MostrarPuntSegGameOver && !ShopMenu && !RouletteMenu) 
			{
				MonedasXcoins.text = "x " + MonedasJuego.ToString ();
				if (Idi == 1) 
				{
					if (MonedasGanadas < 10) 
					{
						TotalMonedasJuego.text = "Coins =      " + MonedasGanadas.ToString ();
					}
					if (MonedasGanadas < 100 && MonedasGanadas >= 10) 
					{
						TotalMonedasJuego.text = "Coins =     " + MonedasGanadas.ToString ();
					}
					if (MonedasGanadas >= 100) 
					{
						TotalMonedasJuego.text = "Coins =    " + MonedasGanadas.ToString ();
					}
				}
				
				if (Idi == 2) 
				{
					if (MonedasGanadas < 10) 
					{
						TotalMonedasJuego.text = "Monedas =    " + MonedasGanadas.ToString ();
					}
					if (MonedasGanadas < 100 && MonedasGanadas >= 10) 
					{
						TotalMonedasJuego.text = "Monedas =  " + MonedasGanadas.ToString ();
					}
					if (MonedasGanadas >= 100) 
					{
						TotalMonedasJuego.text = "Monedas = " + MonedasGanadas.ToString ();
					}
				}
				if (FacebookManager.Instance.NumberGameOver != string.Empty)
				{
					BackNumberGameOver.SetActive (true);
				}
			}
			
			// Game-over and score texts are cleared while the shop or roulette covers them, and
			// the blocks above rebuild them when it closes.
			if (MostrarPuntSegGameOver) 
			{
				if (ShopMenu || RouletteMenu) 
				{
					MonedasXcoins.text = string.Empty;
					TotalMonedasJuego.text = string.Empty;
					BackNumberGameOver.SetActive (false);
				}
			}
			
			// The star count text is used only for non-endless levels, and QuitarTextoMonedas
			// clears it.
			if (ShowPorc && !QuitarTextoMonedas && !ShopMenu && !RouletteMenu && !EstNivelEndless_01) 
			{ 
				MonedasXestrellas.text = "x " + EstrellasJuego.ToString ();
			}
			
			if (QuitarTextoMonedas || ShopMenu || RouletteMenu) 
			{
				if (!EstNivelEndless_01) 
				{
					MonedasXestrellas.text = string.Empty; 
				}
			}
			
			if (ShowPorc && !ShopMenu && !RouletteMenu) 
			{
				if (!EstNivelEndless_01) 
				{
					// Levels show Porcentaje with a % sign; the endless level shows it as a plain
					// number.
					Score.text = Porcentaje + "%"; 
				}
				
				if (EstNivelEndless_01) 
				{
					Score.text = Porcentaje; 
				} 
				
				MonedasXcoins.text = "x " + MonedasJuego.ToString (); 
			}
			
			if (ShowPorc) 
			{
				if (ShopMenu || RouletteMenu) 
				{
					Score.text = string.Empty; 
					MonedasXestrellas.text = string.Empty; 
					MonedasXcoins.text = string.Empty; 
				} 
			}
			
			// MostrarResultadoJuego marks the results screen. Immunity is ended here, stopping its
			// screen animation and hiding BlackScreen1.
			if (MostrarResultadoJuego) 
			{ 
				if (Inmune) 
				{
					InmuneScreen.transform.gameObject.transform.GetComponent<Animation> ().Stop();
					BlackScreen1.transform.gameObject.GetComponent<Renderer>().enabled = false;
					Inmune = false;
				}
				
				if (!EstNivelEndless_01) 
				{ 
					// For levels, MostrarNewBest decides the new-best label and the shared
					// CanPlayNewBest flag.
					if (MostrarNewBest) 
					{
						if (Idi == 1) { NewBest.transform.gameObject.GetComponent<Renderer>().enabled = true; }
						if (Idi == 2) { NewBest_ES.transform.gameObject.GetComponent<Renderer>().enabled = true; }
						FacebookManager.Instance.CanPlayNewBest = true;
					}
					if (!MostrarNewBest) 
					{
						FacebookManager.Instance.CanPlayNewBest = false;
					}

					// INFO MENU  //STARS GAMEBOX///////////////////////////////////
					if (!AnimacionEstrellasHecha && EstrellasJuego > 0)
					{
						// With at least one star, the info box animation plays.
						// AnimacionEstrellasHecha makes this and the zero-star case below happen
						// once per result.
						GameInfoBox.transform.gameObject.GetComponent<Animation> ().Play ("StarsInfoBox");
						AnimacionEstrellasHecha = true;
					}
					if (!AnimacionEstrellasHecha && EstrellasJuego == 0)
					{
						// With no stars, the results wait is set to half a second.
						timerMostrarStars = 0.5f;
						AnimacionEstrellasHecha = true;
					}
					// The wait counts down every frame, and the results block below starts once it
					// reaches 0.
					timerMostrarStars -= Time.deltaTime;
				}
				
				// Endless results are revealed with a black fade. Alpha rises by 0.1 per step,
				// with steps at least 0.01 s apart and at most one per frame, so about 10 steps
				// reach opaque. At opaque the results page is built once; then the fade runs back
				// down to 0 and the sequence ends.
				if (EstNivelEndless_01 && PlayBlackBack) 
				{
					timerBlackBack -= Time.deltaTime;
					if (timerBlackBack <= 0 && BlackBackOn) 
					{
						if (BlackBack.transform.gameObject.GetComponent<SpriteRenderer> ().color.a < 1f) 
						{
							BlackBack.transform.gameObject.GetComponent<SpriteRenderer> ().color = new Color (0, 0, 0, BlackBack.transform.gameObject.GetComponent<SpriteRenderer> ().color.a + 0.1f);
							
							//FIN PRIMERA PAGINA
							if (BlackBack.transform.gameObject.GetComponent<SpriteRenderer> ().color.a >= 1f) 
							{
								// The results page is built at the moment the overlay becomes
								// opaque, and BlackBackOn is cleared so the fade reverses.
								FacebookManager.Instance.DestroyNow = true;
								BlackBackOn = false;
								
								// - - - - - - NEW GAMEBOX - - - - - - - - - -
								/////////////////////////// INICIAL RESULTS ///////////////7
								VictorySetUp.transform.gameObject.transform.position = new Vector3 (Camara.transform.gameObject.transform.position.x, Camara.transform.gameObject.transform.position.y, -1.4f);
								VictorySetUp.SetActive (true);
								MenuGameOver.transform.gameObject.GetComponent<Animation> ().Play ("MenuGameOverHide");

								/////////////////////////// RESULTADO MONEDAS/RECORD ///////////////7
								if (!FacebookManager.Instance.SpaceMode && !FacebookManager.Instance.EasyMode && !FacebookManager.Instance.NormalMode && !FacebookManager.Instance.HardMode && !FacebookManager.Instance.NinjaMode)
								{
									// Adventure mode rates by points. CurrentScore minus HighScore
									// of 0 or less shows Good, 1 to 49 Great, 50 to 149 Awesome,
									// and 150 or more Amazing. For example, 230 against 120 gives
									// 110, which is Awesome.
									if (PlayerPrefs.GetInt ("CurrentScore") <= PlayerPrefs.GetInt ("HighScore")) 
									{
										if (Idi == 1) { Good.transform.gameObject.GetComponent<Renderer> ().enabled = true; }
										if (Idi == 2) { Good_ES.transform.gameObject.GetComponent<Renderer> ().enabled = true; }
									} 
									if (PlayerPrefs.GetInt ("CurrentScore") > PlayerPrefs.GetInt ("HighScore")) 
									{
										if (PlayerPrefs.GetInt ("CurrentScore") - PlayerPrefs.GetInt ("HighScore") < 50) 
										{
											if (Idi == 1) { Great.transform.gameObject.GetComponent<Renderer> ().enabled = true; }
											if (Idi == 2) { Great_ES.transform.gameObject.GetComponent<Renderer> ().enabled = true; }
										}
										if (PlayerPrefs.GetInt ("CurrentScore") - PlayerPrefs.GetInt ("HighScore") < 150 && PlayerPrefs.GetInt ("CurrentScore") - PlayerPrefs.GetInt ("HighScore") >= 50)
										{ 
											if (Idi == 1) { Awesome.transform.gameObject.GetComponent<Renderer> ().enabled = true; }
											if (Idi == 2) { Awesome_ES.transform.gameObject.GetComponent<Renderer> ().enabled = true; }
										}
										if (PlayerPrefs.GetInt ("CurrentScore") - PlayerPrefs.GetInt ("HighScore") >= 150) 
										{
											if (Idi == 1) { Amazing.transform.gameObject.GetComponent<Renderer> ().enabled = true; }
											if (Idi == 2) { Amazing_ES.transform.gameObject.GetComponent<Renderer> ().enabled = true; }
										}
									}
								}
								else
								{
									//PARA LOS OTROS MODOS DE NUMERO DE TIEMPO
									if (TiempoActualTotal <= TiempoAnteriorTotal) 
									{
										// Timed modes rate by how far TiempoActualTotal exceeds
										// TiempoAnteriorTotal: no gain is Good, under 5 Great, 5
										// to under 15 Awesome, 15 or more Amazing. For example, 42
										// against 30 gives 12, which is Awesome.
										if (Idi == 1) { Good.transform.gameObject.GetComponent<Renderer> ().enabled = true; }
										if (Idi == 2) { Good_ES.transform.gameObject.GetComponent<Renderer> ().enabled = true; }
									} 		
									if (TiempoActualTotal > TiempoAnteriorTotal) 
									{
										if (TiempoActualTotal - TiempoAnteriorTotal < 5) 
										{ 
											if (Idi == 1) { Great.transform.gameObject.GetComponent<Renderer> ().enabled = true; }
											if (Idi == 2) { Great_ES.transform.gameObject.GetComponent<Renderer> ().enabled = true; }
										}
										if (TiempoActualTotal - TiempoAnteriorTotal < 15 && TiempoActualTotal - TiempoAnteriorTotal >= 5)
										{ 
											if (Idi == 1) { Awesome.transform.gameObject.GetComponent<Renderer> ().enabled = true; }
											if (Idi == 2) { Awesome_ES.transform.gameObject.GetComponent<Renderer> ().enabled = true; }
										}
										if (TiempoActualTotal - TiempoAnteriorTotal >= 15) 
										{
											if (Idi == 1) { Amazing.transform.gameObject.GetComponent<Renderer> ().enabled = true; }
											if (Idi == 2) { Amazing_ES.transform.gameObject.GetComponent<Renderer> ().enabled = true; }
										}
									}
								}
								
								////////////////QUITAR FUNCIONES NECESARIAS/////////////7
								GameOverTitle.transform.gameObject.GetComponent<Renderer> ().enabled = false;
								// The game-over page is cleared before the results take its place:
								// titles, revive controls, coin icons and all score and time
								// texts.
								GameOverTitle_ES.transform.gameObject.GetComponent<Renderer> ().enabled = false;
								
								//SCOREGO C.CELESTE EN ENDLESS
								ReviveTitle.SetActive (false);
								Revive.SetActive (false);
								//SCOREGO C.ROSA EN LEVELS
								CoinPoint.transform.gameObject.GetComponent<Renderer> ().enabled = false;
								MonedaPoint.transform.gameObject.GetComponent<Renderer> ().enabled = false;
								TotalMonedasJuego.text = string.Empty;
								MonedasXestrellas.text = string.Empty;
								MonedasXcoins.text = string.Empty;
								Score.text = string.Empty;
								
								//MOSTAR PUNTAJE VICTORIA
								ScoreVictory.text = Porcentaje;
								
								TimeLabel.text = string.Empty;
								minutesFB.text = string.Empty;
								
								//PORC
								ShowPorc = false;
								
								// TUTO 0101 ///////////////////////////////////////////////////////////////////////////////////
								
								if (FacebookManager.Instance.FirstRoulleteDone == 0) 
								{
									// Until the first roulette is done, the endless roulette
									// tutorial is requested.
									FacebookManager.Instance.RouletteTutoEndless = true;
									
								}
								// FIN  TUTO 0101 ///////////////////////////////////////////////////////////////////////////////////
								
								
								//TEST NUEVO BEST
								if (!FacebookManager.Instance.SpaceMode && !FacebookManager.Instance.EasyMode && !FacebookManager.Instance.NormalMode && !FacebookManager.Instance.HardMode && !FacebookManager.Instance.NinjaMode) 
								{
									// The new-best check repeats the score comparison, and in
									// adventure mode a chest is chosen through EscogerCofre.
									if (PlayerPrefs.GetInt ("CurrentScore") <= PlayerPrefs.GetInt ("HighScore")) 
									{
										FacebookManager.Instance.CanPlayNewBest = false;
									}
									
									if (PlayerPrefs.GetInt ("CurrentScore") > PlayerPrefs.GetInt ("HighScore")) 
									{
										GameInfoBox.transform.gameObject.GetComponent<Animation> ().Play ("NewBestInfoBox");
										
										if (Idi == 1) { NewBest.transform.gameObject.GetComponent<Renderer> ().enabled = true; }
										if (Idi == 2) { NewBest_ES.transform.gameObject.GetComponent<Renderer> ().enabled = true; }
										
										FacebookManager.Instance.CanPlayNewBest = true;
									}
									ChestsManager.Instance.EscogerCofre();
								}
								else 
								{
									// In timed modes a better total becomes the stored best:
									// minutes, seconds and total are copied from the current run.
									if (TiempoActualTotal <= TiempoAnteriorTotal) 
									{
										FacebookManager.Instance.CanPlayNewBest = false;
									}
									
									if (TiempoActualTotal > TiempoAnteriorTotal) 
									{
										GameInfoBox.transform.gameObject.GetComponent<Animation> ().Play ("NewBestInfoBox");
										
										if (Idi == 1) { NewBest.transform.gameObject.GetComponent<Renderer> ().enabled = true; }
										if (Idi == 2) { NewBest_ES.transform.gameObject.GetComponent<Renderer> ().enabled = true; }
										FacebookManager.Instance.CanPlayNewBest = true;
										
										TiempoAnteriormin = tiempoActualmin;//guarda el tiempo saliente / actualiza el mejor tiempo
										TiempoAnteriorsec = tiempoActualsec;//guarda el tiempo saliente / actualiza el mejor tiempo
										TiempoAnteriorTotal = TiempoActualTotal;; //guarda el tiempo actual en el tiempo saliente
									}
								}
								
								// INFO MENU
								RevisarSiHayVid ();
								Debug.Log ("mandado a revisar video");
								
								// Along with the RevisarSiHayVid call, the shop button appears.
								// timerMostrarStars is zeroed so the results block below runs at
								// once.
								ShopButton.SetActive (true);
								//FIN INFO MENU 

								timerMostrarStars = 0;
							}
							
							// This sets the gap before the next fade step.
							timerBlackBack = 0.01f;
						}
					}
					
					// Fade-out: once the page is built, alpha drops by 0.1 per step; at 0 both
					// fade flags clear and the sequence stops.
					if (timerBlackBack <= 0 && !BlackBackOn) 
					{
						if (BlackBack.transform.gameObject.GetComponent<SpriteRenderer> ().color.a > 0F) 
						{
							BlackBack.transform.gameObject.GetComponent<SpriteRenderer> ().color = new Color (0, 0, 0, BlackBack.transform.gameObject.GetComponent<SpriteRenderer> ().color.a - 0.1f);
							timerBlackBack = 0.01f;
						} 
					}
					
					if (BlackBack.transform.gameObject.GetComponent<SpriteRenderer> ().color.a <= 0F) 
					{
						BlackBackOn = false;
						PlayBlackBack = false;
					}
				}
				
				if (timerMostrarStars <= 0) //llega a cero la espera para mostrar menu de Victoria, comienza a mostrar los botones y contadores de monedas y estrellas
				{ 
					// While HideButtons is clear, the results are drawn on every frame; these
					// setters are repeatable.
					if (!FacebookManager.Instance.HideButtons) 
					{
						
						if (!ShopMenu && !RouletteMenu) 
						{
							if (!MonedasVictoriaSumadas) 
							{
								// The won coins are saved at once on top of the current balance,
								// and MonedasIniciales keeps the previous balance. Monedas picks
								// up the new value on the next frame's PlayerPrefs refresh.
								// MonedasVictoriaSumadas makes this happen once, and the coins-won
								// sound is requested here.
								MonedasIniciales = Monedas;
								PlayerPrefs.SetInt ("Monedas", MonedasIniciales + MonedasGanadas);
								MonedasVictoriaSumadas = true;
								SonarMonedasGanadas = true;
							}
							if (!EstNivelEndless_01) 
							{ 
								VictoryCoins.text = "x " + MonedasJuego.ToString (); 
								VictoryStars.text = "x " + EstrellasJuego.ToString (); 
								VictoryMonedasGanadas.text = MonedasGanadas.ToString ();
							}
							
							// Endless results show the coin and treasure counts. The total is
							// CurrentScore in adventure mode and MonedasJuego in the timed modes.
							if (EstNivelEndless_01) 
							{ 
								VictoryCoins.text = "x " + treasurex1.ToString (); 
								VictoryStars.text = "x " + Treasurex5.ToString ();
								
								if (!FacebookManager.Instance.SpaceMode && !FacebookManager.Instance.EasyMode && !FacebookManager.Instance.NormalMode && !FacebookManager.Instance.HardMode && !FacebookManager.Instance.NinjaMode)
								{
									VictoryMonedasGanadas.text = PlayerPrefs.GetInt ("CurrentScore").ToString ();
								} 
								else 
								{
									VictoryMonedasGanadas.text = MonedasJuego.ToString ();
								}
							}
							
							// TUTO 0102 ///////////////////////////////////////////////////////////////////////////////////
							
							if (!FacebookManager.Instance.Tutorial0101) 
							{
								EnergyCanvas.SetActive (true);
							}
							
							// FIN TUTO 0102 ///////////////////////////////////////////////////////////////////////////////////
							
							if (FacebookManager.Instance.NumberVictory != string.Empty) 
							{
								BackNumberVictory.SetActive (true); 
							}
						}
						if (ShopMenu || RouletteMenu) 
						{
							VictoryCoins.text = string.Empty;
							VictoryStars.text = string.Empty; 
							VictoryMonedasGanadas.text = string.Empty;
							BackNumberVictory.SetActive (false);
						}
						
						if (RouletteMenu && FacebookManager.Instance.EsEndLess) 
						{
							ScoreLabel.gameObject.SetActive (false);
							textPuntaje.gameObject.SetActive (false); 
						} 
						
						if (!RouletteMenu && FacebookManager.Instance.EsEndLess) 
						{
							ScoreLabel.gameObject.SetActive (true);
							textPuntaje.gameObject.SetActive (true); 
						} 
						
						// Levels rate by stars collected: 0 Good, 1 Great, 2 Awesome, 3 Amazing.
						// Only levels offer the Next button.
						if (!EstNivelEndless_01) 
						{ 
							LevelLable.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(-72,380,0);
							LevelLable.fontSize = 23; 
							VictoryStartPoint.transform.gameObject.GetComponent<Renderer> ().enabled = true;
							
							if (!MonedaIcon) 
							{
								VictoryTreasure.SetActive (true);
							}
							if (MonedaIcon) 
							{
								VictoryMonedaPoint.SetActive (true);
							}
							
							if (EstrellasJuego == 0)
							{ 
								if (Idi == 1) { Good.transform.gameObject.GetComponent<Renderer> ().enabled = true; }
								if (Idi == 2) { Good_ES.transform.gameObject.GetComponent<Renderer> ().enabled = true; }
							} 
							if (EstrellasJuego == 1) 
							{
								if (Idi == 1) { Great.transform.gameObject.GetComponent<Renderer> ().enabled = true; }
								if (Idi == 2) { Great_ES.transform.gameObject.GetComponent<Renderer> ().enabled = true; }
							} 
							if (EstrellasJuego == 2) 
							{
								if (Idi == 1) { Awesome.transform.gameObject.GetComponent<Renderer> ().enabled = true; }
								if (Idi == 2) { Awesome_ES.transform.gameObject.GetComponent<Renderer> ().enabled = true; }
							} 
							if (EstrellasJuego == 3) 
							{
								if (Idi == 1) { Amazing.transform.gameObject.GetComponent<Renderer> ().enabled = true; }
								if (Idi == 2) { Amazing_ES.transform.gameObject.GetComponent<Renderer> ().enabled = true; }
							}
							
							VictoryNextButton.transform.gameObject.GetComponent<Renderer> ().enabled = true;
							VictoryNextButton.transform.gameObject.GetComponent<Collider> ().enabled = true;
							
							// TUTO 0101 ///////////////////////////////////////////////////////////////////////////////////
							
							VictoryRouletteIcon.transform.position = new Vector3 (Camara.transform.gameObject.transform.position.x + 0.54f, VictoryRouletteIcon.transform.position.y, VictoryRouletteIcon.transform.position.z);
							
							// FIN TUTO 0101 ///////////////////////////////////////////////////////////////////////////////////
						}

						if (EstNivelEndless_01) 
						{
							VictoryTreasure.transform.gameObject.GetComponent<Renderer> ().enabled = true;
							VictoryTreasure.transform.gameObject.transform.localPosition = new Vector3 (VictoryStartPoint.transform.gameObject.transform.localPosition.x, 0.04f, VictoryStartPoint.transform.gameObject.transform.localPosition.z);
							
							// TUTO 0101 ///////////////////////////////////////////////////////////////////////////////////
							VictoryRouletteIcon.transform.position = new Vector3 (Camara.transform.gameObject.transform.position.x + 0.54f, VictoryRouletteIcon.transform.position.y, VictoryRouletteIcon.transform.position.z);
							
							// FIN TUTO 0101 ///////////////////////////////////////////////////////////////////////////////////
						}
						
						//nuevo
						VictoryCoinPoint.transform.gameObject.GetComponent<Renderer> ().enabled = true;
						
						//SI TENGO GIRO GRATIS ANIMA / SI NO NO ANIMA
						if (GiroGratisListo) 
						{ 
							// With a free spin ready, the roulette icon animates and its five
							// extra icons show. Otherwise the hide animation plays and they are
							// turned off.
							VictoryRouletteIcon.transform.gameObject.GetComponent<Animation>().Play("RouletteIcon");
							VictoryRouletteIcon.transform.gameObject.GetComponent<Animation>().enabled = true;
							VictoryRouletteIcon1.SetActive(true);
							VictoryRouletteIcon2.SetActive(true);
							VictoryRouletteIcon3.SetActive(true);
							VictoryRouletteIcon4.SetActive(true);
							VictoryRouletteIcon5.SetActive(true);
						}
						if (!GiroGratisListo) 
						{ 
							VictoryRouletteIcon.transform.gameObject.GetComponent<Animation>().Stop();
							VictoryRouletteIcon.transform.gameObject.GetComponent<Animation>().Play("HideRouletteIcons");
							VictoryRouletteIcon1.SetActive(false);
							VictoryRouletteIcon2.SetActive(false);
							VictoryRouletteIcon3.SetActive(false);
							VictoryRouletteIcon4.SetActive(false);
							VictoryRouletteIcon5.SetActive(false);
						}
						
						
						//nuevo
						OBSANOLogo.transform.gameObject.GetComponent<Renderer> ().enabled = false;
						
						VictoryMenuButton.transform.gameObject.GetComponent<Renderer> ().enabled = true;
						VictoryMenuButton.transform.gameObject.GetComponent<Collider> ().enabled = true;
						VictoryShareButton.transform.gameObject.GetComponent<Renderer> ().enabled = true;
						VictoryShareButton.transform.gameObject.GetComponent<Collider> ().enabled = true;
						VictoryReStartButton.transform.gameObject.GetComponent<Renderer> ().enabled = true;
						VictoryReStartButton.transform.gameObject.GetComponent<Collider> ().enabled = true;
						VictoryLevel.text = string.Empty;
					}
					
					//SI LLEGO HASTA AQUI LO OCULTA PQ ANIMA 4 VECES	
					if (FacebookManager.Instance.HideButtons) 
					{ 
						//PANTALLAS DE CARGA INTERMEDIAS PARA CELESTE O ROSA
						VictoryMonedasGanadas.text = string.Empty; 
						
						//QUITAR 2 OPCIONES EN LOS 2 TIPOS
						if (!EstNivelEndless_01) 
						{ 
							VictoryStars.text = string.Empty; 
						}
						
						//OCULTAR BOTONES

						BackNumberVictory.SetActive (false);
						// While HideButtons is set, every results button and counter is hidden and
						// its collider disabled, and the roulette icon is moved 6 units right of
						// the camera. OBSANOLogo and the level title are shown.
						x3Button.SetActive (false);
						x3Button.transform.gameObject.GetComponent<Collider> ().enabled = false;
						x3Button.transform.gameObject.GetComponent<Renderer> ().enabled = false;
						x3ButtonCover.transform.gameObject.GetComponent<Collider> ().enabled = false;
						x3ButtonCover.transform.gameObject.GetComponent<Renderer> ().enabled = false;
						
						VictoryStartPoint.transform.gameObject.GetComponent<Renderer> ().enabled = false;

						// TUTO 0101 ///////////////////////////////////////////////////////////////////////////////////
						
						VictoryRouletteIcon.transform.position = new Vector3 (Camara.transform.gameObject.transform.position.x + 6f, VictoryRouletteIcon.transform.position.y, VictoryRouletteIcon.transform.position.z);
						
						// FIN  TUTO 0101 ///////////////////////////////////////////////////////////////////////////////////

						VictoryCoinPoint.transform.gameObject.GetComponent<Renderer> ().enabled = false;
						OBSANOLogo.transform.gameObject.GetComponent<Renderer> ().enabled = true;
						VictoryMenuButton.transform.gameObject.GetComponent<Renderer> ().enabled = false;
						VictoryMenuButton.transform.gameObject.GetComponent<Collider> ().enabled = false;
						VictoryShareButton.transform.gameObject.GetComponent<Renderer> ().enabled = false;
						VictoryShareButton.transform.gameObject.GetComponent<Collider> ().enabled = false;
						VictoryReStartButton.transform.gameObject.GetComponent<Renderer> ().enabled = false;
						VictoryReStartButton.transform.gameObject.GetComponent<Collider> ().enabled = false;
						VictoryNextButton.transform.gameObject.GetComponent<Renderer> ().enabled = false;
						VictoryNextButton.transform.gameObject.GetComponent<Collider> ().enabled = false;
						ShopButton.SetActive (false);
						if (!EstNivelEndless_01) 
						{ 
							LevelLable.text = string.Empty; 
							if (Idi == 1) 
							{
								// Levels title the page with LevelString; the endless level names
								// its mode instead.
								VictoryLevel.text = "LEVEL " + LevelString; 
							}
							if (Idi == 2) 
							{
								VictoryLevel.text = "NIVEL " + LevelString; 
							}
						}
						
						if (EstNivelEndless_01) 
						{ 
							VictoryLevel.rectTransform.anchoredPosition = new Vector3(0,-22,0);
							
							// Mode title: no mode flag means adventure. Otherwise SpaceMode picks
							// the space or race family, and the difficulty flag picks the suffix.
							// If more than one difficulty flag is set, the later check overwrites
							// the text.
							if (!FacebookManager.Instance.SpaceMode && !FacebookManager.Instance.EasyMode && !FacebookManager.Instance.NormalMode && !FacebookManager.Instance.HardMode && !FacebookManager.Instance.NinjaMode)
							{
								if (Idi == 1) 
								{
									VictoryLevel.text = "ADVENTURE";
								}
								if (Idi == 2) 
								{
									VictoryLevel.text = "AVENTURA";
								}
							}
							if (!FacebookManager.Instance.SpaceMode && FacebookManager.Instance.EasyMode) 
							{ 
								if (Idi == 1) 
								{
									VictoryLevel.text = "RACE - EASY";
								}
								if (Idi == 2) 
								{
									VictoryLevel.text = "CARRERA - FACIL";
								}
							}
							
							if (!FacebookManager.Instance.SpaceMode && FacebookManager.Instance.NormalMode) 
							{ 
								if (Idi == 1) 
								{
									VictoryLevel.text = "RACE - NORMAL"; 
								}
								if (Idi == 2) 
								{
									VictoryLevel.text = "CARRERA - NORMAL"; 
								}
							}

							if (!FacebookManager.Instance.SpaceMode && FacebookManager.Instance.HardMode) 
							{ 
								if (Idi == 1) 
								{
									VictoryLevel.text = "RACE - HARD"; 
								}
								if (Idi == 2) 
								{
									VictoryLevel.text = "CARRERA - DIFICIL"; 
								}
							}
							
							if (!FacebookManager.Instance.SpaceMode && FacebookManager.Instance.NinjaMode) 
							{ 
								if (Idi == 1) 
								{
									VictoryLevel.text = "RACE - NINJA"; 
								}
								if (Idi == 2) 
								{
									VictoryLevel.text = "CARRERA - NINJA"; 
								}
							}

							if (FacebookManager.Instance.SpaceMode && FacebookManager.Instance.EasyMode)
							{ 
								if (Idi == 1) 
								{
									VictoryLevel.text = "SPACE - EASY"; 
								}
								if (Idi == 2) 
								{
									VictoryLevel.text = "ESPACIO - FACIL"; 
								}
							}

							if (FacebookManager.Instance.SpaceMode && FacebookManager.Instance.NormalMode) 
							{ 
								if (Idi == 1) 
								{
									VictoryLevel.text = "SPACE - NORMAL"; 
								}
								if (Idi == 2) 
								{
									VictoryLevel.text = "ESPACIO - NORMAL"; 
								}
							}
							
							if (FacebookManager.Instance.SpaceMode && FacebookManager.Instance.HardMode) 
							{ 
								if (Idi == 1) 
								{
									VictoryLevel.text = "SPACE - HARD"; 
								}
								if (Idi == 2) 
								{
									VictoryLevel.text = "ESPACIO - DIFICIL"; 
								}
							}

							if (FacebookManager.Instance.SpaceMode && FacebookManager.Instance.NinjaMode) 
							{ 
								if (Idi == 1) 
								{
									VictoryLevel.text = "SPACE - NINJA"; 
								}
								if (Idi == 2) 
								{
									VictoryLevel.text = "ESPACIO - NINJA"; 
								}
							}

							minutesRC.text = string.Empty;
							RecordLabel.text = string.Empty;
						}
						// TUTO 0101 ///////////////////////////////////////////////////////////////////////////////////
						
						EnergyCanvas.SetActive (false);
						
						// FIN TUTO 0101 ///////////////////////////////////////////////////////////////////////////////////
					}
				}
				
				//ANIMACION X3 --- MULTIPLICA TODO LO NECESARIO
				if (x3Exitoso) 
				{
					// Tripling the reward: with 40 coins won, MonedasGanadasx3 is 120 and y is 80.
					// The 40 were already saved when the results appeared, so only 80 are queued
					// for the counting animation from the current balance, and MonedasGanadas
					// becomes 120 for display. x3Exitoso is cleared so this runs once.
					MonedasGanadasx3 = MonedasGanadas * 3;
					int y = MonedasGanadas * 2;
					SumarMonedas = true;
					MonedasIniciales = Monedas;
					MonedasASumar = y;
					MonedasGanadas = MonedasGanadasx3; 
					
					x3Exitoso = false;
				}
				
			}
			
			// Outside the results screen, every results element is hidden and its collider
			// disabled on every frame, so no earlier result stays clickable.
			if (!MostrarResultadoJuego) 
			{
				VictoryCoins.text = string.Empty;
				VictoryStars.text = string.Empty;
				VictoryMonedasGanadas.text = string.Empty;
				//OCULTAR BOTONES Y PARTICULAS DE INFO DE JUEGO (monedas ; estrellas)

				VictoryStartPoint.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				VictoryTreasure.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				VictoryCoinPoint.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				NewBest.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				Good.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				Great.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				Awesome.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				Amazing.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				Good_ES.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				Great_ES.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				Awesome_ES.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				Amazing_ES.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				NewBest_ES.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				x3Button.transform.gameObject.GetComponent<Collider> ().enabled = false;
				x3Button.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				x3ButtonCover.transform.gameObject.GetComponent<Collider> ().enabled = false;
				x3ButtonCover.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				VictoryRouletteIcon.transform.gameObject.GetComponent<Animation>().Stop("RouletteIcon");
				VictoryRouletteIcon.transform.position = new Vector3 (Camara.transform.gameObject.transform.position.x + 6f, VictoryRouletteIcon.transform.position.y, VictoryRouletteIcon.transform.position.z);
				OBSANOLogo.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				VictoryMenuButton.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				VictoryMenuButton.transform.gameObject.GetComponent<Collider> ().enabled = false;
				VictoryShareButton.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				VictoryShareButton.transform.gameObject.GetComponent<Collider> ().enabled = false;
				VictoryReStartButton.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				VictoryReStartButton.transform.gameObject.GetComponent<Collider> ().enabled = false;
				VictoryNextButton.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				VictoryNextButton.transform.gameObject.GetComponent<Collider> ().enabled = false;
			}
			
			// The roulette coin prize counts up 10 coins per step, with steps at least 0.025 s
			// apart and at most one per frame, until Monedas reaches MonedasIniciales + 200; that
			// takes 20 steps. Each step writes PlayerPrefs, Monedas follows on the next frame's
			// refresh, and the font size pulses between 20 and 22.
			if (SumarMonedasPremio) 
			{	
				if (Monedas < MonedasIniciales + 200) 
				{
					RouletteCoinsText.fontSize = 20;
					timerSumarMonedas -= Time.deltaTime;
					if (timerSumarMonedas <= 0) 
					{
						RouletteCoinsText.fontSize = 22;
						int cv = Monedas + 10;
						PlayerPrefs.SetInt ("Monedas", cv);
						timerSumarMonedas = 0.025f;
					} 
					
				}
				
				if (Monedas == MonedasIniciales + 200) 
				{
					RouletteCoinsText.fontSize = 20;
					SumarMonedasPremio = false;
				}
				
			}
			
			// The general coin animation steps 1 coin at a time on the results screen and 5
			// elsewhere, at most one step per frame, until Monedas equals MonedasIniciales +
			// MonedasASumar. Adding 80 on the results screen takes 80 steps, at least 2 seconds.
			if (SumarMonedas) 
			{	
				if (Monedas < MonedasIniciales + MonedasASumar) 
				{
					CoinsText.fontSize = 19;
					timerSumarMonedas -= Time.deltaTime;
					if (timerSumarMonedas <= 0) 
					{
						CoinsText.fontSize = 21;
						if (MostrarResultadoJuego) 
						{
							int bv = Monedas + 1;
							PlayerPrefs.SetInt ("Monedas", bv);
							timerSumarMonedas = 0.025f;
						}
						
						if (!MostrarResultadoJuego) 
						{
							int av = Monedas + 5;
							PlayerPrefs.SetInt ("Monedas", av);
							timerSumarMonedas = 0.025f;
						}
						
					} 
					
				}
				
				if (Monedas == MonedasIniciales + MonedasASumar) 
				{
					CoinsText.fontSize = 19;
					SumarMonedas = false;
				}
			}
			
			// Spending counts down 10 coins per step toward MonedasIniciales - MonedasARestar.
			// When Monedas reaches or passes that value, the field is set to the target and the
			// count stops.
			if (RestarMonedas) 
			{	
				if (Monedas > MonedasIniciales - MonedasARestar) 
				{
					if (RouletteMenu) { RouletteCoinsText.fontSize = 20; }
					if (ShopMenu) { CoinsText.fontSize = 20; }
					timerSumarMonedas -= Time.deltaTime;
					if (timerSumarMonedas <= 0) 
					{
						int dv = Monedas - 10;
						PlayerPrefs.SetInt ("Monedas", dv);
						if (RouletteMenu) { RouletteCoinsText.fontSize = 22; }
						if (ShopMenu) { CoinsText.fontSize = 21; }
						timerSumarMonedas = 0.025f;
					} 
				}
				if (Monedas <= MonedasIniciales - MonedasARestar) 
				{
					Monedas = MonedasIniciales - MonedasARestar;
					if (RouletteMenu) { RouletteCoinsText.fontSize = 20; }
					if (ShopMenu) { CoinsText.fontSize = 19; }
					RestarMonedas = false;
				} 
			}

			// A raised purchase flag becomes a counting animation from the current balance, with
			// each pack's own amount. These checks run only while no run is live, so a flag raised
			// during a run is applied after it ends. Each flag is cleared so its pack is counted
			// once.
			if (FacebookManager.Instance.Coins1Purchased)
			{
				MonedasIniciales = Monedas;
				MonedasASumar = 3000;
				FacebookManager.Instance.Coins1Purchased = false;
				SumarMonedas = true;
			}

			if (FacebookManager.Instance.Coins2Purchased)
			{
				MonedasIniciales = Monedas;
				MonedasASumar = 7000;
				FacebookManager.Instance.Coins2Purchased = false;
				SumarMonedas = true;
			}

			if (FacebookManager.Instance.Coins3Purchased)
			{
				MonedasIniciales = Monedas;
				MonedasASumar = 11000;
				FacebookManager.Instance.Coins3Purchased = false;
				SumarMonedas = true;
			}

			if (FacebookManager.Instance.Coins4Purchased)
			{
				MonedasIniciales = Monedas;
				MonedasASumar = 15000;
				FacebookManager.Instance.Coins4Purchased = false;
				SumarMonedas = true;
			}

			if (FacebookManager.Instance.Coins5Purchased)
			{
				MonedasIniciales = Monedas;
				MonedasASumar = 21000;
				FacebookManager.Instance.Coins5Purchased = false;
				SumarMonedas = true;
			}
		}
		
		// Stars are counted after all touch handling. The first three light Star1 to Star3 and
		// raise the matching shared flag; a fourth star only raises the count.
		if (GetStar) 
		{
			EstrellasJuego += 1; //si obtuvo 1 estrella
			if (EstrellasJuego == 1) 
			{
				Star1.transform.gameObject.GetComponent<Renderer> ().enabled = true;
				FacebookManager.Instance.CanPlayStar1 = true;
			}
			
			if (EstrellasJuego == 2) 
			{
				Star2.transform.gameObject.GetComponent<Renderer> ().enabled = true;
				FacebookManager.Instance.CanPlayStar2 = true;
			} 
			
			if (EstrellasJuego == 3) 
			{
				Star3.transform.gameObject.GetComponent<Renderer> ().enabled = true;
				FacebookManager.Instance.CanPlayStar3 = true;
				
			} 
			
			GetStar = false;
		}
		
		if (GetTreasure) // si toca el tesoro
		{
			// A treasure is worth 1 in levels and 5 times Multiplicador in the endless level, so
			// 15 with a multiplier of 3. Treasurex5 counts the endless treasures for the results.
			if (!EstNivelEndless_01) 
			{
				MonedasJuego += 1;
			} 

			if (EstNivelEndless_01) 
			{
				MonedasJuego += 5*Multiplicador;
				Treasurex5 += 1;
			}
			
			GetTreasure = false;
		}
		
		if (GetTreasurex1) // si toca la moneda se le suma 1
		{
			// A coin adds Multiplicador to MonedasJuego, and treasurex1 counts coins for the
			// endless results.
			MonedasJuego += 1*Multiplicador;
			treasurex1 += 1;
			GetTreasurex1 = false; 
		}

		// The click, refusal and coins-won sounds play here, after everything that may request
		// them this frame; a click or refusal can also come from the shared PlayClick and PlayNoNo
		// flags. Each flag is cleared after playing so its sound plays once, and the returned IDs
		// are kept in the SoundID fields.
		if (SonidoActivado == 1) 
		{
			if (FacebookManager.Instance.PlayClick || SonarClick) 
			{
				SoundIDClick = AndroidNativeAudio.play (FacebookManager.Instance.FileIDClick, 1f, -1, 1, 0, 1f);
				SonarClick = false;
				FacebookManager.Instance.PlayClick = false;
			}
			
			if (FacebookManager.Instance.PlayNoNo || SonarNo_no)
			{
				SoundIDNoNo = AndroidNativeAudio.play (FacebookManager.Instance.FileIDNoNo, 1f, -1, 1, 0, 1f);
				SonarNo_no = false;
				FacebookManager.Instance.PlayNoNo = false;
			}
			
			if (SonarMonedasGanadas)
			{
				SoundIDMonedasGanadas = AndroidNativeAudio.play (FacebookManager.Instance.FileIDMonedasGanadas, 1f, -1, 1, 0, 1f );
				SonarMonedasGanadas = false;
			}
		}
	}
}
