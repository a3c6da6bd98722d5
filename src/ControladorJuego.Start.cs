/*
 * Sets up the gameplay scene once when the controller starts. It resets per-run flags on the
 * shared FacebookManager singleton and hides the result, revive and shop UI. It then loads sound,
 * language, currency, item, star, level and lock values from PlayerPrefs and configures either
 * endless mode or one fixed board. Endless setup picks a default mechanic set when no difficulty
 * flag is on, gates its first-run tutorial on a saved key, and seeds the multiplier start time.
 * Board setup copies that board's speeds, time limit, level label and start position into
 * FacebookManager and the victory marker. Both paths call StablishVel only after the speeds are
 * written, and LessFreqUpdate is started last, once everything else is in place.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;

public partial class ControladorJuego : MonoBehaviour
{
                    
				
    /// <summary>
    /// Unity calls Start once per scene load, before this behaviour's first Update, so everything
    /// here runs at the start of each run. The order matters: each FacebookManager speed field is
    /// written before the StablishVel call that follows it, and the coroutine is started only after
    /// all fields are set.
    /// </summary>
    void Start()
    {
        // Caps rendering at 30 frames per second for the whole application, not just this scene.
        Application.targetFrameRate = 30;

        // The endless timer restarts at zero on every load, and the endless branch below adds 10
        // to it. The multiplier start time therefore always comes out as 0 + 10 = 10 here.
        FacebookManager.Instance.TimerEndeless = 0;

        // The running score is kept in PlayerPrefs rather than in a field, so it is zeroed at once
        // to stop the previous run's score from carrying over.
        PlayerPrefs.SetInt("CurrentScore", 0);

        EnergyReFill.Instance.InitCheckEnergy();

        // The play count grows only when the manager's flag allows it, and the new value is saved
        // immediately so it survives a restart. For example, a count of 4 becomes 5 both in memory
        // and under "GamePlayedTimes".
        if(FacebookManager.Instance.SePuedeSumarJuegosRate)
            {
                FacebookManager.Instance.GamePlayedTimes = FacebookManager.Instance.GamePlayedTimes + 1;
                PlayerPrefs.SetInt("GamePlayedTimes", FacebookManager.Instance.GamePlayedTimes);
            }
        
        // These flags live on the singleton, which outlives this controller. They must be cleared
        // here, or the previous run's stop-timer, tutorial, start or game-over state would still
        // be set when this run begins.
        FacebookManager.Instance.StopTimerEndeless = false;
        FacebookManager.Instance.Tutorial = false;
        FacebookManager.Instance.Inicio = false;
        FacebookManager.Instance.GameOver = false;

        // Every coin, item, revive and result overlay starts hidden, and the directional effects
        // are switched off as well.
        PanelCoins.SetActive(false);
        PanelItems.SetActive(false);
        ReviveTitle.SetActive(false);
        Revive.SetActive(false);
        BackNumberVictory.SetActive(false);
        BackNumberGameOver.SetActive(false);
        // For CheckTuto and several buttons below, only the Renderer is switched off, and
        // sometimes the Collider too. The GameObject stays active but is invisible, and
        // unclickable wherever the collider is disabled.
        CheckTuto.transform.gameObject.GetComponent<Renderer>().enabled = false;
        EffectUp.SetActive(false);
        EffectLeft.SetActive(false);
        EffectRight.SetActive(false);

        // The saved sound setting is read only if the key exists. Otherwise SonidoActivado keeps
        // whatever value it already had.
        if(PlayerPrefs.HasKey("Sonido")){SonidoActivado = PlayerPrefs.GetInt("Sonido");}
        Idi = FacebookManager.Instance.Idioma;
        // Only 1 and 0 change the waiting sound's AudioSource. Any other value leaves its enabled
        // state as it was in the scene.
        if(SonidoActivado == 1){WaitingSound.transform.gameObject.GetComponent<AudioSource>().enabled = true;}
        if(SonidoActivado == 0){WaitingSound.transform.gameObject.GetComponent<AudioSource>().enabled = false;}
        
        SonarClick = false;
        SonarNo_no = false;

        // The victory texts are blanked so that numbers from an earlier result never show before
        // this run fills them in.
        VictoryCoins.text = "";
        VictoryStars.text = "";
        VictoryMonedasGanadas.text = "";
        

        int i = 0;
        // Hides every roulette notice in the array. An empty array simply skips the loop.
        for (i = 0; i < AvisosRuleta.Length; i++)
        {
            AvisosRuleta[i].SetActive(false);
        }

        GoFree.SetActive(false);
        // GoPaid stays visible, but it cannot be clicked until its collider is enabled again.
        GoPaid.transform.gameObject.GetComponent<Collider>().enabled = false;

        // PlayerPrefs.GetInt returns 0 for a missing key, so on a first install the coins, keys,
        // revives, slows and shields all start at 0.
        Monedas = PlayerPrefs.GetInt("Monedas");
        Keys = PlayerPrefs.GetInt("Keys");
        Revives = PlayerPrefs.GetInt("Revives");
        Slows = PlayerPrefs.GetInt("Slows");
        Shields = PlayerPrefs.GetInt("Shields");

        RedBack.SetActive(false);

        // Only x is reset, to -45. The y and z values are copied from the window's current
        // position, so its height and depth stay unchanged.
        ShopWindow.transform.gameObject.transform.position = new Vector3(-45, ShopWindow.transform.position.y, ShopWindow.transform.position.z);

        // The result number strings on the singleton are emptied so a previous victory or
        // game-over number is not reused.
        FacebookManager.Instance.NumberVictory = "";
        FacebookManager.Instance.NumberGameOver = "";

        AvisoYesNo.SetActive(false);

        // The revive messages and buttons exist in an English copy and an "_ES" copy. Both copies
        // are hidden here regardless of language, by turning off renderers and, for the buttons,
        // colliders.
        NoRevive.SetActive(false);
        YouNeed1Revive.transform.gameObject.GetComponent<Renderer>().enabled = false;
        YouNeed1Revive_ES.transform.gameObject.GetComponent<Renderer>().enabled = false;
        OkButton.transform.gameObject.GetComponent<Renderer>().enabled = false;
        OkButton.transform.gameObject.GetComponent<Collider>().enabled = false;

        GetReviveButton.transform.gameObject.GetComponent<Renderer>().enabled = false;
        GetReviveButton_ES.transform.gameObject.GetComponent<Renderer>().enabled = false;
        GetReviveButton.transform.gameObject.GetComponent<Collider>().enabled = false;

        // The collider and renderer are turned off before the whole object is deactivated.
        // Disabled components stay disabled after a later SetActive(true), so reactivating the
        // object alone would still leave it invisible and unclickable.
        x3Button.transform.gameObject.GetComponent<Collider>().enabled = false;
        x3Button.transform.gameObject.GetComponent<Renderer>().enabled = false;

        MenuButtonIni.SetActive(true);
        x3Button.SetActive(false);

		// Idi 1 shows the English variants and hides the "_ES" ones, and Idi 2 does the reverse.
		// Any other value matches neither block and leaves all these objects in their scene state.
		if(Idi == 1)
		{
			ShopTitle.transform.gameObject.GetComponent<Renderer>().enabled = true;
			ShopTitle_ES.transform.gameObject.GetComponent<Renderer>().enabled = false;
			CountGo.transform.gameObject.GetComponent<Renderer>().enabled = true;
			CountGo_ES.transform.gameObject.GetComponent<Renderer>().enabled = false;
			RoulleteTitle.transform.gameObject.GetComponent<Renderer>().enabled = true;
			RoulleteTitle_ES.transform.gameObject.GetComponent<Renderer>().enabled = false;
			Go_En.SetActive (true);
			Go_Es.SetActive (false);
			Ready_En.SetActive(true);
			Ready_Es.SetActive(false);
			NewMiss_EN.SetActive(true);
			NewMiss_ES.SetActive(false);
			NewRecord_EN.SetActive(true);
			NewRecord_ES.SetActive(false);
			NewGameMode_EN.SetActive(true);
			NewGameMode_ES.SetActive(false);
		}
		// This block mirrors the English one. Each pair must be toggled together so that exactly
		// one language copy of each title and banner is visible.
		if(Idi == 2)
		{
			ShopTitle.transform.gameObject.GetComponent<Renderer>().enabled = false;
			ShopTitle_ES.transform.gameObject.GetComponent<Renderer>().enabled = true;
			CountGo.transform.gameObject.GetComponent<Renderer>().enabled = false;
			CountGo_ES.transform.gameObject.GetComponent<Renderer>().enabled = true;
			RoulleteTitle.transform.gameObject.GetComponent<Renderer>().enabled = false;
			RoulleteTitle_ES.transform.gameObject.GetComponent<Renderer>().enabled = true;
			Go_En.SetActive (false);
			Go_Es.SetActive (true);
			Ready_En.SetActive(false);
			Ready_Es.SetActive(true);
			NewMiss_EN.SetActive(false);
			NewMiss_ES.SetActive(true);
			NewRecord_EN.SetActive(false);
			NewRecord_ES.SetActive(true);
			NewGameMode_EN.SetActive(false);
			NewGameMode_ES.SetActive(true);
		}

        // Time.timeScale is global and is not reset when a scene loads, so a slowed or paused
        // value from earlier play is returned to normal speed here. The slow-motion overlay is
        // hidden to match.
        Time.timeScale = 1;
        SlowScreen.transform.gameObject.GetComponent<Renderer>().enabled = false;

        FacebookManager.Instance.JuegoIniciadoEn = false;
        // Star values for three worlds of 15 levels each are copied into fields, using keys named
        // "StarWW_NN". Missing keys read as 0.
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

        Star03_01 = PlayerPrefs.GetInt("Star03_01");
        Star03_02 = PlayerPrefs.GetInt("Star03_02");
        Star03_03 = PlayerPrefs.GetInt("Star03_03");
        Star03_04 = PlayerPrefs.GetInt("Star03_04");
        Star03_05 = PlayerPrefs.GetInt("Star03_05");
        Star03_06 = PlayerPrefs.GetInt("Star03_06");
        Star03_07 = PlayerPrefs.GetInt("Star03_07");
        Star03_08 = PlayerPrefs.GetInt("Star03_08");
        Star03_09 = PlayerPrefs.GetInt("Star03_09");
        Star03_10 = PlayerPrefs.GetInt("Star03_10");
        Star03_11 = PlayerPrefs.GetInt("Star03_11");
        Star03_12 = PlayerPrefs.GetInt("Star03_12");
        Star03_13 = PlayerPrefs.GetInt("Star03_13");
        Star03_14 = PlayerPrefs.GetInt("Star03_14");
        Star03_15 = PlayerPrefs.GetInt("Star03_15");


        // The level values follow the same 3 x 15 layout, with keys named "levelWWNN". Missing
        // keys read as 0.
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

        level0301 = PlayerPrefs.GetInt("level0301");
        level0302 = PlayerPrefs.GetInt("level0302");
        level0303 = PlayerPrefs.GetInt("level0303");
        level0304 = PlayerPrefs.GetInt("level0304");
        level0305 = PlayerPrefs.GetInt("level0305");
        level0306 = PlayerPrefs.GetInt("level0306");
        level0307 = PlayerPrefs.GetInt("level0307");
        level0308 = PlayerPrefs.GetInt("level0308");
        level0309 = PlayerPrefs.GetInt("level0309");
        level0310 = PlayerPrefs.GetInt("level0310");
        level0311 = PlayerPrefs.GetInt("level0311");
        level0312 = PlayerPrefs.GetInt("level0312");
        level0313 = PlayerPrefs.GetInt("level0313");
        level0314 = PlayerPrefs.GetInt("level0314");
        level0315 = PlayerPrefs.GetInt("level0315");


        // Lock values start at level 03 in each world, giving 13 per world. Levels 01 and 02 have
        // no lock key read here.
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

        Bloqueo03_03 = PlayerPrefs.GetInt("Bloqueo03_03");
        Bloqueo03_04 = PlayerPrefs.GetInt("Bloqueo03_04");
        Bloqueo03_05 = PlayerPrefs.GetInt("Bloqueo03_05");
        Bloqueo03_06 = PlayerPrefs.GetInt("Bloqueo03_06");
        Bloqueo03_07 = PlayerPrefs.GetInt("Bloqueo03_07");
        Bloqueo03_08 = PlayerPrefs.GetInt("Bloqueo03_08");
        Bloqueo03_09 = PlayerPrefs.GetInt("Bloqueo03_09");
        Bloqueo03_10 = PlayerPrefs.GetInt("Bloqueo03_10");
        Bloqueo03_11 = PlayerPrefs.GetInt("Bloqueo03_11");
        Bloqueo03_12 = PlayerPrefs.GetInt("Bloqueo03_12");
        Bloqueo03_13 = PlayerPrefs.GetInt("Bloqueo03_13");
        Bloqueo03_14 = PlayerPrefs.GetInt("Bloqueo03_14");
        Bloqueo03_15 = PlayerPrefs.GetInt("Bloqueo03_15");

        // The coin breakdown and score texts start empty for the results screen.
        TotalMonedasJuego.text = "";
        MonedasXestrellas.text = "";
        MonedasXcoins.text = "";
        Score.text = "";
        
        // The star and new-best flags start false, so none carries over from the previous run.
        FacebookManager.Instance.CanPlayStar1 = false;
        FacebookManager.Instance.CanPlayStar2 = false;
        FacebookManager.Instance.CanPlayStar3 = false;
        FacebookManager.Instance.CanPlayNewBest = false;

        // Endless setup. It marks the run as endless, which makes the board branch below skip, and
        // it clears the tutorial flags for boards 0102 and 0103.
        if(FacebookManager.Instance.EsEndLess == true)
        {
            EstNivelEndless_01 = true;
            FacebookManager.Instance.Tutorial0102 = false;
            FacebookManager.Instance.Tutorial0103 = false;

            // When no difficulty flag is on, only ActiveBasic1 is enabled and every other mechanic
            // flag listed is switched off. If any difficulty is set, the mechanic flags are left
            // unchanged.
            if(FacebookManager.Instance.EasyMode == false && FacebookManager.Instance.NormalMode == false && FacebookManager.Instance.HardMode == false && FacebookManager.Instance.NinjaMode == false)
            {
                FacebookManager.Instance.ActiveBasic1 = true;
                FacebookManager.Instance.ActiveBasic2 = false;
                FacebookManager.Instance.ActiveJump = false;
                FacebookManager.Instance.ActiveInvsbl = false;
                FacebookManager.Instance.ActiveTurn = false;
                FacebookManager.Instance.ActiveSpeed = false;
                FacebookManager.Instance.ActiveSpace = false;
            }
            
            // Endless uses fixed values: forward speed 4, lateral speed 2.5 and starting direction
            // 1.
            FacebookManager.Instance.Velocidad = 4f;
            FacebookManager.Instance.VelocidadLateral = 2.5f;
            FacebookManager.Instance.DireccionInicial = 1;
            // Black fog is on exactly when NinjaMode is on.
            if(FacebookManager.Instance.NinjaMode == true){ FacebookManager.Instance.BlackFog = true; }
            if(FacebookManager.Instance.NinjaMode == false){ FacebookManager.Instance.BlackFog = false; }

            // The initial 1 is overwritten at once. GetInt returns 0 for a missing key, so a
            // player who has never saved "Tutorial0101" gets the tutorial.
            int porPrimeravez = 1;
			porPrimeravez = PlayerPrefs.GetInt("Tutorial0101");
			// On the first run the endless timer is stopped and the slow and shield buttons, the
			// multiplier bar and the energy bar are hidden. Otherwise the multiplier's start time
			// is set to the timer plus 10, which is 10 because the timer was zeroed above.
			if(porPrimeravez == 0)
			{ 
                FacebookManager.Instance.Tutorial0101 = true;
                FacebookManager.Instance.StopTimerEndeless = true;
                SlowButton.SetActive(false);
                ShieldButton.SetActive(false);
                MultiplierManager.Instance.HideBar();
                HideEnergyBar();
			}
            
            else{ MultiplierManager.Instance.IniTime = FacebookManager.Instance.TimerEndeless + 10; }

            // Called after both the tutorial and the normal case, so the endless speeds written
            // above are already in place.
            StablishVel();
        }


        // Board setup runs only when EstNivelEndless_01 is still false, which the endless branch
        // prevents. iniciox and inicioz default to 0, so if no board flag is set, VictorySetUp
        // ends up at (0, 0, -1.4).
        if(EstNivelEndless_01 == false)
        {
            // The multiplier bar is hidden for every board.
            MultiplierManager.Instance.HideBar();
            int porPrimeravez = 1;
            float iniciox = 0;
			float inicioz = 0;

        // Each board block writes fog, forward and lateral speed, time limit, direction,
        // LevelString and start coordinates, then activates that board and calls StablishVel. The
        // checks are separate ifs, so with several flags on, later blocks overwrite the shared
        // values and more than one board becomes active.
        if(FacebookManager.Instance.Tablero101 == true)
            {
                FacebookManager.Instance.BlackFog = false;
                FacebookManager.Instance.Velocidad = 4f;
                FacebookManager.Instance.VelocidadLateral = 3f;
                FacebookManager.Instance.TimeLevel = 24;
                FacebookManager.Instance.DireccionInicial = 1;
                // LevelString is set per board and does not follow the board's number. For
                // example, Tablero103 uses "06" and Tablero104 uses "03".
                LevelString = "01";
                iniciox = 0;
                inicioz = 97;
                Tablero101.SetActive(true);
                StablishVel();
            }

            // Boards with a tutorial read their own saved key, and a missing or zero value sets
            // the matching tutorial flag. For example, if "Tutorial0102" was never saved it reads
            // 0, so Tutorial0102 becomes true.
            if(FacebookManager.Instance.Tablero102 == true)
            {
                FacebookManager.Instance.BlackFog = false;
                porPrimeravez = 1;
                porPrimeravez = PlayerPrefs.GetInt("Tutorial0102");
                if(porPrimeravez == 0){FacebookManager.Instance.Tutorial0102 = true;}

                FacebookManager.Instance.Velocidad = 4.5f;
                FacebookManager.Instance.VelocidadLateral = 3f;
                FacebookManager.Instance.TimeLevel = 21;
                FacebookManager.Instance.DireccionInicial = 1;
                LevelString = "02";
                iniciox = 0;
                inicioz = 94;
                Tablero102.SetActive(true);
                StablishVel();
            }

            if(FacebookManager.Instance.Tablero103 == true)
            {
                FacebookManager.Instance.BlackFog = false;
                porPrimeravez = 1;
                porPrimeravez = PlayerPrefs.GetInt("Tutorial0103");
				if(porPrimeravez == 0){FacebookManager.Instance.Tutorial0103 = true;}

                FacebookManager.Instance.Velocidad = 4.5f;
                FacebookManager.Instance.VelocidadLateral = 2.5f;
                FacebookManager.Instance.TimeLevel = 36;
                FacebookManager.Instance.DireccionInicial = 1;
                LevelString = "06";
                // This board starts off-centre in x, at 49.86031. Tablero204 reuses the same x
                // with a z of 74.
                iniciox = 49.86031f;
                inicioz = 73;
                Tablero103.SetActive(true);
                StablishVel();
            }

            if(FacebookManager.Instance.Tablero104 == true)
            {
                FacebookManager.Instance.BlackFog = false;
                FacebookManager.Instance.Velocidad = 5f;
                FacebookManager.Instance.VelocidadLateral = 3f;
                FacebookManager.Instance.TimeLevel = 36;
                FacebookManager.Instance.DireccionInicial = 1;
                LevelString = "03";
                iniciox = 0;
                inicioz = 178;
                Tablero104.SetActive(true);
                StablishVel();
            }

            if(FacebookManager.Instance.Tablero105 == true)
            {
                FacebookManager.Instance.BlackFog = false;
                FacebookManager.Instance.Velocidad = 5f;
                FacebookManager.Instance.VelocidadLateral = 3f;
                FacebookManager.Instance.TimeLevel = 48;
                FacebookManager.Instance.DireccionInicial = 1;
                LevelString = "07";
                iniciox = 77.3401f;
                inicioz = 55.72f;
                Tablero105.SetActive(true);
                StablishVel();
            }

            if(FacebookManager.Instance.Tablero106 == true)
            {
                FacebookManager.Instance.BlackFog = false;
                porPrimeravez = 1;
                porPrimeravez = PlayerPrefs.GetInt("Tutorial0106");
				if(porPrimeravez == 0){FacebookManager.Instance.Tutorial0106 = true;}

                FacebookManager.Instance.Velocidad = 5f;
                FacebookManager.Instance.VelocidadLateral = 3f;
                FacebookManager.Instance.TimeLevel = 33;
                FacebookManager.Instance.DireccionInicial = 1;
                LevelString = "04";
                iniciox = 0;
                inicioz = 151;
                Tablero106.SetActive(true);
                StablishVel();
            }

            if(FacebookManager.Instance.Tablero107 == true)
            {
                FacebookManager.Instance.BlackFog = false;
                FacebookManager.Instance.Velocidad = 5f;
                FacebookManager.Instance.VelocidadLateral = 4f;
                FacebookManager.Instance.TimeLevel = 35;
                FacebookManager.Instance.DireccionInicial = 1;
                LevelString = "05";
                iniciox = 0;
                inicioz = 178;
                Tablero107.SetActive(true);
                StablishVel();
            }
            
            if(FacebookManager.Instance.Tablero109 == true)
            {
                FacebookManager.Instance.BlackFog = false;
                porPrimeravez = 1;
                porPrimeravez = PlayerPrefs.GetInt("Tutorial0109");
				if(porPrimeravez == 0){FacebookManager.Instance.Tutorial0109 = true;}

                FacebookManager.Instance.Velocidad = 5f;
                FacebookManager.Instance.VelocidadLateral = 3f;
                FacebookManager.Instance.TimeLevel = 35;
                FacebookManager.Instance.DireccionInicial = 1;
                LevelString = "08";
                iniciox = 0;
                inicioz = 192;
                Tablero109.SetActive(true);
                // MonedaIcon is turned on only for Tablero109 and Tablero203 among the boards set
                // up here. The other boards leave it at its existing value.
                MonedaIcon = true;
                StablishVel();
            }

            if(FacebookManager.Instance.Tablero110 == true)
            {
                // Tablero110 is the only board here that turns black fog on. Every other board
                // block sets it false.
                FacebookManager.Instance.BlackFog = true;
                
                porPrimeravez = 1;
                porPrimeravez = PlayerPrefs.GetInt("Tutorial0110");
				if(porPrimeravez == 0){FacebookManager.Instance.Tutorial0110 = true;}
                FacebookManager.Instance.Velocidad = 5f;
                FacebookManager.Instance.VelocidadLateral = 3f;
                FacebookManager.Instance.TimeLevel = 45;
                FacebookManager.Instance.DireccionInicial = 1;
                LevelString = "09";
                iniciox = -79.85999f;
                inicioz = 89.23f;
                Tablero110.SetActive(true);
                StablishVel();
            }

            if(FacebookManager.Instance.Tablero201 == true)
            {
                FacebookManager.Instance.BlackFog = false;
                porPrimeravez = 1;
                porPrimeravez = PlayerPrefs.GetInt("Tutorial0201");
                if(porPrimeravez == 0){FacebookManager.Instance.Tutorial0201 = true;}

                FacebookManager.Instance.Velocidad = 4f;
                FacebookManager.Instance.VelocidadLateral = 3f;
                FacebookManager.Instance.TimeLevel = 26;
                FacebookManager.Instance.DireccionInicial = 1;
                LevelString = "10";
                iniciox = 0;
                inicioz = 104;
                Tablero201.SetActive(true);
                StablishVel();
            }

             if(FacebookManager.Instance.Tablero202 == true)
            {
                FacebookManager.Instance.BlackFog = false;
                FacebookManager.Instance.Velocidad = 4.5f;
                FacebookManager.Instance.VelocidadLateral = 3f;
                // This board's time limit is 21.5, so TimeLevel takes fractional values.
                FacebookManager.Instance.TimeLevel = 21.5f;
                FacebookManager.Instance.DireccionInicial = 1;
                LevelString = "11";
                iniciox = 0;
                inicioz = 97;
                Tablero202.SetActive(true);
                StablishVel();
            }

            if(FacebookManager.Instance.Tablero203 == true)
            {
                FacebookManager.Instance.BlackFog = false;
                FacebookManager.Instance.Velocidad = 4.5f;
                FacebookManager.Instance.VelocidadLateral = 3f;
                FacebookManager.Instance.TimeLevel = 28;
                FacebookManager.Instance.DireccionInicial = 1;
                LevelString = "12";
                iniciox = 0;
                inicioz = 208;
                MonedaIcon = true;
                Tablero203.SetActive(true);
                StablishVel();
            }

            if(FacebookManager.Instance.Tablero204 == true)
            {
                FacebookManager.Instance.BlackFog = false;
                FacebookManager.Instance.Velocidad = 4.5f;
                FacebookManager.Instance.VelocidadLateral = 3f;
                FacebookManager.Instance.TimeLevel = 33;
                FacebookManager.Instance.DireccionInicial = 1;
                LevelString = "13";
                iniciox = 49.86031f;
                inicioz = 74;
                Tablero204.SetActive(true);
                StablishVel();
            }

            if(FacebookManager.Instance.Tablero205 == true)
            {
                FacebookManager.Instance.BlackFog = false;
                FacebookManager.Instance.Velocidad = 4.5f;
                FacebookManager.Instance.VelocidadLateral = 3f;
                FacebookManager.Instance.TimeLevel = 43;
                FacebookManager.Instance.DireccionInicial = 1;
                LevelString = "14";
                // Tablero110 and Tablero205 share this negative x start.
                iniciox = -79.85999f;
                inicioz = 74;
                Tablero205.SetActive(true);
                StablishVel();
            }

            // inicioz is used as the Y component and Z is fixed at -1.4. For example, Tablero105
            // places VictorySetUp at (77.3401, 55.72, -1.4).
            VictorySetUp.transform.gameObject.transform.position = new Vector3 (iniciox, inicioz, -1.4f);
            VictorySetUp.SetActive (true);
        }

        // The coroutine is started last so that its first pass sees the fully configured state.
        StartCoroutine(LessFreqUpdate());
		
    }
}
