/*
 * Button handlers for the main menu. Each public method answers one UI press: starting Ninja mode,
 * answering the rate-app prompt, paging the help slides, moving back through the menus, sound,
 * language and vibration settings, the shop, Google Play Games, and the tutorial skin purchase.
 * They share state through the flags and counters on this partial class (MenuActivo, SettingsMenu,
 * CreditsMenu, HelpMenu, MenuMisiones, GameModes, ShopMenu, YesNoMenu) and through
 * FacebookManager.Instance, which keeps energy, language and prompt flags across scenes. Settings
 * that must survive a restart are written to PlayerPrefs as they change.
 */
using UnityEngine; 
using Assets.SimpleAndroidNotifications;
using System;

using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;

public partial class Main_Menu : MonoBehaviour
{
	// NINJA MODE
		public void NinjaButtonPress()
		{
		// Presses are ignored while a scene load is running, so a second tap cannot start another
		// transition.
		if(!LoadingSceneManager.Instance.LoadingScene)
		{
			// With TiempoActualTotal below 60 the mode stays locked and the else branch only shows
			// a notice.
			if(TiempoActualTotal >= 60)
			{
				// The mode starts only when the shop is closed, no exit is already pending and no
				// energy prompt is showing; YesNoMenu must also be set.
				if(!ShopMenu && YesNoMenu && !GameLoadingExit && !FacebookManager.Instance.YesNoEnergy )
				{
					// 10 energy is the entry cost checked here, so 10 passes and 9 falls through
					// to the warning below.
					if(FacebookManager.Instance.Energy >= 10)
					{
						// The flag is set on the persistent FacebookManager before the exit
						// starts, so the next scene can read which mode was chosen.
						FacebookManager.Instance.NinjaMode = true;

						SonarClick = true;


						QuitarSonido = true;
						// GameLoadingExit is set before LoadingExitFinished runs, which closes the
						// gate above against repeated presses.
						GameLoadingExit = true;
						LoadingExitFinished();

					}
					  // A separate check rather than an else: it reads Energy again after
					  // LoadingExitFinished has run.
					  if(FacebookManager.Instance.Energy < 10)
				    {
						SonarNo_no = true;

						// Advertencia de falta de Energia
					    MessLackEnergyPlay.SetActive(true);
					    PlayEnergyLowSound();
					    // YesNoEnergy marks the warning as open; BackButtonPressed reads it to
					    // close the warning and restore input.
					    FacebookManager.Instance.YesNoEnergy = true;

					    // IdiomaJuego picks the text here: 1 is English, 2 is Spanish, and any
					    // other value leaves the previous text.
					    if (IdiomaJuego == 1)
					    {
						    TextLackEnergyPlay.text = "You need at least 10 points of Energy to be able to play.";
					    }
					    if (IdiomaJuego == 2)
					    {
						    TextLackEnergyPlay.text = "Necesitas al menos 10 puntos de energia para poder jugar.";
					    }

					    // Turning off raycastTarget stops these images from taking taps while the
					    // warning is up. Indices 3 and 4 of CoversGModes are not touched, and the
					    // same list is turned back on in RateNowPress, RateLaterPress and the
					    // energy branch of BackButtonPressed.
					    PlayButton.gameObject.GetComponent<Image>().raycastTarget = false;
					    PlayButton_ES.gameObject.GetComponent<Image>().raycastTarget = false;
					    CoversGModes[0].gameObject.GetComponent<Image>().raycastTarget = false;
					    CoversGModes[1].gameObject.GetComponent<Image>().raycastTarget = false;
					    CoversGModes[2].gameObject.GetComponent<Image>().raycastTarget = false;
					    CoversGModes[5].gameObject.GetComponent<Image>().raycastTarget = false;
					    CoversGModes[6].gameObject.GetComponent<Image>().raycastTarget = false;
					    CoversGModes[7].gameObject.GetComponent<Image>().raycastTarget = false;
					    CoversGModes[8].gameObject.GetComponent<Image>().raycastTarget = false;
					    CoversGModes[9].gameObject.GetComponent<Image>().raycastTarget = false;
					    CoversGModes[10].gameObject.GetComponent<Image>().raycastTarget = false;
					    CoversGModes[11].gameObject.GetComponent<Image>().raycastTarget = false;
                        CoversGModes[12].gameObject.GetComponent<Image>().raycastTarget = false;
                        MisionButton.gameObject.GetComponent<Image>().raycastTarget = false;
					    MisionButton_ES.gameObject.GetComponent<Image>().raycastTarget = false;
					    PanelMisiones.gameObject.GetComponent<Image>().raycastTarget = false;
					    ScrollMisiones.gameObject.GetComponent<Image>().raycastTarget = false;
					}
			    }
			}else
			{
				 SonarNo_no = true;

				 // ShowingMessTime and timerMessGModes start a 2.5 second display of the
				 // locked-mode notice.
				 ShowingMessTime = true;
				 timerMessGModes = 2.5f;
				 // Ponemos el mensaje de no poder elegir el modo de juego
				 MessPanelDif.SetActive(true);
				 // The notice panel keeps its own x and z and takes the y of CoversGModes[8], so
				 // it lines up with that cover.
				 MessPanelDif.transform.position = new Vector3(MessPanelDif.transform.position.x,CoversGModes[8].transform.position.y, MessPanelDif.transform.position.z);
				// FacebookManager.Instance.Idioma picks the language of the notice: 1 shows the
				// English object and 2 the Spanish one.
				if(FacebookManager.Instance.Idioma == 1){MessNinja_EN.SetActive(true); MessNinja_ES.SetActive(false);}                         
				if(FacebookManager.Instance.Idioma == 2){MessNinja_EN.SetActive(false); MessNinja_ES.SetActive(true);}

				
				// The other modes' notices are hidden so only the Ninja notice is visible on the
				// shared panel.
				MessSpaceMode.SetActive(false);
				
				MessNormal_EN.SetActive(false);
				MessNormal_ES.SetActive(false);
				
				MessHard_EN.SetActive(false);
				MessHard_ES.SetActive(false);
			}
			}
		}

