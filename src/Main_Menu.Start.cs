/*
 * Runs once when the main-menu scene starts. It first formats eight saved times, stored as whole
 * seconds, into MM:SS labels and clears the per-board and mode flags on the shared FacebookManager
 * instance. It then copies currencies, unlock values, level states and star counts from
 * PlayerPrefs into fields of this partial class. Three one-shot PlayerPrefs flags (MenuActivo,
 * MenuMisiones, GameModes) choose which buttons and logo state appear, and all three are written
 * back to their defaults near the end. If enough games have been played and the app has not been
 * rated, a rating prompt opens and the buttons under it stop receiving clicks.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public partial class Main_Menu : MonoBehaviour {

	/// <summary>
	/// Every PlayerPrefs.GetInt below returns 0 for a key that was never saved, so on a first run
	/// each label reads "00:00" and each loaded count, flag and star is 0.
	/// </summary>
	void Start () {
		// These two singleton calls run before any saved data is read or any button is touched.
		FacebookManager.Instance.MainMenuActivo();
		EnergyReFill.Instance.InitCheckEnergy();
		// The saved value is a total in seconds, and integer division gives whole minutes. For
		// example, 125 gives 2, which is written as "02", and 754 gives 12, which is written as
		// "12". Minutes of 100 or more just print more digits: 6000 gives "100".
		if (PlayerPrefs.GetInt("End01easy")/60 < 10) {
			TextEasy.text = "0"+(PlayerPrefs.GetInt("End01easy")/60).ToString();
		}
		if (PlayerPrefs.GetInt("End01easy")/60 >= 10) {
			TextEasy.text = (PlayerPrefs.GetInt("End01easy")/60).ToString();
		}
		// The minute checks above assign the label and overwrite its old text. The
		// second-remainder checks here append to it, so they must come after. Tracing 125 seconds:
		// 125 % 60 = 5, which appends ":05" and gives "02:05".
		if (PlayerPrefs.GetInt("End01easy")%60 < 10) {
			TextEasy.text = TextEasy.text + ":0"+(PlayerPrefs.GetInt("End01easy")%60).ToString();
		}
		if (PlayerPrefs.GetInt("End01easy")%60 >= 10) {
			TextEasy.text = TextEasy.text + ":"+(PlayerPrefs.GetInt("End01easy")%60).ToString();
		}
		// The same minutes-then-seconds formatting is repeated for each saved key and its label,
		// here End01normal into TextNormal.
		if (PlayerPrefs.GetInt("End01normal")/60 < 10) {
			TextNormal.text = "0"+(PlayerPrefs.GetInt("End01normal")/60).ToString();
		}
		if (PlayerPrefs.GetInt("End01normal")/60 >= 10) {
			TextNormal.text = (PlayerPrefs.GetInt("End01normal")/60).ToString();
		}
		if (PlayerPrefs.GetInt("End01normal")%60 < 10) {
			TextNormal.text = TextNormal.text + ":0"+(PlayerPrefs.GetInt("End01normal")%60).ToString();
		}
		if (PlayerPrefs.GetInt("End01normal")%60 >= 10) {
			TextNormal.text = TextNormal.text + ":"+(PlayerPrefs.GetInt("End01normal")%60).ToString();
		}
		// End01hard fills TextHard using the same two-step build.
		if (PlayerPrefs.GetInt("End01hard")/60 < 10) {
			TextHard.text = "0"+(PlayerPrefs.GetInt("End01hard")/60).ToString();
		}
		if (PlayerPrefs.GetInt("End01hard")/60 >= 10) {
			TextHard.text = (PlayerPrefs.GetInt("End01hard")/60).ToString();
		}
		if (PlayerPrefs.GetInt("End01hard")%60 < 10) {
			TextHard.text = TextHard.text + ":0"+(PlayerPrefs.GetInt("End01hard")%60).ToString();
		}
		if (PlayerPrefs.GetInt("End01hard")%60 >= 10) {
			TextHard.text = TextHard.text + ":"+(PlayerPrefs.GetInt("End01hard")%60).ToString();
		}
		// End01ninja fills TextNinja.
		if (PlayerPrefs.GetInt("End01ninja")/60 < 10) {
			TextNinja.text = "0"+(PlayerPrefs.GetInt("End01ninja")/60).ToString();
		}
		if (PlayerPrefs.GetInt("End01ninja")/60 >= 10) {
			TextNinja.text = (PlayerPrefs.GetInt("End01ninja")/60).ToString();
		}
		if (PlayerPrefs.GetInt("End01ninja")%60 < 10) {
			TextNinja.text = TextNinja.text + ":0"+(PlayerPrefs.GetInt("End01ninja")%60).ToString();
		}
		if (PlayerPrefs.GetInt("End01ninja")%60 >= 10) {
			TextNinja.text = TextNinja.text + ":"+(PlayerPrefs.GetInt("End01ninja")%60).ToString();
		}
		// The End02 keys fill the labels with the Spc suffix, in the same easy, normal, hard,
		// ninja order.
		if (PlayerPrefs.GetInt("End02easy")/60 < 10) {
			TextEasySpc.text = "0"+(PlayerPrefs.GetInt("End02easy")/60).ToString();
		}
		if (PlayerPrefs.GetInt("End02easy")/60 >= 10) {
			TextEasySpc.text = (PlayerPrefs.GetInt("End02easy")/60).ToString();
		}
		if (PlayerPrefs.GetInt("End02easy")%60 < 10) {
			TextEasySpc.text = TextEasySpc.text + ":0"+(PlayerPrefs.GetInt("End02easy")%60).ToString();
		}
		if (PlayerPrefs.GetInt("End02easy")%60 >= 10) {
			TextEasySpc.text = TextEasySpc.text + ":"+(PlayerPrefs.GetInt("End02easy")%60).ToString();
		}
		// End02normal fills TextNormalSpc.
		if (PlayerPrefs.GetInt("End02normal")/60 < 10) {
			TextNormalSpc.text = "0"+(PlayerPrefs.GetInt("End02normal")/60).ToString();
		}
		if (PlayerPrefs.GetInt("End02normal")/60 >= 10) {
			TextNormalSpc.text = (PlayerPrefs.GetInt("End02normal")/60).ToString();
		}
		if (PlayerPrefs.GetInt("End02normal")%60 < 10) {
			TextNormalSpc.text = TextNormalSpc.text + ":0"+(PlayerPrefs.GetInt("End02normal")%60).ToString();
		}
		if (PlayerPrefs.GetInt("End02normal")%60 >= 10) {
			TextNormalSpc.text = TextNormalSpc.text + ":"+(PlayerPrefs.GetInt("End02normal")%60).ToString();
		}
		// End02hard fills TextHardSpc.
		if (PlayerPrefs.GetInt("End02hard")/60 < 10) {
			TextHardSpc.text = "0"+(PlayerPrefs.GetInt("End02hard")/60).ToString();
		}
		if (PlayerPrefs.GetInt("End02hard")/60 >= 10) {
			TextHardSpc.text = (PlayerPrefs.GetInt("End02hard")/60).ToString();
		}
		if (PlayerPrefs.GetInt("End02hard")%60 < 10) {
			TextHardSpc.text = TextHardSpc.text + ":0"+(PlayerPrefs.GetInt("End02hard")%60).ToString();
		}
		if (PlayerPrefs.GetInt("End02hard")%60 >= 10) {
			TextHardSpc.text = TextHardSpc.text + ":"+(PlayerPrefs.GetInt("End02hard")%60).ToString();
		}
		// End02ninja fills TextNinjaSpc.
		if (PlayerPrefs.GetInt("End02ninja")/60 < 10) {
			TextNinjaSpc.text = "0"+(PlayerPrefs.GetInt("End02ninja")/60).ToString();
		}
		if (PlayerPrefs.GetInt("End02ninja")/60 >= 10) {
			TextNinjaSpc.text = (PlayerPrefs.GetInt("End02ninja")/60).ToString();
		}
		if (PlayerPrefs.GetInt("End02ninja")%60 < 10) {
			TextNinjaSpc.text = TextNinjaSpc.text + ":0"+(PlayerPrefs.GetInt("End02ninja")%60).ToString();
		}
		if (PlayerPrefs.GetInt("End02ninja")%60 >= 10) {
			TextNinjaSpc.text = TextNinjaSpc.text + ":"+(PlayerPrefs.GetInt("End02ninja")%60).ToString();
		}
		// These board flags and EsEndLess are set to false here, whatever values they held before
		// this scene started.
		FacebookManager.Instance.Tablero101 = false;
		FacebookManager.Instance.Tablero102 = false;
		FacebookManager.Instance.Tablero103 = false;
		FacebookManager.Instance.Tablero104 = false;
		FacebookManager.Instance.Tablero105 = false;
		FacebookManager.Instance.Tablero106 = false;
		FacebookManager.Instance.Tablero107 = false;
		FacebookManager.Instance.Tablero109 = false;
		FacebookManager.Instance.Tablero110 = false;
		FacebookManager.Instance.Tablero201 = false;
		FacebookManager.Instance.Tablero202 = false;
		FacebookManager.Instance.Tablero203 = false;
		FacebookManager.Instance.Tablero204 = false;
		FacebookManager.Instance.Tablero205 = false;
		FacebookManager.Instance.EsEndLess = false;
		// Currency and item counts are cached in fields, so later code in this class reads these
		// copies rather than PlayerPrefs.
		Monedas = PlayerPrefs.GetInt("Monedas");
		Keys = PlayerPrefs.GetInt("Keys");
		Revives = PlayerPrefs.GetInt("Revives");
		Slows = PlayerPrefs.GetInt("Slows");
		Shields = PlayerPrefs.GetInt("Shields");
		// This is the same seconds split as the labels above, kept as integers. The combined End01
		// key is read here as well as the four difficulty keys, and End01 has no label of its own.
		TiempoActualTotal = PlayerPrefs.GetInt("End01");
		End01min = TiempoActualTotal / 60;
		End01sec = TiempoActualTotal%60; 
		TiempoActualTotalEasy = PlayerPrefs.GetInt("End01easy");
		End01minEasy = TiempoActualTotalEasy / 60;
		End01secEasy = TiempoActualTotalEasy%60; 
		TiempoActualTotalNormal = PlayerPrefs.GetInt("End01normal");
		End01minNormal = TiempoActualTotalNormal / 60;
		End01secNormal = TiempoActualTotalNormal%60; 
		TiempoActualTotalHard = PlayerPrefs.GetInt("End01hard");
		End01minHard = TiempoActualTotalHard / 60;
		End01secHard = TiempoActualTotalHard%60; 
		TiempoActualTotalNinja = PlayerPrefs.GetInt("End01ninja");
		End01minNinja = TiempoActualTotalNinja / 60;
		End01secNinja = TiempoActualTotalNinja%60; 
		// The same split is done for End02 and its four difficulty keys.
		TiempoActualTotal2 = PlayerPrefs.GetInt("End02");
		End02min = TiempoActualTotal2 / 60;
		End02sec = TiempoActualTotal2%60; 
		TiempoActualTotal2Easy = PlayerPrefs.GetInt("End02easy");
		End02minEasy = TiempoActualTotal2Easy / 60;
		End02secEasy = TiempoActualTotal2Easy%60; 
		TiempoActualTotal2Normal = PlayerPrefs.GetInt("End02normal");
		End02minNormal = TiempoActualTotal2Normal / 60;
		End02secNormal = TiempoActualTotal2Normal%60; 
		TiempoActualTotal2Hard = PlayerPrefs.GetInt("End02hard");
		End02minHard = TiempoActualTotal2Hard / 60;
		End02secHard = TiempoActualTotal2Hard%60; 
		TiempoActualTotal2Ninja = PlayerPrefs.GetInt("End02ninja");
		End02minNinja = TiempoActualTotal2Ninja / 60;
		End02secNinja = TiempoActualTotal2Ninja%60; 
		// Unlock values are loaded for entries 03 to 15 of each group. Entries 01 and 02 are not
		// read from PlayerPrefs in this method.
		Bloqueo01_03 = PlayerPrefs.GetInt("Bloqueo01_03");
		Bloqueo01_04 = PlayerPrefs.GetInt("Bloqueo01_04");
		Bloqueo01_05 = PlayerPrefs.GetInt("Bloqueo01_05");
		Bloqueo01_06 = PlayerPrefs.GetInt("Bloqueo01_06");
		Bloqueo01_07 = PlayerPrefs.GetInt("Bloqueo01_07");
		Bloqueo01_08 = PlayerPrefs.GetInt("Bloqueo01_08");
		Bloqueo01_09 = PlayerPrefs.GetInt("Bloqueo01_09");
		Bloqueo01_10 = PlayerPrefs.GetInt("Bloqueo01_10");
		Bloqueo01_11 = PlayerPrefs.GetInt("Bloqueo01_11");
		Bloqueo01_12 = PlayerPrefs.GetInt("Bloqueo01_12");
		Bloqueo01_13 = PlayerPrefs.GetInt("Bloqueo01_13");
		Bloqueo01_14 = PlayerPrefs.GetInt("Bloqueo01_14");
		Bloqueo01_15 = PlayerPrefs.GetInt("Bloqueo01_15");
		Bloqueo02_03 = PlayerPrefs.GetInt("Bloqueo02_03");
		Bloqueo02_04 = PlayerPrefs.GetInt("Bloqueo02_04");
		Bloqueo02_05 = PlayerPrefs.GetInt("Bloqueo02_05");
		Bloqueo02_06 = PlayerPrefs.GetInt("Bloqueo02_06");
		Bloqueo02_07 = PlayerPrefs.GetInt("Bloqueo02_07");
		Bloqueo02_08 = PlayerPrefs.GetInt("Bloqueo02_08");
		Bloqueo02_09 = PlayerPrefs.GetInt("Bloqueo02_09");
		Bloqueo02_10 = PlayerPrefs.GetInt("Bloqueo02_10");
		Bloqueo02_11 = PlayerPrefs.GetInt("Bloqueo02_11");
		Bloqueo02_12 = PlayerPrefs.GetInt("Bloqueo02_12");
		Bloqueo02_13 = PlayerPrefs.GetInt("Bloqueo02_13");
		Bloqueo02_14 = PlayerPrefs.GetInt("Bloqueo02_14");
		Bloqueo02_15 = PlayerPrefs.GetInt("Bloqueo02_15");
		// One completion value is loaded per group.
		Terminado01 = PlayerPrefs.GetInt("Terminado01");
		Terminado02 = PlayerPrefs.GetInt("Terminado02");
		// Level values 01 to 15 are loaded for both groups.
		level0101 = PlayerPrefs.GetInt("level0101");
		level0102 = PlayerPrefs.GetInt("level0102");
		level0103 = PlayerPrefs.GetInt("level0103");
		level0104 = PlayerPrefs.GetInt("level0104");
		level0105 = PlayerPrefs.GetInt("level0105");
		level0106 = PlayerPrefs.GetInt("level0106");
		level0107 = PlayerPrefs.GetInt("level0107");
		level0108 = PlayerPrefs.GetInt("level0108");
		level0109 = PlayerPrefs.GetInt("level0109");
		level0110 = PlayerPrefs.GetInt("level0110");
		level0111 = PlayerPrefs.GetInt("level0111");
		level0112 = PlayerPrefs.GetInt("level0112");
		level0113 = PlayerPrefs.GetInt("level0113");
		level0114 = PlayerPrefs.GetInt("level0114");
		level0115 = PlayerPrefs.GetInt("level0115");
		level0201 = PlayerPrefs.GetInt("level0201");
		level0202 = PlayerPrefs.GetInt("level0202");
		level0203 = PlayerPrefs.GetInt("level0203");
		level0204 = PlayerPrefs.GetInt("level0204");
		level0205 = PlayerPrefs.GetInt("level0205");
		level0206 = PlayerPrefs.GetInt("level0206");
		level0207 = PlayerPrefs.GetInt("level0207");
		level0208 = PlayerPrefs.GetInt("level0208");
		level0209 = PlayerPrefs.GetInt("level0209");
		level0210 = PlayerPrefs.GetInt("level0210");
		level0211 = PlayerPrefs.GetInt("level0211");
		level0212 = PlayerPrefs.GetInt("level0212");
		level0213 = PlayerPrefs.GetInt("level0213");
		level0214 = PlayerPrefs.GetInt("level0214");
		level0215 = PlayerPrefs.GetInt("level0215");
		// Star values are loaded per level and summed just below.
		Star01_01 = PlayerPrefs.GetInt("Star01_01");
		Star01_02 = PlayerPrefs.GetInt("Star01_02");
		Star01_03 = PlayerPrefs.GetInt("Star01_03");
		Star01_04 = PlayerPrefs.GetInt("Star01_04");
		Star01_05 = PlayerPrefs.GetInt("Star01_05");
		Star01_06 = PlayerPrefs.GetInt("Star01_06");
		Star01_07 = PlayerPrefs.GetInt("Star01_07");
		Star01_08 = PlayerPrefs.GetInt("Star01_08");
		Star01_09 = PlayerPrefs.GetInt("Star01_09");
		Star01_10 = PlayerPrefs.GetInt("Star01_10");
		Star01_11 = PlayerPrefs.GetInt("Star01_11");
		Star01_12 = PlayerPrefs.GetInt("Star01_12");
		Star01_13 = PlayerPrefs.GetInt("Star01_13");
		Star01_14 = PlayerPrefs.GetInt("Star01_14");
		Star01_15 = PlayerPrefs.GetInt("Star01_15");
		Star02_01 = PlayerPrefs.GetInt("Star02_01");
		Star02_02 = PlayerPrefs.GetInt("Star02_02");
		Star02_03 = PlayerPrefs.GetInt("Star02_03");
		Star02_04 = PlayerPrefs.GetInt("Star02_04");
		Star02_05 = PlayerPrefs.GetInt("Star02_05");
		Star02_06 = PlayerPrefs.GetInt("Star02_06");
		Star02_07 = PlayerPrefs.GetInt("Star02_07");
		Star02_08 = PlayerPrefs.GetInt("Star02_08");
		Star02_09 = PlayerPrefs.GetInt("Star02_09");
		Star02_10 = PlayerPrefs.GetInt("Star02_10");
		Star02_11 = PlayerPrefs.GetInt("Star02_11");
		Star02_12 = PlayerPrefs.GetInt("Star02_12");
		Star02_13 = PlayerPrefs.GetInt("Star02_13");
		Star02_14 = PlayerPrefs.GetInt("Star02_14");
		Star02_15 = PlayerPrefs.GetInt("Star02_15");
		// Each total is the plain sum of the fifteen stored values, with no clamping. For example,
		// fifteen levels saved at 3 stars each give 45.
		TotalStar01 = Star01_01 + Star01_02 + Star01_03 + Star01_04 + Star01_05 + Star01_06 + Star01_07 + Star01_08 + Star01_09 + Star01_10 + Star01_11 + Star01_12 + Star01_13 + Star01_14 + Star01_15;
		TotalStar02 = Star02_01 + Star02_02 + Star02_03 + Star02_04 + Star02_05 + Star02_06 + Star02_07 + Star02_08 + Star02_09 + Star02_10 + Star02_11 + Star02_12 + Star02_13 + Star02_14 + Star02_15;
		// Language handling runs after the data load and before the button logic. The IdiomaJuego
		// checks below read a value that this method does not assign.
		CambiarIdioma();
		// This is set to false here, but the rating branch at the end can set it back to true.
		FacebookManager.Instance.YesNoEnergy = false;
		// On first launch MenuActivo defaults to 1, which gives the normal menu with the play and
		// mission buttons shown.
		if (!PlayerPrefs.HasKey("MenuActivo")) {
			PlayerPrefs.SetInt("MenuActivo", 1);
		}
		MenuActivo = PlayerPrefs.GetInt("MenuActivo");
		// The MenuMisiones and GameModes flags default to 0, so their branches below stay off
		// unless some other code has stored 1 before this scene loaded.
		if (!PlayerPrefs.HasKey("MenuMisiones")) {
			PlayerPrefs.SetInt("MenuMisiones", 0);
		}
		MenuMisiones = PlayerPrefs.GetInt("MenuMisiones");
		if (!PlayerPrefs.HasKey("GameModes")) {
			PlayerPrefs.SetInt("GameModes", 0);
		}
		GameModes = PlayerPrefs.GetInt("GameModes");
		// The three flag checks below are independent, not else-if. When MenuActivo is also 1, its
		// block runs last and turns the play and mission buttons back on after this one hid them.
		if (MenuMisiones == 1) {
			ActivarBotonesNiveles();
			ActivarBotonesModes();
			PlayButton.SetActive (false);
			PlayButton_ES.SetActive (false);
			CoversGModes [0].SetActive (false);
			CoversGModes [1].SetActive (false);
			MisionButton.SetActive (false);
			MisionButton_ES.SetActive (false);
		}
		// This block does the same work as the MenuMisiones block and is reached through the
		// GameModes flag.
		if (GameModes == 1) {
			ActivarBotonesNiveles();
			ActivarBotonesModes();
			PlayButton.SetActive (false);
			PlayButton_ES.SetActive (false);
			CoversGModes [0].SetActive (false);
			CoversGModes [1].SetActive (false);
			MisionButton.SetActive (false);
			MisionButton_ES.SetActive (false);
		}
		// IdiomaJuego 1 shows the plain button variants and 2 shows the _ES variants. Any other
		// value leaves both PlayButton objects as they were before this block.
		if (MenuActivo == 1) {
			MisionButton.SetActive (false);
			MisionButton_ES.SetActive (false);
			ActivarBotonesNiveles();
			ActivarBotonesModes();
			if (IdiomaJuego == 1) {
				PlayButton.SetActive (true);
				PlayButton_ES.SetActive (false);
			}
			if (IdiomaJuego == 2) {
				PlayButton_ES.SetActive (true);
				PlayButton.SetActive (false);
			}
			CoversGModes [0].SetActive (false);
			CoversGModes [1].SetActive (false);

			if (IdiomaJuego == 1) {
				MisionButton.SetActive (true);
			}
			if (IdiomaJuego == 2) {
				MisionButton_ES.SetActive (true);
			}
			// JuegoIniciado lives on the FacebookManager instance, so the entrance animation plays
			// only the first time this block runs for that instance. After that, the logo is
			// placed straight at its end state: y 2.6, scale 0.6, with the black overlay hidden.
			if (FacebookManager.Instance.JuegoIniciado) {
				OBSANOLogoBlack.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				OBSANOLogo.transform.gameObject.transform.position = new Vector2(OBSANOLogo.transform.position.x,2.6f);
				OBSANOLogo.transform.gameObject.transform.localScale = new Vector2(0.6f,0.6f);
			}
			// The flag is set right after the animation starts, so any later load of this scene
			// takes the branch above.
			if (!FacebookManager.Instance.JuegoIniciado) {
				OBSANOLogo.transform.gameObject.GetComponent<Animation> ().Play ("EntranceMainMenu");
				FacebookManager.Instance.JuegoIniciado = true;
			}
		}
		// MenuActivo is 0 only when other code stored 0 before this load, because this method
		// writes 1 below. In that case the logo jumps to its final place without the animation.
		if (MenuActivo == 0) {
			OBSANOLogoBlack.transform.gameObject.GetComponent<Renderer> ().enabled = false;
			OBSANOLogo.transform.gameObject.transform.position = new Vector2(OBSANOLogo.transform.position.x,2.6f);
			OBSANOLogo.transform.gameObject.transform.localScale = new Vector2(0.6f,0.6f);
		}
		// The three flags are reset to their defaults. The next Start then opens the normal menu
		// unless other code changes them again before the scene reloads.
		PlayerPrefs.SetInt("MenuActivo", 1);
		PlayerPrefs.SetInt("MenuMisiones", 0);
		PlayerPrefs.SetInt("GameModes", 0);
		// This needs an object tagged FBController in the scene. If the lookup returns null, the
		// call throws and the rest of Start does not run.
		GameObject.FindGameObjectWithTag("FBController").SendMessage ("DisFBMenu");
		// The key-unlock dialog and its buttons start hidden.
		MessKey.SetActive (false);
		YesUnlock.SetActive (false);
		NoButton.SetActive (false);
		GetKeyButton.SetActive (false);
		OkButton.SetActive (false);	
		// Mission raycasts are turned on here. The rating branch below can switch raycasts off
		// again on PanelMisiones and ScrollMisiones.
		ActivarRayCastMisiones ();
		PanelDif.SetActive (false);
		// The back button's starting local position is stored in BackButtonX and BackButtonY.
		BackButtonX = BackButton_Pack.transform.localPosition.x;
		BackButtonY = BackButton_Pack.transform.localPosition.y;
		// Every mode flag on the shared instance is cleared, so no mode is selected while the menu
		// is open.
		FacebookManager.Instance.RaceMode = false;
		FacebookManager.Instance.SpaceMode = false;
		FacebookManager.Instance.EasyMode = false;
		FacebookManager.Instance.NormalMode = false;
		FacebookManager.Instance.HardMode = false;
		FacebookManager.Instance.NinjaMode = false;
		MessLackEnergyPlay.SetActive (false);
		MessRateApp.SetActive (false);
		// Each entry of SettingsLines is hidden, however many the array holds.
		for (int i=0;i<SettingsLines.Length;i++) {
			SettingsLines [i].SetActive (false);
		}
		BackSettings.SetActive (false);
		// The sound setting is read from PlayerPrefs and is 0 when never saved. The click and
		// refusal sound flags start off.
		SonidoActivado = PlayerPrefs.GetInt ("Sonido");
		SonarClick = false;
		SonarNo_no = false;
		// The shop window is moved to x = 30, keeping its current y and z.
		ShopWindow.transform.gameObject.transform.position = new Vector3 (30, ShopWindow.transform.position.y, ShopWindow.transform.position.z);
		// The rating prompt opens only when both checks pass: at least 5 games played and
		// RateAppDone still 0. It sets YesNoEnergy back to true, overriding the false written
		// earlier, and also raises YesNoRate.
		if (FacebookManager.Instance.GamePlayedTimes >= 5) {
			if (FacebookManager.Instance.RateAppDone == 0) {
				MessRateApp.SetActive (true);
				FacebookManager.Instance.YesNoEnergy = true;
				FacebookManager.Instance.YesNoRate = true;
				// Turning off raycastTarget on these images stops them from taking clicks while
				// the prompt is open. The CoversGModes indices used here require that array to
				// hold at least 13 entries.
				PlayButton.gameObject.GetComponent<Image> ().raycastTarget = false;
				PlayButton_ES.gameObject.GetComponent<Image> ().raycastTarget = false;
				CoversGModes [0].gameObject.GetComponent<Image> ().raycastTarget = false;
				CoversGModes [1].gameObject.GetComponent<Image> ().raycastTarget = false;
				CoversGModes [2].gameObject.GetComponent<Image> ().raycastTarget = false;
				CoversGModes [5].gameObject.GetComponent<Image> ().raycastTarget = false;
				CoversGModes [6].gameObject.GetComponent<Image> ().raycastTarget = false;
				CoversGModes [7].gameObject.GetComponent<Image> ().raycastTarget = false;
				CoversGModes [8].gameObject.GetComponent<Image> ().raycastTarget = false;
				CoversGModes [9].gameObject.GetComponent<Image> ().raycastTarget = false;
				CoversGModes [10].gameObject.GetComponent<Image> ().raycastTarget = false;
				CoversGModes [11].gameObject.GetComponent<Image> ().raycastTarget = false;
				CoversGModes [12].gameObject.GetComponent<Image> ().raycastTarget = false;
				MisionButton.gameObject.GetComponent<Image> ().raycastTarget = false;
				MisionButton_ES.gameObject.GetComponent<Image> ().raycastTarget = false;
				PanelMisiones.gameObject.GetComponent<Image> ().raycastTarget = false;
				ScrollMisiones.gameObject.GetComponent<Image> ().raycastTarget = false;
			}
		}
	}
}
