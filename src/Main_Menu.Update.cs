/*
 * Drives the main menu every frame from a set of integer and boolean state fields. It reads touch
 * input for the change-user and save/load dialog, and it consumes one-shot flags raised on
 * FacebookManager.Instance (pause, resume, ColonyVidSuccess, coin purchases, click sounds),
 * clearing each one after acting on it. Short sounds are played through AndroidNativeAudio. Coin
 * and item counts are reloaded from PlayerPrefs each frame, so PlayerPrefs is the store of record,
 * and writing a new value there is how the animated coin counter advances. The rest of Update
 * shows and hides menu objects according to MenuActivo, ShopMenu, SettingsMenu, HelpMenu,
 * CreditsMenu, MenuMisiones and GameModes; these blocks run in a fixed order, and later SetActive
 * calls overwrite earlier ones in the same frame. Four small public methods open fixed external
 * web addresses.
 */
using UnityEngine;
using System.Security.Cryptography;
using UnityEngine.UI;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using UnityEngine.Advertisements;
using UnityEngine.SocialPlatforms;

public partial class Main_Menu : MonoBehaviour {

	/// <summary>
	/// Unity calls this once per frame and every branch is re-evaluated each time, so one-shot
	/// actions are guarded by flags that are cleared right after they fire.
	/// </summary>
	void  Update (){

		// GetKeyDown is true only in the frame the key goes down, so one press calls
		// BackButtonPressed once; on Android the hardware back key reports as Escape.
		if (Input.GetKeyDown(KeyCode.Escape)) 
		{
			this.BackButtonPressed();
		}

		// PlayCoolSound is cleared only after the sound actually plays, so a request made while
		// sound is off stays pending until sound is turned back on.
		if (SonidoActivado == 1 && PlayCoolSound) {
			SoundIDCool = AndroidNativeAudio.play (FacebookManager.Instance.FileIDCool, 1.0f, -1f, 1, 0, 1.0f);
			PlayCoolSound = false;
		}

		// Hides the game mode, space mode and difficulty messages once the countdown runs out,
		// then resets the timer to 2.5 seconds so the next message shown gets the same duration.
		if (ShowingMessTime) {
			timerMessGModes -= Time.deltaTime;
			if (timerMessGModes <= 0) {
				MessGM.SetActive (false);
				MessSpaceMode.SetActive (false);
				MessPanelDif.SetActive (false);
				timerMessGModes = 2.5f;
				ShowingMessTime = false;
			}
		}

		// Pause and resume arrive as FacebookManager.Instance flags, and each is set back to false
		// here so it acts only once. The music is paused rather than disabled, so it keeps its
		// playback position.
		if (FacebookManager.Instance.GamePaused) {
			Camara.transform.gameObject.GetComponent<AudioSource> ().Pause ();
			SonidoActivado = 0;
			FacebookManager.Instance.GamePaused = false;
		}

		if (FacebookManager.Instance.GameUnPaused) {
			Camara.transform.gameObject.GetComponent<AudioSource> ().UnPause ();
			SonidoActivado = 1;
			FacebookManager.Instance.GameUnPaused = false;
		}

		// When ColonyVidSuccess is raised, this sets SumarEnergy30, closes the lack-of-energy
		// message and turns raycasting back on for the listed buttons, covers and mission panels
		// so they accept touches again; the flag is then consumed.
		if (FacebookManager.Instance.ColonyVidSuccess) {
			FacebookManager.Instance.SumarEnergy30 = true;
			MessLackEnergyPlay.SetActive (false);
			FacebookManager.Instance.YesNoEnergy = false;
			PlayButton.gameObject.GetComponent<Image> ().raycastTarget = true;
			PlayButton_ES.gameObject.GetComponent<Image> ().raycastTarget = true;
			CoversGModes [0].gameObject.GetComponent<Image> ().raycastTarget = true;
			CoversGModes [1].gameObject.GetComponent<Image> ().raycastTarget = true;
			CoversGModes [2].gameObject.GetComponent<Image> ().raycastTarget = true;
			CoversGModes [5].gameObject.GetComponent<Image> ().raycastTarget = true;
			CoversGModes [6].gameObject.GetComponent<Image> ().raycastTarget = true;
			CoversGModes [7].gameObject.GetComponent<Image> ().raycastTarget = true;
			CoversGModes [8].gameObject.GetComponent<Image> ().raycastTarget = true;
			CoversGModes [9].gameObject.GetComponent<Image> ().raycastTarget = true;
			CoversGModes [10].gameObject.GetComponent<Image> ().raycastTarget = true;
			CoversGModes [11].gameObject.GetComponent<Image> ().raycastTarget = true;
			CoversGModes [12].gameObject.GetComponent<Image> ().raycastTarget = true;
			MisionButton.gameObject.GetComponent<Image> ().raycastTarget = true;
			MisionButton_ES.gameObject.GetComponent<Image> ().raycastTarget = true;
			PanelMisiones.gameObject.GetComponent<Image> ().raycastTarget = true;
			ScrollMisiones.gameObject.GetComponent<Image> ().raycastTarget = true;
			FacebookManager.Instance.ColonyVidSuccess = false;
		}

		// Codigo para cambiar de usuario!

		if (Input.touchCount > 0 && OBSANOLogo.transform.gameObject.GetComponent<Animation> ().IsPlaying ("EntranceMainMenu") == false) { 

			if (Input.GetTouch (0).phase == TouchPhase.Began || Input.GetTouch (0).phase == TouchPhase.Ended 
				|| Input.GetTouch (0).phase == TouchPhase.Moved || Input.GetTouch (0).phase == TouchPhase.Stationary) {

				// ray and hit are fields. Physics.Raycast finds only 3D colliders, so the dialog
				// buttons below must carry colliders with the tested tags, not just UI images.
				ray = Camera.main.ScreenPointToRay (Input.GetTouch (0).position);

				if (Physics.Raycast (ray, out hit)) {

					// The dialog buttons react only while the change-user or save/load sign is
					// showing. Each button follows the same pattern: while the finger is down on
					// it, it is drawn at the pressed scale; on Ended it is restored, the click
					// sound is requested and FacebookManager performs the action.
					if (FacebookManager.Instance.ChangeUserSign || FacebookManager.Instance.SaveOrLoadSign) {

						// ************
						// ACTIVAR TODOS LOS BOTONES (CANCEL SYNC, SAVE, LOAD, YES, NO, FONDO) PARA SUPER-CLICKS
						// ************
						if (hit.collider.tag == "fondo") {
							// Sliding from a button onto the background puts every dialog button
							// back at its normal scale, which cancels the pressed look, and
							// lifting the finger there triggers nothing. Yes and No use fixed
							// scales (0.8 normal, 0.75 pressed) instead of NoSeleccionado and
							// seleccionado.
							if (Input.GetTouch (0).phase == TouchPhase.Began || Input.GetTouch (0).phase == TouchPhase.Moved || Input.GetTouch (0).phase == TouchPhase.Stationary) {
								SaveButton.transform.gameObject.transform.localScale = new Vector2 (NoSeleccionado, NoSeleccionado); 
								LoadButton.transform.gameObject.transform.localScale = new Vector2 (NoSeleccionado, NoSeleccionado); 
								CancelSync.transform.gameObject.transform.localScale = new Vector2 (NoSeleccionado, NoSeleccionado); 	
								YesChangeButton.transform.gameObject.transform.localScale = new Vector2 (0.8f, 0.8f);
								NoChangeButton.transform.gameObject.transform.localScale = new Vector2 (0.8f, 0.8f);
							}
						}

						// ************
						// SAVE BUTTON
						// ************
						if (hit.collider.tag == "SaveButton") {
							if (Input.GetTouch (0).phase == TouchPhase.Began || Input.GetTouch (0).phase == TouchPhase.Stationary) {
								SaveButton.transform.gameObject.transform.localScale = new Vector2 (seleccionado, seleccionado);
							}
						} 

						if (hit.collider.tag == "SaveButton") {
							// The save action fires only if the ray still hits this button in the
							// Ended phase, so lifting the finger somewhere else does not save.
							if (Input.GetTouch (0).phase == TouchPhase.Ended) {
								SonarClick = true;
								SaveButton.transform.gameObject.transform.localScale = new Vector2 (NoSeleccionado, NoSeleccionado);
								FacebookManager.Instance.SaveButtonPressed ();
							}
						}

						// ************
						// LOAD BUTTON
						// ************
						if (hit.collider.tag == "LoadButton") {
							if (Input.GetTouch (0).phase == TouchPhase.Began || Input.GetTouch (0).phase == TouchPhase.Stationary) {
							LoadButton.transform.gameObject.transform.localScale = new Vector2 (seleccionado, seleccionado);
							}
						} 

						if (hit.collider.tag == "LoadButton") {
							if (Input.GetTouch (0).phase == TouchPhase.Ended) {
								SonarClick = true;
								LoadButton.transform.gameObject.transform.localScale = new Vector2 (NoSeleccionado, NoSeleccionado);
								FacebookManager.Instance.LoadButtonPressed ();
							}
						}

						// ************
						// CANCELSYNC BUTTON
						// ************
						if (hit.collider.tag == "CancelSync") {
							if (Input.GetTouch (0).phase == TouchPhase.Began || Input.GetTouch (0).phase == TouchPhase.Stationary) {
								CancelSync.transform.gameObject.transform.localScale = new Vector2 (seleccionado, seleccionado); 	
							}
						}

						if (hit.collider.tag == "CancelSync") {
							if (Input.GetTouch (0).phase == TouchPhase.Ended) {
								SonarClick = true;
								CancelSync.transform.gameObject.transform.localScale = new Vector2 (NoSeleccionado, NoSeleccionado); 	
								FacebookManager.Instance.CancelSyncPressed ();
							}
						}

						// ************
						// YES BUTTON
						// ************
						if (hit.collider.tag == "YesButton") {
							if (Input.GetTouch (0).phase == TouchPhase.Began || Input.GetTouch (0).phase == TouchPhase.Stationary) {
								YesChangeButton.transform.gameObject.transform.localScale = new Vector2 (0.75f, 0.75f);
							}
						} 

						if (hit.collider.tag == "YesButton") {
							if (Input.GetTouch (0).phase == TouchPhase.Ended) {
								SonarClick = true;
								YesChangeButton.transform.gameObject.transform.localScale = new Vector2 (0.8f, 0.8f);
								// Confirming the user change is delegated to
								// FacebookManager.SiCambiarUsuario, and the No button below calls
								// NoCambiarUsuario instead.
								FacebookManager.Instance.SiCambiarUsuario ();
							}
						}

						// ************
						// NO BUTTON
						// ************
						if (hit.collider.tag == "No") {
							if (Input.GetTouch (0).phase == TouchPhase.Began || Input.GetTouch (0).phase == TouchPhase.Stationary) {
								NoChangeButton.transform.gameObject.transform.localScale = new Vector2 (0.75f, 0.75f);
							}
						} 

						if (hit.collider.tag == "No") {
							if (Input.GetTouch (0).phase == TouchPhase.Ended) {
								SonarClick = true;
								NoChangeButton.transform.gameObject.transform.localScale = new Vector2 (0.8f, 0.8f);
								FacebookManager.Instance.NoCambiarUsuario ();
							}
						}
					}
				}
			}
		}

		// This runs every frame, so anything written to these fields earlier in this Update, such
		// as SonidoActivado in the pause handling, is replaced by the stored preference whenever
		// the key exists. When a key is missing, the field keeps its current value.
		if (PlayerPrefs.HasKey ("Sonido")) {
			SonidoActivado = PlayerPrefs.GetInt ("Sonido");
		}

		if (PlayerPrefs.HasKey ("Monedas")) {
			Monedas = PlayerPrefs.GetInt ("Monedas");
		} 

		if (PlayerPrefs.HasKey ("Keys")) {
			Keys = PlayerPrefs.GetInt ("Keys");
		} 

		if (PlayerPrefs.HasKey ("Slows")) {
			Slows = PlayerPrefs.GetInt ("Slows");
		}

		if (PlayerPrefs.HasKey ("Shields")) {
			Shields = PlayerPrefs.GetInt ("Shields");
		} 

		if (PlayerPrefs.HasKey ("Revives")) {
			Revives = PlayerPrefs.GetInt ("Revives");
		} 
			

		// ESTO ES PARA EL TEMA DE LAS MUSICAS... CON ESTO LO HE HECHO!
		if (PonerMusica == true && SonidoActivado == 1) {
			Camara.transform.gameObject.GetComponent<AudioSource> ().enabled = true;
			PonerMusica = false;
		}

		if (SonidoActivado == 0) {
			Camara.transform.gameObject.GetComponent<AudioSource> ().enabled = false;
			PonerMusica = false;
		}

		//PONER UN SONIDO A 0 SUAVEMENTE

		if (QuitarSonido) {
			// Lowers the volume by a fixed 0.01 per frame for timerQuitarSonido seconds, so the
			// fade speed depends on frame rate: with the timer at 1 and 60 frames per second,
			// about 60 steps remove 0.6. The source is then disabled and the volume and timer are
			// reset to 0.6 and 1 for the next fade.
			timerQuitarSonido -= Time.deltaTime;
			if (timerQuitarSonido > 0) {
				Camara.transform.gameObject.GetComponent<AudioSource> ().volume = Camara.transform.gameObject.GetComponent<AudioSource> ().volume - 0.01f;
			}
			if (timerQuitarSonido <= 0) {
				Camara.transform.gameObject.GetComponent<AudioSource> ().enabled = false;
				Camara.transform.gameObject.GetComponent<AudioSource> ().volume = 0.6f;
				timerQuitarSonido = 1f;
				QuitarSonido = false;
			}
		}

		//Esto hace sonar el click cuando quieres conseguir un regalo de monedas

		if (SonarClick && SonidoActivado == 1) {
			SoundIDClick = AndroidNativeAudio.play (FacebookManager.Instance.FileIDClick, 1.0f, -1f, 1, 0, 1.0f);
			SonarClick = false;
		}

		//Esto hace sonar el no!... lo guardo aqui porque me queda mas limpio

		if (SonarNo_no && SonidoActivado == 1) {
			SoundIDNoNo = AndroidNativeAudio.play (FacebookManager.Instance.FileIDNoNo, 1.0f, -1f, 1, 0, 1.0f);
			SonarNo_no = false;
		}

		//Esto hace sonar el sonido de monedas ganadas

		if (SonarCobroMonedas || SonarMonedasGanadas) {
			if (SonidoActivado == 1) {
				SoundIDMonedasGanadas = AndroidNativeAudio.play (FacebookManager.Instance.FileIDMonedasGanadas, 1.0f, -1f, 1, 0, 1.0f);
				SonarCobroMonedas = false;
				SonarMonedasGanadas = false;
			}
		}

		//Esto es por si quieren quitar el sonido del juego a demanda, se cancelan los sonidos!
		if (SonarClick || SonarNo_no || SonarCobroMonedas || SonarMonedasGanadas) {
			if (SonidoActivado == 0) {
				SonarClick = false;
				SonarNo_no = false;
				SonarCobroMonedas = false;
				SonarMonedasGanadas = false;
			}
		}

		//MENU PRINCIPAL (NO SHOP, NO OPTIONS, NO CREDITS ...)
		if (MenuActivo == 1 && ShopMenu == false) {
			OBSANOLogo.SetActive (true);
			if (SentMsg01DesActive == false) {
				GameObject.FindGameObjectWithTag ("Stars01").SendMessage ("DesactivarStars01");
				SentMsg01DesActive = true;
				SentMsg01Active = false;
			}
			if (SentMsgDesactivarLock01 == false) {
				GameObject.FindGameObjectWithTag ("MainCamera").SendMessage ("DesactivarLock01");
				SentMsgDesactivarLock01 = true;
				SentMsgActiveLock01 = false;
			}
			SettingsButton.SetActive (true);
			BackButton_Pack.SetActive (false);

			// When signed out, only the login button shows and the shop button sits at x 0. When
			// signed in, achievements and leaderboards appear and the shop button moves to x 48 to
			// leave room for them.
			if (Social.localUser.authenticated == false) {
				GPGLogIn.SetActive (true);
				GPGAchievements.SetActive (false);
				GPGLeaderBoards.SetActive (false);
				ShopButton.transform.gameObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (0, 18, 0); 	
			}

			if (Social.localUser.authenticated == true) {
				GPGLogIn.SetActive (false);
				GPGAchievements.SetActive (true);
				GPGLeaderBoards.SetActive (true);
				ShopButton.transform.gameObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (48, 18, 0); 	
			}
			// IdiomaJuego values 1 and 2 each activate their own play button variant, and other
			// values activate neither. The covers below follow FacebookManager.Instance.Idioma
			// instead.
			if (IdiomaJuego == 1) {
				PlayButton.SetActive (true);
			}
			if (IdiomaJuego == 2) {
				PlayButton_ES.SetActive (true);
			}

			if (FacebookManager.Instance.Idioma == 1) {
				CoversGModes [0].SetActive (true);
				CoversGModes [1].SetActive (false);
			}
			if (FacebookManager.Instance.Idioma == 2) {
				CoversGModes [0].SetActive (false);
				CoversGModes [1].SetActive (true);
			}

			//MISIONES BUTTON
			if (IdiomaJuego == 1) {
				MisionButton.SetActive (true);
			}
			if (IdiomaJuego == 2) {
				MisionButton_ES.SetActive (true);
			}

			// Covers are drawn at half alpha until TiempoActualTotal reaches 20 and fully opaque
			// from then on; for example, 19.9 gives alpha 0.5 and 20 gives 1. Raycasting on the
			// covers is not changed here.
			if (TiempoActualTotal < 20) {
				CoversGModes [0].transform.gameObject.GetComponent<Image> ().color = new Color (1f, 1f, 1f, .5f);
				CoversGModes [1].transform.gameObject.GetComponent<Image> ().color = new Color (1f, 1f, 1f, .5f);
			}

			if (TiempoActualTotal >= 20) {
				CoversGModes [0].transform.gameObject.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1f);
				CoversGModes [1].transform.gameObject.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1f);
			}
		}

		// With the menu inactive, this hides only the logo, settings and Play Games buttons; the
		// play and mission buttons are left as they are.
		if (MenuActivo == 0) {
			OBSANOLogo.SetActive (false);
			SettingsButton.SetActive (false);
			GPGLogIn.SetActive (false);
			GPGAchievements.SetActive (false);
			GPGLeaderBoards.SetActive (false);
		}

		//EN MENÚ (CUANDO LE DAS A SHOP SOLO TE APARECE LA TIENDA, SE QUITAN LOS DEMÁS BUTTONS)
		if (MenuActivo == 1 && ShopMenu == true) {
			BackButton_Pack.SetActive (true);
			OBSANOLogo.SetActive (false);
			SettingsButton.SetActive (false);
			GPGLogIn.SetActive (false);
			GPGAchievements.SetActive (false);
			GPGLeaderBoards.SetActive (false);
			PlayButton.SetActive (false);
			PlayButton_ES.SetActive (false);
			CoversGModes [0].SetActive (false);
			CoversGModes [1].SetActive (false);
			MisionButton.SetActive (false);
			MisionButton_ES.SetActive (false);
		} 

		//SO THAT THEY CAN'T SHOW UP IN MAIN MENU
		if (ShopMenu == false) {
			PanelItems.SetActive (false);
			PanelCoins.SetActive (false);
			CoinsText.gameObject.SetActive (false);
			RevivesText.gameObject.SetActive (false);
			SlowsText.gameObject.SetActive (false);
			ShieldsText.gameObject.SetActive (false);
			KeysText.gameObject.SetActive (false);
		}

		//EN MENÚ ACTIVO, CUANDO ... (SHOP ESTÉ ACTIVO ... )
		if (ShopMenu == true) {

			// The first shop tutorial is started once while FirstShopDone is 0. For as long as it
			// shows, touches on every RaycastObjShop image are blocked each frame, and nothing in
			// this Update turns them back on.
			if (FacebookManager.Instance.FirstShopDone == 0 && FacebookManager.Instance.ShowingFirstShopTuto == false) {
				FacebookManager.Instance.ShowingFirstShopTuto = true;
			}

			if (FacebookManager.Instance.ShowingFirstShopTuto) {
				for (int i = 0; i < RaycastObjShop.Length; i++) {
					RaycastObjShop [i].gameObject.GetComponent<Image> ().raycastTarget = false;
				}
			}

			PanelMisiones.SetActive (false);
			BackMisiones.SetActive (false);
			RaceModeButton.SetActive (false);
			RecordsMode.SetActive (false);
			SpaceModeButton.SetActive (false);
			PanelDif.SetActive (false);

			// Inside the shop the counts are read with GetInt without a HasKey check, so a missing
			// key reads as 0 here, unlike the reads above.
			Monedas = PlayerPrefs.GetInt ("Monedas");
			Shields = PlayerPrefs.GetInt ("Shields");
			Slows = PlayerPrefs.GetInt ("Slows");
			Revives = PlayerPrefs.GetInt ("Revives");
			Keys = PlayerPrefs.GetInt ("Keys");

			//POUR QU'ELLES SI AFFICHENT DANS LE SHOP
			CoinsText.gameObject.SetActive (true);
			RevivesText.gameObject.SetActive (true);
			SlowsText.gameObject.SetActive (true);
			ShieldsText.gameObject.SetActive (true);
			KeysText.gameObject.SetActive (true);

			CoinsText.text = Monedas.ToString ();
				
			//ESTO SIRVE PARA MOSTRAR EN NUMEROS QUE QUEREMOS
			if (Shields < 10) {
				ShieldsText.text = "0" + Shields.ToString ();
			} 

			if (Shields >= 10) {
				ShieldsText.text = Shields.ToString ();
			}

			if (Slows < 10) {
				SlowsText.text = "0" + Slows.ToString ();
			} 

			if (Slows >= 10) {
				SlowsText.text = Slows.ToString ();
			}

			if (Revives < 10) {
				RevivesText.text = "0" + Revives.ToString ();
			} 

			if (Revives >= 10) {
				RevivesText.text = Revives.ToString ();
			}

			if (Keys < 10) {
				KeysText.text = "0" + Keys.ToString ();
			} 

			if (Keys >= 10) {
				KeysText.text = Keys.ToString ();
			}

			// EN EL CASO DEL SHOP, SI NO TIENEN PACK01, NOSOTROS NOS PONEMOS EL BACK A LA DERECHA COMO SI NADA!
			// EN CASO CONTRARIO (SI LO TIENEN), COGEMOS ESA PANTALLA Y POSICION Y SE LO MEMOS AL BACK, INVISIBLE
			// PARA QUE QUEDE EN SU SITIO PARA STARTGAME y GAMEOVER (PORQUE MENU, START Y GAMEOVER COMPARTEN BACKBUTTON!
			BackButton_Pack.transform.localPosition = new Vector3 (BackButtonX - 35.7f, BackButtonY + 23, 0);

			// S SUMA O SE RESTAN MANEDAS DEPENDIENDO DE LAS OPCIONES ELEGIDAS EN EL SHOP
			if (FacebookManager.Instance.Coins1Purchased) {
				MonedasIniciales = Monedas;
				MonedasASumar = 3000;
				FacebookManager.Instance.Coins1Purchased = false;
				SumarMonedas = true;
			}

			if (FacebookManager.Instance.Coins2Purchased) {
				MonedasIniciales = Monedas;
				MonedasASumar = 7000;
				FacebookManager.Instance.Coins2Purchased = false;
				SumarMonedas = true;
			}

			if (FacebookManager.Instance.Coins3Purchased) {
				MonedasIniciales = Monedas;
				MonedasASumar = 11000;
				FacebookManager.Instance.Coins3Purchased = false;
				SumarMonedas = true;
			}

			if (FacebookManager.Instance.Coins4Purchased) {
				MonedasIniciales = Monedas;
				MonedasASumar = 15000;
				FacebookManager.Instance.Coins4Purchased = false;
				SumarMonedas = true;
			}

			if (FacebookManager.Instance.Coins5Purchased) {
				MonedasIniciales = Monedas;
				MonedasASumar = 21000;
				FacebookManager.Instance.Coins5Purchased = false;
				SumarMonedas = true;
			}

			// Each step writes Monedas + 50 to PlayerPrefs, and Monedas picks up the new value on
			// the next frame. At most one step happens per frame, and the timer restarts at 0.025
			// s after each step. At 60 frames per second a step takes two frames, so 3000 coins is
			// 60 steps, about 120 frames or two seconds. The font size switches between 19 and 21
			// so the counter pulses.
			if (SumarMonedas) {
				if (Monedas < MonedasIniciales + MonedasASumar) {
					CoinsText.fontSize = 19;
					timerSumarMonedas -= Time.deltaTime;
					if (timerSumarMonedas <= 0) {
						CoinsText.fontSize = 21;
						int iMonedass = Monedas + 50;
						PlayerPrefs.SetInt ("Monedas", iMonedass);
						timerSumarMonedas = 0.025f;
					}
				}
				// The count-up stops on exact equality with the target. All five pack amounts are
				// multiples of 50, so a run started from any Monedas lands on the target exactly.
				if (Monedas == MonedasIniciales + MonedasASumar) {
					CoinsText.fontSize = 19;
					SumarMonedas = false;
				}
			}

			// Spending counts down 10 coins per step through PlayerPrefs in the same way and
			// shares timerSumarMonedas with the count-up; for example, a MonedasARestar of 250
			// takes 25 steps.
			if (RestarMonedas) {
				if (Monedas > MonedasIniciales - MonedasARestar) {
					CoinsText.fontSize = 19;
					timerSumarMonedas -= Time.deltaTime;
					if (timerSumarMonedas <= 0) {
						int iMonedass = Monedas - 10;
						PlayerPrefs.SetInt ("Monedas", iMonedass);
						CoinsText.fontSize = 21;
						timerSumarMonedas = 0.025f;
					}
				}
				if (Monedas == MonedasIniciales - MonedasARestar) {
					CoinsText.fontSize = 19;
					RestarMonedas = false;
				}
			}
		}

		// SI YA NO ESTAS EN EL SHOP, SE BORRA Y YA ESTO NO SE VE
		if (ShopMenu == false) {
			PanelCoins.SetActive (false);
			PanelItems.SetActive (false);
			BackButton_Pack.transform.localPosition = new Vector3 (BackButtonX, BackButtonY, 0);
		}

		//PARTE DE SONIDO PARA LOS BUTTONS QUE TENEMOS EN LA TIENDA (YO CREO QUE SONARAN EN TODOS LAS TIENDAS QUE HAGAMOS ...)

		if (SonidoActivado == 1) {
			if (FacebookManager.Instance.PlayClick) {
				SoundIDClick = AndroidNativeAudio.play (FacebookManager.Instance.FileIDClick, 1.0f, -1f, 1, 0, 1.0f);
				FacebookManager.Instance.PlayClick = false;
			}
			if (FacebookManager.Instance.PlayNoNo) {
				SoundIDNoNo = AndroidNativeAudio.play (FacebookManager.Instance.FileIDNoNo, 1.0f, -1f, 1, 0, 1.0f);
				FacebookManager.Instance.PlayNoNo = false;
			}
		}

		//CUANDO ENTRAS EN EL MENU DE SETTINGS
		if (SettingsMenu == 1) {
			if (HelpMenu == 0 && CreditsMenu == 0) {
				BackButton_Pack.SetActive (true);
				if (SonidoActivado == 1) {
					SoundButton.SetActive (true);
					NoSoundButton.SetActive (false);
				}
				if (SonidoActivado == 0) {
					SoundButton.SetActive (false);
					NoSoundButton.SetActive (true);
				}
				if (Social.localUser.authenticated == false) {
					GPGLogInSettings.SetActive (true);
					GPGLogOut.SetActive (false);
				}

				if (Social.localUser.authenticated == true) {
					GPGLogInSettings.SetActive (false);
					GPGLogOut.SetActive (true);
				}
			} 

			if (HelpMenu == 1 || CreditsMenu == 1) {
				BackButton_Pack.SetActive (false);
				SoundButton.SetActive (false);
				NoSoundButton.SetActive (false);
				GPGLogInSettings.SetActive (false);
				GPGLogOut.SetActive (false);
			}
		}

		if (CreditsMenu == 1) {
			PanelCredits.SetActive (true);
			BackCredits.SetActive (true);
		} 

		if (CreditsMenu == 0) {
			PanelCredits.SetActive (false);
			BackCredits.SetActive (false);
		}//cuando no estas en el menu de creditos

		if (HelpMenu == 1) {
			PanelHelp.SetActive (true);
		}//cuando estamos en el cuadro de ayuda

		if (HelpMenu == 0) {
			PanelHelp.SetActive (false);
		}//cuando no estamos en el cuadro de ayuda

		// Outside settings, the sound and sign-in toggles are hidden every frame.
		if (SettingsMenu == 0) {
			SoundButton.SetActive (false);
			NoSoundButton.SetActive (false);
			GPGLogInSettings.SetActive (false);
			GPGLogOut.SetActive (false);
		}

		//ACTIVAR MISIONES
		if (MenuMisiones == 1) {
			if (SentMsg01Active == false) {
				GameObject.FindGameObjectWithTag ("Stars01").SendMessage ("ActivarStars01");
				SentMsg01Active = true;
				SentMsg01DesActive = false;
			}

			if (SentMsgActiveLock01 == false) {
				GameObject.FindGameObjectWithTag ("MainCamera").SendMessage ("ActivarLock01");
				SentMsgActiveLock01 = true;
				SentMsgDesactivarLock01 = false;
			}

			BackButton_Pack.SetActive (true);
			PlayButton.SetActive (false);
			PlayButton_ES.SetActive (false);
			CoversGModes [0].SetActive (false);
			CoversGModes [1].SetActive (false);
			MisionButton.SetActive (false);
			MisionButton_ES.SetActive (false);
		}//ACTIVAR MISIONES

		// Leaving missions sends the deactivate messages once. The main menu block uses the same
		// flags, so whichever block runs first sends the message and the other one skips it.
		if (MenuMisiones == 0) {
			if (SentMsg01DesActive == false) {
				GameObject.FindGameObjectWithTag ("Stars01").SendMessage ("DesactivarStars01");
				SentMsg01DesActive = true;
				SentMsg01Active = false;
			}
			if (SentMsgDesactivarLock01 == false) {
				GameObject.FindGameObjectWithTag ("MainCamera").SendMessage ("DesactivarLock01");
				SentMsgDesactivarLock01 = true;
				SentMsgActiveLock01 = false;
			}
		}//DESACTIVAR MISIONES

		//ACTIVAR RECORDS
		if (GameModes == 1) {
			BackButton_Pack.SetActive (true);
			PlayButton.SetActive (false);
			PlayButton_ES.SetActive (false);
			CoversGModes [0].SetActive (false);
			CoversGModes [1].SetActive (false);
			MisionButton.SetActive (false);
			MisionButton_ES.SetActive (false);
		}

		// ESTO NO LO ENTIENDO MUY BIEN, PERO QUITA DE LA PANTALLA CIERTOS BUTTONS (VALORAR ...) CUANTO PULSA EN BACKBUTTON
		// PARA IR ATRAS ... QUICK FIX!!
		if (MenuActivo == 1 && CreditsMenu == 0 && SettingsMenu == 0 || MenuMisiones == 1 || GameModes == 1) {
			if (ShopMenu == false) {
				ShopButton.SetActive (true);
			}
		}

		//CUANDO ESTAMOS EN MISIONES O EN GAMEMODES EL SHOP TIENE QUE ESTAR EN OTRO SITIO
		if (MenuMisiones == 1 || GameModes == 1) {
				// In missions or game modes, the shop button moves to x 130, overriding the 0 or
				// 48 set by the main menu block.
				ShopButton.transform.gameObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (130, 18, 0); 	
		}

		//ESTO NO LO ENTIENDO TAMPOCO... EN CAJA DE TIENDA, CREDITOS Y SETTINGS QUITA EL BUTTON DE TIENDA PARA QUE NO TE SALGA!
		if (ShopMenu || CreditsMenu == 1 || SettingsMenu == 1) {
			ShopButton.SetActive (false);
		}
	}//Fin de void Update ()

	public void LinkMoose ()
	{
		// Each Link method takes no arguments and opens a fixed external web address through
		// Application.OpenURL, which on a device hands the address to the system browser.
		Application.OpenURL ("http://www.bensound.com/royalty-free-music/track/moose");
	}

	public void LinkAnotherWay ()
	{
		// Works like LinkMoose, with a different address.
		Application.OpenURL ("http://dig.ccmixter.org/files/Psykick/52938 ");
	}

	public void LinkTranceDance ()
	{
		Application.OpenURL ("http://dig.ccmixter.org/files/Psykick/40201");
	}

	public void LinkFarAway ()
	{
		Application.OpenURL ("http://dig.ccmixter.org/files/Psykick/39713");
	}
}//FINAL DEL SCRIPT