	// RATE APP YES
	public void RateNowPress()
	{
		SonarClick = true;

		// RateAppDone is saved as 1 so the choice outlasts a restart.
		FacebookManager.Instance.RateAppDone = 1;
		PlayerPrefs.SetInt("RateAppDone", FacebookManager.Instance.RateAppDone);

		// The played-games counter goes back to 0 and SePuedeSumarJuegosRate is cleared, which
		// stops further counting toward the prompt.
		FacebookManager.Instance.GamePlayedTimes = 0;
		PlayerPrefs.SetInt("GamePlayedTimes", FacebookManager.Instance.GamePlayedTimes);

		FacebookManager.Instance.SePuedeSumarJuegosRate = false;

		MessRateApp.SetActive(false);
		// Both prompt flags are cleared because the rate message can be open on top of the energy
		// state; BackButtonPressed hands off to RateLaterPress when both are set.
		FacebookManager.Instance.YesNoEnergy = false;
		FacebookManager.Instance.YesNoRate = false;
		
		PlayButton.gameObject.GetComponent<Image>().raycastTarget = true;
		PlayButton_ES.gameObject.GetComponent<Image>().raycastTarget = true;
		CoversGModes[0].gameObject.GetComponent<Image>().raycastTarget = true;
		CoversGModes[1].gameObject.GetComponent<Image>().raycastTarget = true;
		CoversGModes[2].gameObject.GetComponent<Image>().raycastTarget = true;
		CoversGModes[5].gameObject.GetComponent<Image>().raycastTarget = true;
		CoversGModes[6].gameObject.GetComponent<Image>().raycastTarget = true;
		CoversGModes[7].gameObject.GetComponent<Image>().raycastTarget = true;
		CoversGModes[8].gameObject.GetComponent<Image>().raycastTarget = true;
		CoversGModes[9].gameObject.GetComponent<Image>().raycastTarget = true;
		CoversGModes[10].gameObject.GetComponent<Image>().raycastTarget = true;
		CoversGModes[11].gameObject.GetComponent<Image>().raycastTarget = true;
		CoversGModes[12].gameObject.GetComponent<Image>().raycastTarget = true;
		MisionButton.gameObject.GetComponent<Image>().raycastTarget = true;
		MisionButton_ES.gameObject.GetComponent<Image>().raycastTarget = true;
		PanelMisiones.gameObject.GetComponent<Image>().raycastTarget = true;
		ScrollMisiones.gameObject.GetComponent<Image>().raycastTarget = true;
		
		// The market: scheme opens this app's store page in the Android store client.
		Application.OpenURL("market://details?id=" + "com.MELBEBEX.FingerDashNeon");
		
	}
	
