/*
 * Drives the main menu's language switch, mode launch, rewarded-ad energy grant, saved-progress
 * refresh and shop purchase prompts. All of these work on fields of the shared partial class and
 * on the FacebookManager singleton, which carries language, mode and board choices into the loaded
 * scene. LoadingExitFinished turns the menu's selection flags into FacebookManager flags before
 * starting the load. ShowRewardedAd passes its outcome to HandleShowResult. Each Press method
 * first settles any pending coin change, then opens a buy or not-enough dialog and locks shop
 * input; ShopYesNoMenu stays true, so later presses return at once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public partial class Main_Menu : MonoBehaviour 
{
    /// <summary>
    /// Shows one language's copy of each paired title, button and text and hides the other, based
    /// on FacebookManager.Instance.Idioma. IdiomaJuego is refreshed from PlayerPrefs first, but it
    /// plays no part in which branch runs.
    /// </summary>
    void CambiarIdioma()
    {
        // PlayerPrefs.GetInt returns 0 when the "Idioma" key has never been saved.
        IdiomaJuego = PlayerPrefs.GetInt("Idioma");

        // Idioma 1 selects the English set: each _EN/En object is shown and its _ES/Es twin
        // hidden.
        if (FacebookManager.Instance.Idioma == 1) 
		{
			// These titles are hidden by switching their Renderer off rather than by deactivating
			// the GameObject, so the object and its other components stay active.
			MissionTtl_EN.transform.gameObject.GetComponent<Renderer> ().enabled = true;
			MissionTtl_ES.transform.gameObject.GetComponent<Renderer> ().enabled = false;

			TitleComing.text = "COMING SOON!!";

			// Every mission label gets the same text, and an empty array is simply skipped.
			for (int i = 0; i < TextosMisiones.Length; i++) 
			{
				TextosMisiones [i].text = "PLAY";
			}

			DM_MainTitle_EN.transform.gameObject.GetComponent<Renderer> ().enabled = true;
			DM_MainTitle_ES.transform.gameObject.GetComponent<Renderer> ().enabled = false;

			RaceTitleEn.SetActive (true);
			RaceTitleEs.SetActive (false);

			SpaceTitleEn.SetActive (true);
			SpaceTitleEs.SetActive (false);

			EasyTitle_EN.SetActive (true);
			EasyTitle_ES.SetActive (false);

			HardTitle_EN.SetActive (true);
			HardTitle_ES.SetActive (false);

			// The music title switches its Image component, not the GameObject, unlike the
			// SetActive pairs around it.
			MusicTitle.transform.gameObject.GetComponent<Image> ().enabled = true;
			MusicTitle_ES.transform.gameObject.GetComponent<Image> ().enabled = false;

			GameDesign_En.SetActive (true);
			GameDesign_Es.SetActive (false);

			GraphicDesign_En.SetActive (true);
			GraphicDesign_Es.SetActive (false);

			Tools_En.SetActive (true);
			Tools_Es.SetActive (false);

			GetEnergyButtonEn.SetActive (true);
			GetEnergyButtonEs.SetActive (false);

			EasyRc.SetActive (true);
			EasyRc_ES.SetActive (false);

			HardRc.SetActive (true);
			HardRc_ES.SetActive (false);

			// The rate prompt text is rewritten, and both the English "now" and "later" buttons
			// are shown while both Spanish ones are hidden.
			RateUsText.text = "DO YOU LIKE THIS GAME?\nRATE US AND GIVE US YOUR OPINION! ; )";
			RateNowEn.SetActive (true);
			RateLaterEn.SetActive (true);
			RateNowEs.SetActive (false);
			RateLaterEs.SetActive (false);
        }

        // Idioma 2 is the exact mirror of the branch above. For any value other than 1 or 2,
        // neither branch runs and the UI keeps whatever language it last showed.
        if (FacebookManager.Instance.Idioma == 2) 
		{
			MissionTtl_EN.transform.gameObject.GetComponent<Renderer> ().enabled = false;
			MissionTtl_ES.transform.gameObject.GetComponent<Renderer> ().enabled = true;

			TitleComing.text = "PROXIMAMENTE!!";

			for (int i = 0; i < TextosMisiones.Length; i++) 
			{
				TextosMisiones [i].text = "JUGAR";
			}

			DM_MainTitle_EN.transform.gameObject.GetComponent<Renderer> ().enabled = false;
			DM_MainTitle_ES.transform.gameObject.GetComponent<Renderer> ().enabled = true;

			RaceTitleEn.SetActive (false);
			RaceTitleEs.SetActive (true);

			SpaceTitleEn.SetActive (false);
			SpaceTitleEs.SetActive (true);

			EasyTitle_EN.SetActive (false);
			EasyTitle_ES.SetActive (true);

			HardTitle_EN.SetActive (false);
			HardTitle_ES.SetActive (true);

			MusicTitle.transform.gameObject.GetComponent<Image> ().enabled = false;
			MusicTitle_ES.transform.gameObject.GetComponent<Image> ().enabled = true;

			GameDesign_En.SetActive (false);
			GameDesign_Es.SetActive (true);

			GraphicDesign_En.SetActive (false);
			GraphicDesign_Es.SetActive (true);

			Tools_En.SetActive (false);
			Tools_Es.SetActive (true);

			GetEnergyButtonEn.SetActive (false);
			GetEnergyButtonEs.SetActive (true);

			EasyRc.SetActive (false);
			EasyRc_ES.SetActive (true);

			HardRc.SetActive (false);
			HardRc_ES.SetActive (true);

			RateUsText.text = "TE GUSTA ESTE JUEGO?\nCALIFICANOS Y DANOS TU OPINION! : )";
			RateNowEn.SetActive (false);
			RateLaterEn.SetActive (false);
			RateNowEs.SetActive (true);
			RateLaterEs.SetActive (true);

		}
	}
	
	/// <summary>
	/// Runs when the loading transition's exit finishes. It picks a destination from the menu's
	/// selection flags. The first true flag in the order endless, race, space wins. If none of them
	/// is set, the chosen pack boards are used.
	/// </summary>
	public void LoadingExitFinished()
	{
		print ("loading exit finished recieved");

		// All three special modes load the same "Endless_01" scene, and all set EsEndLess. The
		// extra RaceMode or SpaceMode flag is what sets race and space apart from plain endless.
		if(SelectEndless)
		{
			// The FacebookManager flags are only ever set to true here and never cleared. A flag
			// left over from an earlier run would stay set alongside the new one.
			FacebookManager.Instance.EsEndLess = true;
            StartCoroutine(LoadingSceneManager.Instance.LoadScene("Endless_01"));
        }
        else if (RaceSelect)
        {
            // Race sets EsEndLess as well as RaceMode, so it also counts as endless wherever
            // EsEndLess is read.
            FacebookManager.Instance.EsEndLess = true;
            FacebookManager.Instance.RaceMode = true;
            StartCoroutine(LoadingSceneManager.Instance.LoadScene("Endless_01"));
        }
        else if (SpaceSelect)
        {
            // Space likewise combines EsEndLess with SpaceMode.
            FacebookManager.Instance.EsEndLess = true;
            FacebookManager.Instance.SpaceMode = true;
            StartCoroutine(LoadingSceneManager.Instance.LoadScene("Endless_01"));
        }
        else  
		{ 
			// Every selected board of the two packs gets its own flag, and several can be set at
			// once. SelectPack01 must hold at least 9 entries and SelectPack02 at least 5, or the
			// indexing throws before the scene load starts.
			if (SelectPack01 [0]) 
			{ 
				FacebookManager.Instance.Tablero101 = true; 
			} 

			if (SelectPack01 [1]) 
			{ 
				FacebookManager.Instance.Tablero102 = true; 
			} 

			if (SelectPack01 [2]) 
			{ 
				// Array positions do not follow board numbers. Index 2 maps to Tablero104, while
				// index 5 maps to Tablero103 and index 6 to Tablero105. For example, selecting
				// index 2 alone sets only Tablero104.
				FacebookManager.Instance.Tablero104 = true; 
			} 

			if (SelectPack01 [3]) 
			{ 
				FacebookManager.Instance.Tablero106 = true; 
			} 

			if (SelectPack01 [4]) 
			{ 
				FacebookManager.Instance.Tablero107 = true; 
			} 

			if (SelectPack01 [5]) 
			{ 
				FacebookManager.Instance.Tablero103 = true; 
			} 

			if (SelectPack01 [6]) 
			{ 
				FacebookManager.Instance.Tablero105 = true; 
			} 

			// Index 7 jumps to Tablero109, and index 8 to Tablero110.
			if (SelectPack01 [7]) 
			{ 
				FacebookManager.Instance.Tablero109 = true; 
			} 

			if (SelectPack01 [8]) 
			{ 
				FacebookManager.Instance.Tablero110 = true; 
			} 

			// Pack 2 indices 0 to 4 map in order to Tablero201 to Tablero205.
			if (SelectPack02 [0]) 
			{ 
				FacebookManager.Instance.Tablero201 = true; 
			} 

			if (SelectPack02 [1]) 
			{ 
				FacebookManager.Instance.Tablero202 = true; 
			} 

			if (SelectPack02 [2]) 
			{ 
				FacebookManager.Instance.Tablero203 = true; 
			} 

			if (SelectPack02 [3]) 
			{ 
				FacebookManager.Instance.Tablero204 = true; 
			} 

			if (SelectPack02 [4]) 
			{ 
				FacebookManager.Instance.Tablero205 = true; 
			} 

            // The load coroutine runs on this menu object, and only after all the board flags
            // above have been written.
            StartCoroutine (LoadingSceneManager.Instance.LoadScene ("LevelScene"));

		}



	}

	/// <summary>
	/// Shows the rewarded ad for the given placement only if the Advertisements API reports it
	/// ready. If it is not ready, nothing is shown, HandleShowResult is never called and the caller
	/// gets no signal.
	/// </summary>
	public void ShowRewardedAd(string AdZone)
	{
		if (Advertisement.IsReady(AdZone))
		{
			// The options route the ad's outcome back to HandleShowResult once playback ends.
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show(AdZone, options);
		}
	}

	/// <summary>
	/// Only a fully watched ad grants energy. Skipped and Failed just log, so the UI stays as it
	/// was.
	/// </summary>
	private void HandleShowResult(ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			// Energy is not added here. The SumarEnergy30 flag is set on FacebookManager, and the
			// actual change happens wherever that flag is read.
			FacebookManager.Instance.SumarEnergy30 = true;
			// Closes the lack-of-energy message and clears YesNoEnergy. The play buttons, mission
			// buttons and mission panel become touchable again.
			MessLackEnergyPlay.SetActive (false);
			FacebookManager.Instance.YesNoEnergy = false;
			PlayButton.gameObject.GetComponent<Image> ().raycastTarget = true;
			PlayButton_ES.gameObject.GetComponent<Image> ().raycastTarget = true;

			// These CoversGModes indices are touchable again after the reward: 0, 1, 2 and 5
			// through 12. Indices 3 and 4 are left unchanged. The array must hold at least 13
			// entries.
			CoversGModes [0].gameObject.GetComponent<Image>().raycastTarget = true;
			CoversGModes [1].gameObject.GetComponent<Image>().raycastTarget = true;
			CoversGModes [2].gameObject.GetComponent<Image>().raycastTarget = true;
			CoversGModes [5].gameObject.GetComponent<Image>().raycastTarget = true;
			CoversGModes [6].gameObject.GetComponent<Image>().raycastTarget = true;
			CoversGModes [7].gameObject.GetComponent<Image>().raycastTarget = true;
			CoversGModes [8].gameObject.GetComponent<Image>().raycastTarget = true;
			CoversGModes [9].gameObject.GetComponent<Image>().raycastTarget = true;
			CoversGModes [10].gameObject.GetComponent<Image>().raycastTarget = true;
			CoversGModes [11].gameObject.GetComponent<Image>().raycastTarget = true;
			CoversGModes [12].gameObject.GetComponent<Image>().raycastTarget = true;

			MisionButton.gameObject.GetComponent<Image> ().raycastTarget = true;
			MisionButton_ES.gameObject.GetComponent<Image> ().raycastTarget = true;

			PanelMisiones.gameObject.GetComponent<Image> ().raycastTarget = true;
			ScrollMisiones.gameObject.GetComponent<Image> ().raycastTarget = true;

			break;
		// After a skip or failure, none of the raycast targets above are restored.
		case ShowResult.Skipped:
			Debug.Log("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			Debug.LogError("The ad failed to be shown.");
			break;
		}
	}
	/// <summary>
	/// Reloads the menu's cached values from PlayerPrefs: coins, consumables, best times, locks,
	/// level states and stars. Any key that was never saved reads as 0.
	/// </summary>
	void ActualizarInfoMainMenu()
	{		
		Monedas = PlayerPrefs.GetInt("Monedas");
		Keys = PlayerPrefs.GetInt("Keys");
		Revives = PlayerPrefs.GetInt("Revives");
		Slows = PlayerPrefs.GetInt("Slows");
		Shields = PlayerPrefs.GetInt("Shields");


		// Each stored time is a whole number of seconds, split into minutes and seconds. For
		// example, 125 gives 125 / 60 = 2 minutes and 125 % 60 = 5 seconds. Integer division
		// truncates toward zero, so a negative stored value gives negative parts.
		TiempoActualTotal = PlayerPrefs.GetInt ("End01");
		End01min = TiempoActualTotal / 60;
		End01sec = TiempoActualTotal % 60;

		// The same split is repeated for each difficulty key of the first endless scene: easy,
		// normal, hard and ninja.
		TiempoActualTotalEasy = PlayerPrefs.GetInt ("End01easy");
		End01minEasy = TiempoActualTotalEasy / 60;
		End01secEasy = TiempoActualTotalEasy % 60;

		TiempoActualTotalNormal = PlayerPrefs.GetInt ("End01normal");
		End01minNormal = TiempoActualTotalNormal / 60;
		End01secNormal = TiempoActualTotalNormal % 60;

		TiempoActualTotalHard = PlayerPrefs.GetInt ("End01hard");
		End01minHard = TiempoActualTotalHard / 60;
		End01secHard = TiempoActualTotalHard % 60;

		TiempoActualTotalNinja = PlayerPrefs.GetInt ("End01ninja");
		End01minNinja = TiempoActualTotalNinja / 60;
		End01secNinja = TiempoActualTotalNinja % 60;


		// The same pattern applies to the "End02" keys and their difficulty variants.
		TiempoActualTotal2 = PlayerPrefs.GetInt ("End02");
		End02min = TiempoActualTotal2 / 60;
		End02sec = TiempoActualTotal2 % 60;

		TiempoActualTotal2Easy = PlayerPrefs.GetInt ("End02easy");
		End02minEasy = TiempoActualTotal2Easy / 60;
		End02secEasy = TiempoActualTotal2Easy % 60;

		TiempoActualTotal2Normal = PlayerPrefs.GetInt ("End02normal");
		End02minNormal = TiempoActualTotal2Normal / 60;
		End02secNormal = TiempoActualTotal2Normal % 60;

		TiempoActualTotal2Hard = PlayerPrefs.GetInt ("End02hard");
		End02minHard = TiempoActualTotal2Hard / 60;
		End02secHard = TiempoActualTotal2Hard % 60;

		TiempoActualTotal2Ninja = PlayerPrefs.GetInt ("End02ninja");
		End02minNinja = TiempoActualTotal2Ninja / 60;
		End02secNinja = TiempoActualTotal2Ninja % 60;


		// Lock values are read for slots 03 to 15 of both packs. Slots 01 and 02 are not read
		// here.
		Bloqueo01_03 = PlayerPrefs.GetInt ("Bloqueo01_03");
		Bloqueo01_04 = PlayerPrefs.GetInt ("Bloqueo01_04");
		Bloqueo01_05 = PlayerPrefs.GetInt ("Bloqueo01_05");
		Bloqueo01_06 = PlayerPrefs.GetInt ("Bloqueo01_06");
		Bloqueo01_07 = PlayerPrefs.GetInt ("Bloqueo01_07");
		Bloqueo01_08 = PlayerPrefs.GetInt ("Bloqueo01_08");
		Bloqueo01_09 = PlayerPrefs.GetInt ("Bloqueo01_09");
		Bloqueo01_10 = PlayerPrefs.GetInt ("Bloqueo01_10");
		Bloqueo01_11 = PlayerPrefs.GetInt ("Bloqueo01_11");
		Bloqueo01_12 = PlayerPrefs.GetInt ("Bloqueo01_12");
		Bloqueo01_13 = PlayerPrefs.GetInt ("Bloqueo01_13");
		Bloqueo01_14 = PlayerPrefs.GetInt ("Bloqueo01_14");
		Bloqueo01_15 = PlayerPrefs.GetInt ("Bloqueo01_15");

		Bloqueo02_03 = PlayerPrefs.GetInt ("Bloqueo02_03");
		Bloqueo02_04 = PlayerPrefs.GetInt ("Bloqueo02_04");
		Bloqueo02_05 = PlayerPrefs.GetInt ("Bloqueo02_05");
		Bloqueo02_06 = PlayerPrefs.GetInt ("Bloqueo02_06");
		Bloqueo02_07 = PlayerPrefs.GetInt ("Bloqueo02_07");
		Bloqueo02_08 = PlayerPrefs.GetInt ("Bloqueo02_08");
		Bloqueo02_09 = PlayerPrefs.GetInt ("Bloqueo02_09");
		Bloqueo02_10 = PlayerPrefs.GetInt ("Bloqueo02_10");
		Bloqueo02_11 = PlayerPrefs.GetInt ("Bloqueo02_11");
		Bloqueo02_12 = PlayerPrefs.GetInt ("Bloqueo02_12");
		Bloqueo02_13 = PlayerPrefs.GetInt ("Bloqueo02_13");
		Bloqueo02_14 = PlayerPrefs.GetInt ("Bloqueo02_14");
		Bloqueo02_15 = PlayerPrefs.GetInt ("Bloqueo02_15");

		// Level values cover slots 01 to 15 of both packs, read as raw integers.
		level0101 = PlayerPrefs.GetInt ("level0101");
		level0102 = PlayerPrefs.GetInt ("level0102");
		level0103 = PlayerPrefs.GetInt ("level0103");
		level0104 = PlayerPrefs.GetInt ("level0104");
		level0105 = PlayerPrefs.GetInt ("level0105");
		level0106 = PlayerPrefs.GetInt ("level0106");
		level0107 = PlayerPrefs.GetInt ("level0107");
		level0108 = PlayerPrefs.GetInt ("level0108");
		level0109 = PlayerPrefs.GetInt ("level0109");
		level0110 = PlayerPrefs.GetInt ("level0110");
		level0111 = PlayerPrefs.GetInt ("level0111");
		level0112 = PlayerPrefs.GetInt ("level0112");
		level0113 = PlayerPrefs.GetInt ("level0113");
		level0114 = PlayerPrefs.GetInt ("level0114");
		level0115 = PlayerPrefs.GetInt ("level0115");

		level0201 = PlayerPrefs.GetInt ("level0201");
		level0202 = PlayerPrefs.GetInt ("level0202");
		level0203 = PlayerPrefs.GetInt ("level0203");
		level0204 = PlayerPrefs.GetInt ("level0204");
		level0205 = PlayerPrefs.GetInt ("level0205");
		level0206 = PlayerPrefs.GetInt ("level0206");
		level0207 = PlayerPrefs.GetInt ("level0207");
		level0208 = PlayerPrefs.GetInt ("level0208");
		level0209 = PlayerPrefs.GetInt ("level0209");
		level0210 = PlayerPrefs.GetInt ("level0210");
		level0211 = PlayerPrefs.GetInt ("level0211");
		level0212 = PlayerPrefs.GetInt ("level0212");
		level0213 = PlayerPrefs.GetInt ("level0213");
		level0214 = PlayerPrefs.GetInt ("level0214");
		level0215 = PlayerPrefs.GetInt ("level0215");


		// Star counts are read the same way for all 15 slots of each pack.
		Star01_01 = PlayerPrefs.GetInt ("Star01_01");
		Star01_02 = PlayerPrefs.GetInt ("Star01_02");
		Star01_03 = PlayerPrefs.GetInt ("Star01_03");
		Star01_04 = PlayerPrefs.GetInt ("Star01_04");
		Star01_05 = PlayerPrefs.GetInt ("Star01_05");
		Star01_06 = PlayerPrefs.GetInt ("Star01_06");
		Star01_07 = PlayerPrefs.GetInt ("Star01_07");
		Star01_08 = PlayerPrefs.GetInt ("Star01_08");
		Star01_09 = PlayerPrefs.GetInt ("Star01_09");
		Star01_10 = PlayerPrefs.GetInt ("Star01_10");
		Star01_11 = PlayerPrefs.GetInt ("Star01_11");
		Star01_12 = PlayerPrefs.GetInt ("Star01_12");
		Star01_13 = PlayerPrefs.GetInt ("Star01_13");
		Star01_14 = PlayerPrefs.GetInt ("Star01_14");
		Star01_15 = PlayerPrefs.GetInt ("Star01_15");

		Star02_01 = PlayerPrefs.GetInt ("Star02_01");
		Star02_02 = PlayerPrefs.GetInt ("Star02_02");
		Star02_03 = PlayerPrefs.GetInt ("Star02_03");
		Star02_04 = PlayerPrefs.GetInt ("Star02_04");
		Star02_05 = PlayerPrefs.GetInt ("Star02_05");
		Star02_06 = PlayerPrefs.GetInt ("Star02_06");
		Star02_07 = PlayerPrefs.GetInt ("Star02_07");
		Star02_08 = PlayerPrefs.GetInt ("Star02_08");
		Star02_09 = PlayerPrefs.GetInt ("Star02_09");
		Star02_10 = PlayerPrefs.GetInt ("Star02_10");
		Star02_11 = PlayerPrefs.GetInt ("Star02_11");
		Star02_12 = PlayerPrefs.GetInt ("Star02_12");
		Star02_13 = PlayerPrefs.GetInt ("Star02_13");
		Star02_14 = PlayerPrefs.GetInt ("Star02_14");
		Star02_15 = PlayerPrefs.GetInt ("Star02_15");
	}

	/// <summary>
	/// Opens the purchase prompt for 2 Slows, priced by the 300-coin check below. No coins are
	/// deducted and no item is added here; this only decides which dialog to show.
	/// </summary>
	public void PressSlowx2()
	{
        // While a shop dialog is open, any further press is ignored, so only one prompt can be
        // active at a time.
        if (ShopYesNoMenu)
        {
            return;
        }

		if (!ShopYesNoMenu) 
		{
			// A coin change still in progress is applied at once: the final total is computed from
			// MonedasIniciales, saved to PlayerPrefs, and the coin text goes back to size 19. The
			// check below then sees the settled balance.
			if (RestarMonedas) 
			{
				// Example: with MonedasIniciales 500 and MonedasARestar 300, Monedas becomes 200
				// and is saved immediately.
				Monedas = MonedasIniciales - MonedasARestar;
				PlayerPrefs.SetInt ("Monedas", Monedas);
				CoinsText.fontSize = 19;
				RestarMonedas = false;
			}

			if (SumarMonedas) 
			{
				Monedas = MonedasIniciales + MonedasASumar;
				PlayerPrefs.SetInt ("Monedas", Monedas);
				CoinsText.fontSize = 19;
				SumarMonedas = false;
			}


			// Both flags have just been cleared above, so this block runs every time execution
			// reaches it.
			if (!RestarMonedas && !SumarMonedas) 
			{
				// SelectSlowx2 is set even when coins are short, so it records the item that was
				// pressed, not a confirmed purchase.
				ShopYesNoMenu = true;
                SelectSlowx2 = true;

                // At exactly 300 coins the buy prompt opens. At 299 coins the not-enough warning
                // opens instead.
                if (Monedas >= 300)
                {
                    SonarClick = true;
                    AvisoCompra.SetActive(true);
                    // The prompt text follows FacebookManager's Idioma. If it is neither 1 nor 2,
                    // TextoCompra keeps its previous text.
                    if (FacebookManager.Instance.Idioma == 1)
                    {
                        TextoCompra.text = "Do you want to buy 2 Slows?";
                    }
                    if (FacebookManager.Instance.Idioma == 2)
                    {
                        TextoCompra.text = "¿Quieres comprar 2 Ralentizadores?";
                    }
                }
                else if (Monedas < 300)
                {
                    // SonarNo_no and SonarClick are flags only. The sound itself is played
                    // wherever they are read.
                    SonarNo_no = true;
                    AvisoNotEnough.SetActive(true);
                }


                // Scrolling and every listed shop Image's raycasts are turned off in both
                // outcomes, so only the dialog can receive touches while it is open.
                PanelItems.GetComponent<ScrollRect>().enabled = false;
                for (int i = 0; i < RaycastObjShop.Length; i++)
                {
                    RaycastObjShop[i].gameObject.GetComponent<Image>().raycastTarget = false;
                }

                for (int k = 0; k < rayCastColor.Length; k++)
                {
                    rayCastColor[k].gameObject.GetComponent<Image>().raycastTarget = false;
                }

            }
		}
	}

	/// <summary>
	/// Same flow as the 2-Slows prompt, but for 4 Slows with a 400-coin threshold.
	/// </summary>
	public void PressSlowx4()
	{
        if (ShopYesNoMenu)
        {
            return;
        }
      
        if(!ShopYesNoMenu)
        {
			if (RestarMonedas) 
			{
				Monedas = MonedasIniciales - MonedasARestar;
				PlayerPrefs.SetInt ("Monedas", Monedas);
				CoinsText.fontSize = 19;
				RestarMonedas = false;
			}

			if (SumarMonedas) 
			{
				Monedas = MonedasIniciales + MonedasASumar;
				PlayerPrefs.SetInt ("Monedas", Monedas);
				CoinsText.fontSize = 19;
				SumarMonedas = false;
			}

			if (!RestarMonedas && !SumarMonedas) 
			{
				ShopYesNoMenu = true;
                SelectSlowx4 = true;

                // Example: with 350 coins, the 2-Slows prompt offers the purchase but this one
                // shows the not-enough warning.
                if (Monedas >= 400)
                {
                    SonarClick = true;
                    AvisoCompra.SetActive(true);
                    if (FacebookManager.Instance.Idioma == 1)
                    {
                        TextoCompra.text = "Do you want to buy 4 Slows?";
                    }
                    if (FacebookManager.Instance.Idioma == 2)
                    {
                        TextoCompra.text = "¿Quieres comprar 4 Ralentizadores?";
                    }
                }
                else if (Monedas < 400)
                {
                    SonarNo_no = true;
                    AvisoNotEnough.SetActive(true);
                }


                PanelItems.GetComponent<ScrollRect>().enabled = false;
                for (int i = 0; i < RaycastObjShop.Length; i++)
                {
                    RaycastObjShop[i].gameObject.GetComponent<Image>().raycastTarget = false;
                }

                for (int k = 0; k < rayCastColor.Length; k++)
                {
                    rayCastColor[k].gameObject.GetComponent<Image>().raycastTarget = false;
                }

            }
		}
	}
	
	/// <summary>
	/// Same flow for 2 Shields, priced like 2 Slows at 300 coins.
	/// </summary>
	public void PressShieldx2()
	{
        if (ShopYesNoMenu)
        {
            return;
        }

        if (!ShopYesNoMenu) 
		{
			if (RestarMonedas) 
			{
				Monedas = MonedasIniciales - MonedasARestar;
				PlayerPrefs.SetInt ("Monedas", Monedas);
				CoinsText.fontSize = 19;
				RestarMonedas = false;
			}

			if (SumarMonedas) 
			{
				Monedas = MonedasIniciales + MonedasASumar;
				PlayerPrefs.SetInt ("Monedas", Monedas);
				CoinsText.fontSize = 19;
				SumarMonedas = false;
			}

			if (!RestarMonedas && !SumarMonedas) 
			{
				ShopYesNoMenu = true;
                SelectShieldx2 = true;

                // At 300 coins or more the buy prompt opens. Below 300, AvisoNotEnough is shown.
                if (Monedas >= 300)
                {
                    SonarClick = true;
                    AvisoCompra.SetActive(true);
                    if (FacebookManager.Instance.Idioma == 1)
                    {
                        TextoCompra.text = "Do you want to buy 2 Shields?";
                    }
                    if (FacebookManager.Instance.Idioma == 2)
                    {
                        TextoCompra.text = "¿Quieres comprar 2 Escudos?";
                    }
                }
                else if (Monedas < 300)
                {
                    SonarNo_no = true;
                    AvisoNotEnough.SetActive(true);
                }


                PanelItems.GetComponent<ScrollRect>().enabled = false;
                for (int i = 0; i < RaycastObjShop.Length; i++)
                {
                    RaycastObjShop[i].gameObject.GetComponent<Image>().raycastTarget = false;
                }

                for (int k = 0; k < rayCastColor.Length; k++)
                {
                    rayCastColor[k].gameObject.GetComponent<Image>().raycastTarget = false;
                }
            }
		}
	}

	/// <summary>
	/// Same flow for 4 Shields, with the 400-coin threshold used for 4 Slows.
	/// </summary>
	public void PressShieldx4()
	{
        if (ShopYesNoMenu)
        {
            return;
        }

        if (!ShopYesNoMenu) 
		{
			if (RestarMonedas) 
			{
				Monedas = MonedasIniciales - MonedasARestar;
				PlayerPrefs.SetInt ("Monedas", Monedas);
				CoinsText.fontSize = 19;
				RestarMonedas = false;
			}

			if (SumarMonedas) 
			{
				Monedas = MonedasIniciales + MonedasASumar;
				PlayerPrefs.SetInt ("Monedas", Monedas);
				CoinsText.fontSize = 19;
				SumarMonedas = false;
			}

			if (!RestarMonedas && !SumarMonedas) 
			{
				ShopYesNoMenu = true;
                SelectShieldx4 = true;

                // A balance of exactly 400 is enough to reach the buy prompt.
                if (Monedas >= 400)
                {
                    SonarClick = true;
                    AvisoCompra.SetActive(true);
                    if (FacebookManager.Instance.Idioma == 1)
                    {
                        TextoCompra.text = "Do you want to buy 4 Shields?";
                    }
                    if (FacebookManager.Instance.Idioma == 2)
                    {
                        TextoCompra.text = "¿Quieres comprar 4 Escudos?";
                    }
                }
                else if (Monedas < 400)
                {
                    SonarNo_no = true;
                    AvisoNotEnough.SetActive(true);
                }

                PanelItems.GetComponent<ScrollRect>().enabled = false;
                for (int i = 0; i < RaycastObjShop.Length; i++)
                {
                    RaycastObjShop[i].gameObject.GetComponent<Image>().raycastTarget = false;
                }

                for (int k = 0; k < rayCastColor.Length; k++)
                {
                    rayCastColor[k].gameObject.GetComponent<Image>().raycastTarget = false;
                }

            }
		}
	}	

	/// <summary>
	/// Same flow for a single Revive, with the lowest threshold in this file at 200 coins.
	/// </summary>
	public void PressRevivex1()
	{
        if (ShopYesNoMenu)
        {
            return;
        }
      
        if(!ShopYesNoMenu)
        {
			if (RestarMonedas) 
			{
				Monedas = MonedasIniciales - MonedasARestar;
				PlayerPrefs.SetInt ("Monedas", Monedas);
				CoinsText.fontSize = 19;
				RestarMonedas = false;
			}

			if (SumarMonedas) 
			{
				Monedas = MonedasIniciales + MonedasASumar;
				PlayerPrefs.SetInt ("Monedas", Monedas);
				CoinsText.fontSize = 19;
				SumarMonedas = false;
			}

			if (!RestarMonedas && !SumarMonedas) 
			{
				ShopYesNoMenu = true;
                // SelectRevivesx1 marks the pending item before the balance is checked.
                SelectRevivesx1 = true;

                // Example: with 250 coins, this prompt offers the purchase while every 300- and
                // 400-coin item shows the not-enough warning.
                if (Monedas >= 200)
                {
                    SonarClick = true;
                    AvisoCompra.SetActive(true);
                    if (FacebookManager.Instance.Idioma == 1)
                    {
                        TextoCompra.text = "Do you want to buy 1 Revive?";
                    }
                    if (FacebookManager.Instance.Idioma == 2)
                    {
                        TextoCompra.text = "¿Quieres comprar 1 Revivir?";
                    }
                }
                else if (Monedas < 200)
                {
                    SonarNo_no = true;
                    AvisoNotEnough.SetActive(true);
                }


                // As in the other prompts, the shop list stays locked after this call.
                // ShopYesNoMenu remains true, so further presses of any of these buttons return
                // immediately.
                PanelItems.GetComponent<ScrollRect>().enabled = false;
                for (int i = 0; i < RaycastObjShop.Length; i++)
                {
                    RaycastObjShop[i].gameObject.GetComponent<Image>().raycastTarget = false;
                }

                for (int k = 0; k < rayCastColor.Length; k++)
                {
                    rayCastColor[k].gameObject.GetComponent<Image>().raycastTarget = false;
                }

            }
		}
	}
}