	// RATE APP NO
	public void RateLaterPress()
	{
		SonarClick = true;

		// Only the counter is reset here and RateAppDone is left unset, which is how this differs
		// from RateNowPress.
		FacebookManager.Instance.GamePlayedTimes = 0;
		PlayerPrefs.SetInt("GamePlayedTimes", FacebookManager.Instance.GamePlayedTimes);
		
		FacebookManager.Instance.SePuedeSumarJuegosRate = false;
		
		MessRateApp.SetActive(false);
		FacebookManager.Instance.YesNoEnergy = false;
		FacebookManager.Instance.YesNoRate = false;
		
		PlayButton.gameObject.GetComponent<Image>().raycastTarget = true;
		PlayButton_ES.gameObject.GetComponent<Image>().raycastTarget = true;
		CoversGModes[0].gameObject.GetComponent<Image>().raycastTarget = true;
		CoversGModes[1].gameObject.GetComponent<Image>().raycastTarget = true;
		CoversGModes[2].gameObject.GetComponent<Image>().raycastTarget = true;
		CoversGModes[5].gameObject.GetComponent<Image>().raycastTarget = true;
		CoversGModes[6].gameObject.GetComponent<Image>().raycastTarget = true;
		CoversGModes[7].gameObject.GetComponent<Image>().raycastTarget = true;
		CoversGModes[8].gameObject.GetComponent<Image>().raycastTarget = true;
		CoversGModes[9].gameObject.GetComponent<Image>().raycastTarget = true;
		CoversGModes[10].gameObject.GetComponent<Image>().raycastTarget = true;
		CoversGModes[11].gameObject.GetComponent<Image>().raycastTarget = true;
		CoversGModes[12].gameObject.GetComponent<Image>().raycastTarget = true;
		MisionButton.gameObject.GetComponent<Image>().raycastTarget = true;
		MisionButton_ES.gameObject.GetComponent<Image>().raycastTarget = true;
		PanelMisiones.gameObject.GetComponent<Image>().raycastTarget = true;
		ScrollMisiones.gameObject.GetComponent<Image>().raycastTarget = true;
	}

	// FUNCION PARA LA FLECHA DERECHA DEL HELP MENU
	public void RightHelpMenu()
	{
		SonarClick = true;

		// Finds the one visible slide, hides it and shows the next, then returns so the newly
		// shown slide is not handled in the same loop.
		for(int i = 0; i < SlidesHelpMenu.Length; i++)
		{
			if(SlidesHelpMenu[i].activeSelf)
			{
				SlidesHelpMenu[i].SetActive(false);
				
				SlidesHelpMenu[i + 1].SetActive(true);
				
				return;
			}
		}
	}
	
	// FUNCION PARA LA FLECHA IZQUIERDA DEL HELP MENU
	public void LeftHelpMenu()
	{
		SonarClick = true;

		// Same search as RightHelpMenu but steps back to the slide before the visible one.
		for(int i = 0; i < SlidesHelpMenu.Length; i++)
		{
			if(SlidesHelpMenu[i].activeSelf)
			{
				SlidesHelpMenu[i].SetActive(false);
				
				SlidesHelpMenu[i - 1].SetActive(true);
				
				return;
			}
		}
	}

	// BOTON ATRAS
	public void BackButtonPressed()
	{
		SonarClick = true;

		// Solo cuando estemos en el menu principal y no se este reproduciendo ninguna animación
		if (MenuActivo == 1 && OBSANOLogo.transform.gameObject.GetComponent<Animation>().IsPlaying("EntranceMainMenu") == false && !FacebookManager.Instance.YesNoEnergy && !ShopMenu)
		{
			
			// Seconds until full energy, counted as 60 seconds for each point missing from 100.
			// Example: Energy 70 gives (100 - 70) * 60 = 1800 seconds, a notice 30 minutes later;
			// at 100 the value is 0 and no notice is queued.
			FacebookManager.Instance.LeftTimeForEnergy = (100 - FacebookManager.Instance.Energy) * 60;
			
			if (FacebookManager.Instance.LeftTimeForEnergy > 0)
			{
                string title = string.Empty;
                string content = string.Empty;

                if (FacebookManager.Instance.Idioma == 1) { title = "Let's Dash again!"; content = "Your energy is at 100%!"; }
                if (FacebookManager.Instance.Idioma == 2) { title = "Corramos de nuevo!"; content = "Tu energia está al 100%!"; }
                NotificationManager.SendWithAppIcon(TimeSpan.FromSeconds(FacebookManager.Instance.LeftTimeForEnergy), title, content, new Color(0.95f, 0.1f, 0.6f), NotificationIcon.Event, false);
			}
			// Para poner una noti cuando se pueda recoger el Espin De la ruleta: 10:00, 17:00, 20:00
			DateTime fechaactual = System.DateTime.Now;		
			// With no stored time, the next spin time equals now, so the check below fails and no
			// spin notice is sent.
			DateTime fechaasiguiente =  System.DateTime.Now;

			if(!PlayerPrefs.HasKey("HoraASeguir"))
			{
				fechaasiguiente = fechaactual;
			}
			if(PlayerPrefs.HasKey("HoraASeguir"))
			{
				// HoraASeguir holds the result of DateTime.ToBinary as a decimal string, so it is
				// parsed to a long and rebuilt with FromBinary.
				long fechaapuntarbinary = System.Convert.ToInt64(PlayerPrefs.GetString("HoraASeguir"));
				DateTime fecha = DateTime.FromBinary(fechaapuntarbinary);	
				fechaasiguiente = fecha;
			}

			// A notice is queued only if the stored time is still ahead. Example: stored time two
			// hours ahead gives LeftTimeForSpin 7200 seconds.
			if(fechaasiguiente > fechaactual)
			{
                string titleSpin = string.Empty;
                string contentSpin = string.Empty;

                if (FacebookManager.Instance.Idioma == 1) { titleSpin = "Let's spin the Wheel!"; contentSpin = "You've got a new free spin!"; }
                if (FacebookManager.Instance.Idioma == 2) { titleSpin = "Gira la Rueda!"; contentSpin = "Tienes un nuevo giro gratis!"; }
                FacebookManager.Instance.LeftTimeForSpin = (int)(fechaasiguiente - fechaactual).TotalSeconds;
				
				NotificationManager.SendWithAppIcon(TimeSpan.FromSeconds(FacebookManager.Instance.LeftTimeForSpin), titleSpin, contentSpin, new Color(0.0f, 0.6f, 1f), NotificationIcon.Clock, false);
			}

			// Días
			string title2 = string.Empty;
			string content2 = string.Empty;
			
			if (FacebookManager.Instance.Idioma == 1){title2 = "Let's dash!"; content2 = "There are still missions to accomplish!";}
			if (FacebookManager.Instance.Idioma == 2){title2 = "A correr!"; content2 = "Aun hay misiones por cumplir!";}

            // 172800 seconds is 48 hours, so with the other calls below the reminders land at days
            // 1, 2, 3 and 5 after leaving.
            NotificationManager.SendWithAppIcon(TimeSpan.FromSeconds(172800), title2, content2, new Color(0.9f, 0.9f, 0.3f), NotificationIcon.Star, false);
            NotificationManager.SendWithAppIcon(TimeSpan.FromDays(3), title2, content2, new Color(0.9f, 0.9f, 0.3f), NotificationIcon.Star, false);

            string title3 = string.Empty;
            string content3 = string.Empty;

            if (FacebookManager.Instance.Idioma == 1) { title3 = "Let's dash!"; content3 = "Can you get to the space?"; }
            if (FacebookManager.Instance.Idioma == 2) { title3 = "A correr!"; content3 = "Puedes llegar al espacio?"; }

            NotificationManager.SendWithAppIcon(TimeSpan.FromDays(1), title3, content3, new Color(0.3f, 0.9f, 0.95f), NotificationIcon.Crown, false);
			NotificationManager.SendWithAppIcon(TimeSpan.FromDays(5), title3, content3, new Color(0.3f, 0.9f, 0.95f), NotificationIcon.Crown, false);

			// This block runs only from the main menu with its entrance animation done and no
			// energy prompt or shop open; the lower branches handle back presses from every other
			// screen.
			Application.Quit();
		}

		// Si estamos en el menu de FB
		if(FacebookMenu == true)
		{
			// Leaving the Facebook menu puts MenuActivo back to 1 and shows the main buttons in
			// the current language.
			FacebookMenu = false;
			
			MenuActivo = 1;
			
			if(IdiomaJuego == 1){PlayButton.SetActive(true);}
			if(IdiomaJuego == 2){PlayButton_ES.SetActive(true);}
			
			if(FacebookManager.Instance.Idioma == 1){CoversGModes[0].SetActive(true); CoversGModes[1].SetActive(false);}
			if(FacebookManager.Instance.Idioma == 2){CoversGModes[0].SetActive(false); CoversGModes[1].SetActive(true);}
			
			if(IdiomaJuego == 1){MisionButton.SetActive(true);}
			if(IdiomaJuego == 2){MisionButton_ES.SetActive(true);}
			
			return;
		}
		
		// Si estamos en Settings
		if(CreditsMenu == 0 && HelpMenu == 0 && SettingsMenu == 1)
		{
			SettingsMenu = 0;
			
			for(int i=0; i < SettingsLines.Length; i++)
			{
				SettingsLines[i].SetActive(false);
			}
			
			BackSettings.SetActive(false);
			
			MenuActivo = 1;
			
			if(IdiomaJuego == 1){PlayButton.SetActive(true);}
			if(IdiomaJuego == 2){PlayButton_ES.SetActive(true);}
			
			if(FacebookManager.Instance.Idioma == 1){CoversGModes[0].SetActive(true); CoversGModes[1].SetActive(false);}
			if(FacebookManager.Instance.Idioma == 2){CoversGModes[0].SetActive(false); CoversGModes[1].SetActive(true);}
			
			if(IdiomaJuego == 1){MisionButton.SetActive(true);}
			if(IdiomaJuego == 2){MisionButton_ES.SetActive(true);}
			return;
		}
		
		
		
		// Si estamos en Credits
		if(CreditsMenu == 1 && SettingsMenu == 1)
		{
			// Back from credits shows the settings lines again and clears CreditsMenu while
			// SettingsMenu stays 1, so a second back press closes settings.
			int i=0;
			
			for(i=0; i < SettingsLines.Length; i++)
			{
				SettingsLines[i].SetActive(true);
			}
			
			CreditsMenu = 0;
			
			return;
		}
		
		// Si estamos en Help
		if(HelpMenu == 1 && SettingsMenu == 1)
		{
			for(int i=0; i < SettingsLines.Length; i++)
			{
				SettingsLines[i].SetActive(true);
			}
			
			HelpMenu = 0;

			return;
		}
		
		
		// Menu Misiones
		if(MenuMisiones == 1 && !ShopMenu && !YesNoMenu && !GameLoadingExit && !FacebookManager.Instance.YesNoEnergy)
		{
			// Clears the first 15 entries of both selection arrays, so each must hold at least 15
			// items.
			for(int i=0; i < 15; i++)
			{
				// El Array se inicializa a False, y solo cuando se clicke algun nivel se pone a True
				SelectPack01[i] = false;
				SelectPack02[i] = false;
			}
			// Para que asi en el boton OK solo aparezca los nuevos niveles seleccionados
			backselect = false;
			
			// MenuMisiones is set to 0 before ActivarBotonesNiveles is called, so that method sees
			// the menu as closed.
			MenuMisiones = 0;
			
			MenuActivo = 1;
			
			ActivarBotonesNiveles();
			
			return;
		}

		
		// MENU MISIONES YES NO
		if(MenuMisiones == 1 && !ShopMenu && YesNoMenu)
		{
			MessKey.SetActive(false);
			GetKeyButton.SetActive(false);
			OkButton.SetActive(false);
			YesUnlock.SetActive(false);
			NoButton.SetActive(false);
			PanelMisiones.SetActive(true);
			BackMisiones.SetActive(true);
			YesNoMenu = false;
			ActivarRayCastMisiones();
			return;
		}

		
		// GameModes
		if(GameModes == 1 && !ShopMenu && !YesNoMenu && !GameLoadingExit && !FacebookManager.Instance.YesNoEnergy)
		{
			MenuActivo = 1;
			// Setting timerMessGModes to 0 ends any mode notice still on screen when the player
			// backs out.
			timerMessGModes = 0.0f;
			GameModes = 0;
			ActivarBotonesModes();
			
			if(IdiomaJuego == 1){PlayButton.SetActive(true);}
			if(IdiomaJuego == 2){PlayButton_ES.SetActive(true);}
			
			if(FacebookManager.Instance.Idioma == 1){CoversGModes[0].SetActive(true); CoversGModes[1].SetActive(false);}
			if(FacebookManager.Instance.Idioma == 2){CoversGModes[0].SetActive(false); CoversGModes[1].SetActive(true);}
			
			if(IdiomaJuego == 1){MisionButton.SetActive(true);}
			if(IdiomaJuego == 2){MisionButton_ES.SetActive(true);}
			
			
			return;
		}
		
		// GameModes YesNo
		if(GameModes == 1 && !ShopMenu && YesNoMenu && !GameLoadingExit && !FacebookManager.Instance.YesNoEnergy)
		{
			PanelDif.SetActive(false);
			RaceSelect = false;
			SpaceSelect = false;
			timerMessGModes = 0.0f;
			YesNoMenu = false;
			return;
		}

		
		// ShopMenu
		if(ShopMenu && !ShopYesNoMenu)
		{
			// De esta forma hacemos que al volver a la tienda se actualicen las monedas de la nueva sumativa o resta
			if(RestarMonedas)
			{
				Monedas = MonedasIniciales - MonedasARestar;
				PlayerPrefs.SetInt("Monedas", Monedas);
				CoinsText.fontSize = 19;
				RestarMonedas = false;
			}
			if(SumarMonedas)
			{
				Monedas = MonedasIniciales + MonedasASumar;
				PlayerPrefs.SetInt("Monedas", Monedas);
				CoinsText.fontSize = 19;
				SumarMonedas = false;
			}
			
			// Both flags are cleared above, so this block runs on every back press that reaches
			// the shop branch.
			if(!RestarMonedas && !SumarMonedas)
			{
				// Moving the window to x 30 takes it off screen; ShopButtonPressed brings it back
				// to x 0.
				ShopWindow.transform.gameObject.transform.position = new Vector3(30f, ShopWindow.transform.position.y, ShopWindow.transform.position.z);
				ShopMenu = false;
				PanelItems.SetActive(false);
				PanelCoins.SetActive(false);
				PanelSkins.SetActive(false);
				PanelShop.SetActive(false);
				
				// Para activar los botones de niveles y los modos de juego, solo si venimos de estos menus
				if(MenuMisiones == 1){ActivarBotonesNiveles();}
				if(GameModes == 1){ActivarBotonesModes();}
				
				// Para activar los botones del menu principal, si venimos de el y no del modo de juego o de la pantalla de niveles
				if(GameModes == 0 && MenuMisiones == 0)
				{
					MenuActivo = 1;
					
					if(IdiomaJuego == 1){PlayButton.SetActive(true);}
					if(IdiomaJuego == 2){PlayButton_ES.SetActive(true);}
					
					if(FacebookManager.Instance.Idioma == 1){CoversGModes[0].SetActive(true); CoversGModes[1].SetActive(false);}
					if(FacebookManager.Instance.Idioma == 2){CoversGModes[0].SetActive(false); CoversGModes[1].SetActive(true);}
					
					if(IdiomaJuego == 1){MisionButton.SetActive(true);}
					if(IdiomaJuego == 2){MisionButton_ES.SetActive(true);}
				}
			}
			return;
		}

		
		// ENERGY PLAY
		if(FacebookManager.Instance.YesNoEnergy == true && !FacebookManager.Instance.YesNoRate)
		{	
			MessLackEnergyPlay.SetActive(false);
			FacebookManager.Instance.YesNoEnergy = false;
			
			PlayButton.gameObject.GetComponent<Image>().raycastTarget = true;
			PlayButton_ES.gameObject.GetComponent<Image>().raycastTarget = true;
			CoversGModes[0].gameObject.GetComponent<Image>().raycastTarget = true;
			CoversGModes[1].gameObject.GetComponent<Image>().raycastTarget = true;
			CoversGModes[2].gameObject.GetComponent<Image>().raycastTarget = true;
			CoversGModes[5].gameObject.GetComponent<Image>().raycastTarget = true;
			CoversGModes[6].gameObject.GetComponent<Image>().raycastTarget = true;
			CoversGModes[7].gameObject.GetComponent<Image>().raycastTarget = true;
			CoversGModes[8].gameObject.GetComponent<Image>().raycastTarget = true;
			CoversGModes[9].gameObject.GetComponent<Image>().raycastTarget = true;
			CoversGModes[10].gameObject.GetComponent<Image>().raycastTarget = true;
			CoversGModes[11].gameObject.GetComponent<Image>().raycastTarget = true;
			CoversGModes[12].gameObject.GetComponent<Image>().raycastTarget = true;
			MisionButton.gameObject.GetComponent<Image>().raycastTarget = true;
			MisionButton_ES.gameObject.GetComponent<Image>().raycastTarget = true;
			PanelMisiones.gameObject.GetComponent<Image>().raycastTarget = true;
			ScrollMisiones.gameObject.GetComponent<Image>().raycastTarget = true;
		}else if(FacebookManager.Instance.YesNoEnergy == true && FacebookManager.Instance.YesNoRate == true)
		{
			RateLaterPress();
		}
	}
	
	
	// FUNCION PARA APAGAR EL SONIDO
	public void NoSoundButtonPressed()
	{
		// Sonido 1 is the value PlayEnergyLowSound treats as sound on, so this press turns sound
		// on and sets PonerMusica; no click sound is requested here.
		NoSoundButton.SetActive(false);
		SoundButton.SetActive(true);
		PlayerPrefs.SetInt("Sonido", 1);
		SonidoActivado = (PlayerPrefs.GetInt("Sonido"));
		PonerMusica = true;
	} 
	
	// FUNCION PARA ENCENDER EL SONIDO
	public void SoundButtonPressed()
	{
		SonarClick = true;

		NoSoundButton.SetActive(true);
		SoundButton.SetActive(false);
		// Writes 0, which turns sound off.
		PlayerPrefs.SetInt("Sonido", 0);
		SonidoActivado = (PlayerPrefs.GetInt("Sonido"));
	}
	
	// ENTRAR SETTINGS MENU
	public void SettingsButtonPressed()
	{
		SonarClick = true;

		// Tiempo para que se oculte el mensaje del modo de juego si lo hubiera
		timerMessGModes = 0.0f;

		// Entering settings sets MenuActivo to 0, which keeps the main-menu back branch from
		// quitting the app while settings is open.
		SettingsMenu = 1;
		
		BackSettings.SetActive(true);
		
		for(int i=0; i < SettingsLines.Length; i++)
		{
			SettingsLines[i].SetActive(true);
		}
		
		MenuActivo = 0;
		
		PlayButton.SetActive(false);
		PlayButton_ES.SetActive(false);
		
		CoversGModes[0].SetActive(false);
		CoversGModes[1].SetActive(false);
		
		MisionButton.SetActive(false);
		MisionButton_ES.SetActive(false);
	}
	
	// ABRIR TIENDA
	public void ShopButtonPressed()
	{
		// The shop cannot open over a yes/no dialog.
		if(!YesNoMenu)
		{
			SonarClick = true;

			ShopMenu = true;
				
			PanelItems.SetActive(true);
			PanelCoins.SetActive(true);
			PanelSkins.SetActive(true);
			PanelShop.SetActive(true);
				
			// Solo si se ha pulsado desde los modos de juego o del menu de niveles nos aseguramos de desactivar los botones correspondientes
			if(MenuMisiones == 1){ActivarBotonesNiveles();}
			if(GameModes == 1){ActivarBotonesModes();}
				
			ShopWindow.transform.gameObject.transform.position = new Vector3(0f, ShopWindow.transform.position.y, ShopWindow.transform.position.z);
		}
	}
	
	// PARA ACTIVAR LA GPGS
	public void GpgInButtonPressed()
	{
		SonarClick = true;

		FacebookManager.Instance.ConnectToGoogleServices();
		// CargarInfoAlEntrar is set right after asking to connect, so saved info is loaded when
		// the Google connection finishes.
		FacebookManager.Instance.CargarInfoAlEntrar = true;
	}
	
	// PARA DESACTIVAR LA GPGS
	public void GpgOutButtonPressed()
	{
		SonarClick = true;

		FacebookManager.Instance.DisconnectToGoogleServices();
		// Saving 0 to LogInGoogleAuto stops the automatic sign-in on later launches, and the
		// manager's copy is read back from PlayerPrefs so the two match.
		PlayerPrefs.SetInt("LogInGoogleAuto", 0);
		FacebookManager.Instance.LogInGoogleAuto = PlayerPrefs.GetInt("LogInGoogleAuto");
	}
	
	// ENTRAR ACHIEVEMENTS
	public void AchievementsPressed()
	{
		SonarClick = true;

		FacebookManager.Instance.ToAchievements();
	}
	
	// ENTRAR LEADERBOARDS
	public void LeaderboradPressed()
	{		
		SonarClick = true; 

		FacebookManager.Instance.ToLeaderBoard();
	}
	
	// FUNCION PARA CAMBIAR EL IDIOMA A INGLES DESDE AJUSTES
	public void EnglishButtonPressed()
	{
		SonarClick = true;

		// The language is saved to PlayerPrefs and to the shared manager, then CambiarIdioma
		// updates the UI.
		PlayerPrefs.SetInt("Idioma", 1);
		FacebookManager.Instance.Idioma = 1;
		
		for(int i=0; i < SettingsLines.Length; i++)
		{
			// Turning each line off and on again makes its OnEnable handlers run again, so the
			// settings rows redraw with the new value.
			SettingsLines[i].SetActive(false);
			SettingsLines[i].SetActive(true);
		}
		CambiarIdioma();
	}
	
	// FUNCION PARA CAMBIAR EL IDIOMA A ESPAÑOL DESDE AJUSTES
	public void SpanishButtonPressed()
	{
		// Same as EnglishButtonPressed with value 2, but no click sound is requested.
		PlayerPrefs.SetInt("Idioma", 2);
		FacebookManager.Instance.Idioma = 2;
		
		for(int i=0; i < SettingsLines.Length; i++)
		{
			SettingsLines[i].SetActive(false);
			SettingsLines[i].SetActive(true);
		}
		CambiarIdioma();
	}
	
	// FUNCION PARA DESACTIVAR LA VIBRACION DESDE SETTINGS MENU
	public void VibrateButtonPressed()
	{
		// Switches Vibrar between 1 and 0. The return after each branch matters: without it the
		// second check would see the new value and switch it straight back. Any value other than 0
		// or 1 leaves the setting unchanged.
		if(FacebookManager.Instance.Vibrar == 1)
		{
			SonarClick = true;

			PlayerPrefs.SetInt("Vibrar", 0);
			FacebookManager.Instance.Vibrar = PlayerPrefs.GetInt("Vibrar");
			
			for(int i=0; i < SettingsLines.Length; i++)
			{
				SettingsLines[i].SetActive(false);
				SettingsLines[i].SetActive(true);
			}
			return;
		}
		if(FacebookManager.Instance.Vibrar == 0)
		{
			SonarClick = true;

			PlayerPrefs.SetInt("Vibrar", 1);
			FacebookManager.Instance.Vibrar = PlayerPrefs.GetInt("Vibrar");
			for(int i=0; i < SettingsLines.Length; i++)
			{
				SettingsLines[i].SetActive(false);
				SettingsLines[i].SetActive(true);
			}
			return;
		}
	}
	
	
	/// <summary>
	/// Hides the settings rows and shows the credits, with the scroll content moved back to local y
	/// 0 so it opens at the top.
	/// </summary>
	public void CreditsButtonPressed()
	{
		SonarClick = true;

		for(int i=0; i < SettingsLines.Length; i++)
		{
			SettingsLines[i].SetActive(false);
		}
		CreditsMenu = 1;
		ScrollCredits.transform.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(ScrollCredits.transform.gameObject.GetComponent<RectTransform>().localPosition.x, 0f, ScrollCredits.transform.gameObject.GetComponent<RectTransform>().localPosition.z);
	}
	
	
	/// <summary>
	/// Opens help on its first slide, with every other slide hidden first; SlidesHelpMenu needs at
	/// least one entry.
	/// </summary>
	public void HelpButtonPressed()
	{
		int i=0;
		
		for(i=0; i < SettingsLines.Length; i++)
		{
			SettingsLines[i].SetActive(false);
		}
		
		// Pagina 1
				
		for(i=0; i < SlidesHelpMenu.Length; i++)
		{
			SlidesHelpMenu[i].SetActive(false);
		}
		
		SlidesHelpMenu[0].SetActive(true);
		
		HelpMenu = 1;
	}
	
	void PlayEnergyLowSound()
	{
		// The local variable hides the field of the same name, so the field is not changed here.
		int SonidoActivado = (PlayerPrefs.GetInt("Sonido"));
		if(SonidoActivado == 1)
		{
			// The sound id is kept in SoundIDEnergyLow, and the clip comes from the file id loaded
			// on FacebookManager.
			SoundIDEnergyLow = AndroidNativeAudio.play(FacebookManager.Instance.FileIDEnergyLow, 1f, -1f, 1, 0, 1.0f);
		}
	}
	
	
	// Funciones del botón de compra con Gemas que aparece cuando abres el cofre de Skin para comprar uno
	// ----------------------------
	public void PurchaseSkinTuto()
	{
		// Restamos las gemas
		int GemasTotales = PlayerPrefs.GetInt("Gemas");
		// Takes 200 gems from the saved total. Example: 350 becomes 150.
		PlayerPrefs.SetInt("Gemas", GemasTotales - 200);
		
		// The reward coroutine runs on this component, so it stops if this menu object is disabled
		// or destroyed.
		StartCoroutine(SkinChest.Instance.GiveSkinReward());
		
		// Marks the first shop tutorial as done, hides the purchase notice and lets the items
		// panel scroll again.
		FacebookManager.Instance.EndShopTutoPressed = true;
		FacebookManager.Instance.ShowingFirstShopTuto = false;
		AvisoCompra.SetActive(false);
		PanelItems.GetComponent<ScrollRect>().enabled = true;
	}
}
