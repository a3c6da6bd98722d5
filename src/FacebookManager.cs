/*
 * Keeps a single manager alive across scenes, reached through the static Instance, which creates
 * it on first use. Awake reads settings, energy, tutorial counters and the selected trail from
 * PlayerPrefs, activates Play Games, hooks the AdColony callbacks, starts the store and loads
 * every native sound. The game controller later passes those sound ids to AndroidNativeAudio.play.
 * Results of asynchronous calls (store, ads, Graph API, sign-in, saved games) come back here and
 * are exposed as flags, or forwarded by SendMessage to the object tagged GPlayServ. Cloud sync
 * stores PlayerPrefs progress as newline-separated key=value text whose first line is the owning
 * player's id, and only one cloud read may be pending at a time.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Facebook.Unity;
using GooglePlayGames;
using GooglePlayGames.BasicApi.SavedGame;

/// <summary>
/// Persistent manager that every scene uses: holds the run state, modes, selected level, skins,
/// energy and sound ids, and talks to Facebook, Google Play Games, the ads and the store. Scripts
/// set and poll its public flags; it reaches them back through SendMessage.
/// </summary>
public class FacebookManager : MonoBehaviour, IStoreListener {

	// Settings (persisted)
	public int Idioma;
	public int Vibrar;

	// Rate-app prompt
	public int GamePlayedTimes;
	public int RateAppDone;
	public bool SePuedeSumarJuegosRate = true;
	public bool YesNoRate;

	// Scene/context flags
	public bool MainMenuEnabled;
	public bool JuegoEnabled;
	public bool JuegoIniciado;
	public bool GameLoadingEntrance;

	// Run / game state
	public bool GameOver;
	public bool Inicio;
	public bool JuegoIniciadoEn;
	/// <summary>
	/// Freezes TimerEndeless in the game controller; while it is set, endless runs also move at
	/// base speed without multiplier offsets.
	/// </summary>
	public bool StopTimerEndeless;
	/// <summary>
	/// Seconds of the current endless run, advanced by the controller's physics step. Fog, obstacle
	/// stages, speed ramps and unlocks are all timed against it.
	/// </summary>
	public float TimerEndeless;
	public bool DestroyNow;
	public bool HideButtons;
	public bool GamePaused;
	public bool GameUnPaused;
	/// <summary>
	/// Raised as soon as the fog starts darkening, and lowered only once it has fully cleared.
	/// </summary>
	public bool BlackFog;
	public int puzzle;
	public string NumberVictory = "";
	public string NumberGameOver = "";
	public string mensajeShareAndroid;

	// Mode flags
	public bool EsEndLess;
	public bool RaceMode;
	public bool SpaceMode;
	public bool EasyMode;
	public bool NormalMode;
	public bool HardMode;
	public bool NinjaMode;

	// Level selection (TableroNNN)
	public bool Tablero101;
	public bool Tablero102;
	public bool Tablero103;
	public bool Tablero104;
	public bool Tablero105;
	public bool Tablero106;
	public bool Tablero107;
	public bool Tablero109;
	public bool Tablero110;
	public bool Tablero201;
	public bool Tablero202;
	public bool Tablero203;
	public bool Tablero204;
	public bool Tablero205;

	// Per-level tuning
	public float Velocidad;
	public float VelocidadLateral;
	/// <summary>
	/// Length in seconds of a fixed-length level; the controller divides elapsed time by it to
	/// choose background colours.
	/// </summary>
	public float TimeLevel;
	public int DireccionInicial;

	// Direction flags
	public bool goingUp;
	public bool goingDown;
	public bool goingLeft;
	public bool goingRight;
	public bool ChangeDir;

	// Endless obstacle-phase flags
	public bool ActiveBasic1;
	public bool ActiveBasic2;
	public bool ActiveJump;
	public bool ActiveInvsbl;
	public bool ActiveTurn;
	public bool ActiveSpeed;
	public bool ActiveSpace;

	// Tutorial flags
	public bool Tutorial;
	public bool Tutorial0101;
	public bool Tutorial0102;
	public bool Tutorial0103;
	public bool Tutorial0106;
	public bool Tutorial0108;
	public bool Tutorial0109;
	public bool Tutorial0110;
	public bool Tutorial0201;
	public bool TutoChecked;
	public int FirstGameOverDone;
	public int FirstRoulleteDone;
	public int FirstShopDone;
	public bool ShowingFirstGameOverTuto;
	public bool ShowingFirstRouletteTuto;
	public bool ShowingFirstShopTuto;
	public bool RouletteTutoEndless;
	public bool RouletteTutoNormal;
	public bool RouleteButtonPressed;
	public bool EndShopTutoPressed;

	// Skin (trail) selection flags
	public bool TraceBlue;
	public bool TraceRed;
	public bool TracePurple;
	public bool TraceGreen;
	public bool TraceOrange;
	public bool DoubleTraceBlue;
	public bool DoubleTraceRed;
	public bool DoubleTracePurple;
	public bool DoubleTraceGreen;
	public bool DoubleTraceOrange;
	public bool DogStepBlue;
	public bool DogStepRed;
	public bool DogStepPurple;
	public bool DogStepGreen;
	public bool DogStepOrange;
	public bool BublesBlue;
	public bool BublesRed;
	public bool BublesPurple;
	public bool BublesGreen;
	public bool BublesOrange;
	public bool GhostsBlue;
	public bool GhostsRed;
	public bool GhostsPurple;
	public bool GhostsGreen;
	public bool GhostsOrange;
	public bool InfiniteBlue;
	public bool InfiniteRed;
	public bool InfinitePurple;
	public bool InfiniteGreen;
	public bool InfiniteOrange;
	public bool HippieBlue;
	public bool HippieRed;
	public bool HippiePurple;
	public bool HippieGreen;
	public bool HippieOrange;
	public bool WingsBlue;
	public bool WingsRed;
	public bool WingsPurple;
	public bool WingsGreen;
	public bool WingsOrange;
	public bool DolphinsBlue;
	public bool DolphinsRed;
	public bool DolphinsPurple;
	public bool DolphinsGreen;
	public bool DolphinsOrange;
	public bool SpaceShipBlue;
	public bool SpaceShipRed;
	public bool SpaceShipPurple;
	public bool SpaceShipGreen;
	public bool SpaceShipOrange;
	public bool Trace_Sun;
	public bool Trace_Mask;
	public bool Trace_Drops;
	public bool Trace_DarkSkull;
	public bool Trace_WhiteSkull;
	public bool Trace_PinkFlower;

	// Energy
	public int Energy;
	public bool SumarEnergy;
	public bool SumarEnergy30;
	public bool SumarEnergy50;
	public bool SumarEnergyFull;
	public bool RestarEnergy;
	public bool RestarEnergy20;
	public bool EnergyLowPlayed;
	public bool ShowEnergySign;
	public bool ShowingEnergySign;
	public string TextLackEnergy;
	public bool YesNoEnergy;
	public int LeftTimeForEnergy;
	public int LeftTimeForSpin;

	// Sound request flags
	public bool PlayClick;
	public bool PlayNoNo;
	public bool CanPlayStar1;
	public bool CanPlayStar2;
	public bool CanPlayStar3;
	public bool CanPlayNewBest;

	// Sound file ids (AndroidNativeAudio)
	public int FileIDAbrirCofre;
	public int FileIDAcceleratorGo;
	public int FileIDAcceleratorLoad;
	public int FileIDArg;
	public int FileIDBlackFog;
	public int FileIDBonusLost;
	public int FileIDBonus_Full;
	public int FileIDBonus_Increasing;
	public int FileIDClick;
	public int FileIDClickRuleta;
	public int FileIDClockPuzzle;
	public int FileIDCool;
	public int FileIDCornetasVictoria;
	public int FileIDCrash;
	public int FileIDEnergy;
	public int FileIDEnergyLow;
	public int FileIDGetGem;
	public int FileIDGetItem;
	public int FileIDGetPoint;
	public int FileIDGetPoint1;
	public int FileIDGetPrize;
	public int FileIDHaha;
	public int FileIDHighScore;
	public int FileIDJump;
	public int FileIDLand;
	public int FileIDLazerBig;
	public int FileIDLazerSmall;
	public int FileIDMonedasGanadas;
	public int FileIDNewBest;
	public int FileIDNoNo;
	public int FileIDOhNo;
	public int FileIDOhNo1;
	public int FileIDOhYeah;
	public int FileIDPremioCofre;
	public int FileIDQuitarEscudo;
	public int FileIDReady;
	public int FileIDRocket;
	public int FileIDShieldOn;
	public int FileIDShootShort;
	public int FileIDSlidePuzzle;
	public int FileIDSlowMotion;
	public int FileIDStar1;
	public int FileIDStar2;
	public int FileIDStar3;
	public int FileIDStarSound;
	public int FileIDTimesUpPuzzle;
	public int FileIDTreasureSound;
	public int FileIDVictory;
	public int FileIDWinPuzzle;
	public int FileIDpumCount;

	// Ads (Unity Ads UA_*, AdColony AC_*)
	public string UA_EnergyVid = "energyVideo";
	public string UA_ReviveVid = "reviveVideo";
	public string UA_X3Coins = "x3CoinsVideo";
	public string AC_EnergyVid = "vzEnergy";
	public string AC_Interst = "vzInterstitial";
	public string AC_ReviveVid = "vzRevive";
	public string AC_X3Coins = "vzX3Coins";
	public bool UA_x3;
	public bool UA_rev;
	public bool AC_x3;
	public bool AC_rev;
	/// <summary>
	/// Set by RecompensaColony and not cleared anywhere in this class.
	/// </summary>
	public bool ColonyVidSuccess;
	public bool ColonyVidFailed;

	// IAP purchase flags
	public bool Coins1Purchased;
	public bool Coins2Purchased;
	public bool Coins3Purchased;
	public bool Coins4Purchased;
	public bool Coins5Purchased;

	// Facebook state
	public bool IsLoggedIn;
	public string ProfileName;
	public Sprite ProfilePic;

	// Google Play Games / cloud-save state
	public int LogInGoogleAuto;
	public bool ConectandoAGoogle;
	public bool Authenticated;
	/// <summary>
	/// LocalUserID is the player whose progress this device holds; CloudUserID is the id on the
	/// first line of the last save read.
	/// </summary>
	public string LocalUserID;
	public string CloudUserID;
	public bool CargarInfoAlEntrar;
	public bool SavingProgress;
	public bool SaveOrLoadSign;
	public bool ChangeUserSign;
	public bool DiferentGameLoaded;

	// The store's product ids of the five coin packs, in BuyCoins order.
	private string[] CoinPacks = {"coins_3000", "coins_7000", "coins_11000", "coins_15000", "coins_21000"};
	/// <summary>
	/// Null until the store reports initialisation; Comprar checks it before buying.
	/// </summary>
	private IStoreController Tienda;
	/// <summary>
	/// Name of the single saved game that holds all synced progress.
	/// </summary>
	private const string ArchivoNube = "OBSANOProgress";
	/// <summary>
	/// Marks that the video now showing is the interstitial, which gets no reward callback of its
	/// own.
	/// </summary>
	private bool ViendoInterst;
	/// <summary>
	/// Holds the callback for one cloud read. Starting a second read before the first returns
	/// replaces it, so reads must not overlap.
	/// </summary>
	private System.Action<string[]> AlLeerNube;

	private static FacebookManager _instance;

	/// <summary>
	/// Creating the object runs Awake during AddComponent, and Awake sets _instance, so the first
	/// access returns the new manager rather than null.
	/// </summary>
	public static FacebookManager Instance
	{
		get
		{
			if(_instance == null)
			{
				GameObject obj = new GameObject("FacebookManager");
				obj.AddComponent<FacebookManager>();
			}
			return _instance;
		}
	}

	void Awake ()
	{
		// Survives scene loads, so every scene reaches this same instance.
		DontDestroyOnLoad (gameObject);
		_instance = this;

		CargarPreferencias();

		// A player who signed in before is signed in again at start; the splash waits for it.
		LogInGoogleAuto = PlayerPrefs.GetInt("LogInGoogleAuto");
		ConectandoAGoogle = LogInGoogleAuto == 1;

		// Makes Play Games the Social platform, so the Social.* calls in this class go to it.
		PlayGamesPlatform.Activate();
		AdColony.Configure("1.0", "OBSANO", AC_EnergyVid, AC_Interst, AC_ReviveVid, AC_X3Coins);
		// These callbacks set the pause flags and reward results that other scripts poll.
		AdColony.OnVideoStarted = VideoColonyIniciado;
		AdColony.OnVideoFinished = VideoColonyTerminado;
		AdColony.OnV4VCResult = RecompensaColony;
		// Each coin pack is consumable, so it can be bought again. Initialisation finishes
		// asynchronously in OnInitialized or OnInitializeFailed.
		ConfigurationBuilder tienda = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
		foreach(string pack in CoinPacks)
		{
			tienda.AddProduct(pack, ProductType.Consumable);
		}
		UnityPurchasing.Initialize(this, tienda);

		// The pool must exist before any load; each load returns the id kept in the matching
		// field.
		AndroidNativeAudio.makePool();
		FileIDAbrirCofre = AndroidNativeAudio.load("AbrirCofre.wav");
		FileIDAcceleratorGo = AndroidNativeAudio.load("AcceleratorGo.wav");
		FileIDAcceleratorLoad = AndroidNativeAudio.load("AcceleratorLoad.wav");
		FileIDArg = AndroidNativeAudio.load("Arg.wav");
		FileIDBlackFog = AndroidNativeAudio.load("BlackFog.wav");
		FileIDBonusLost = AndroidNativeAudio.load("BonusLost.wav");
		FileIDBonus_Full = AndroidNativeAudio.load("Bonus_Full.wav");
		FileIDBonus_Increasing = AndroidNativeAudio.load("Bonus_Increasing.wav");
		FileIDClick = AndroidNativeAudio.load("Click.wav");
		FileIDClickRuleta = AndroidNativeAudio.load("ClickRuleta.wav");
		FileIDClockPuzzle = AndroidNativeAudio.load("ClockPuzzle.wav");
		FileIDCool = AndroidNativeAudio.load("Cool.wav");
		FileIDCornetasVictoria = AndroidNativeAudio.load("CornetasVictoria.wav");
		FileIDCrash = AndroidNativeAudio.load("Crash.wav");
		FileIDEnergy = AndroidNativeAudio.load("Energy.wav");
		FileIDEnergyLow = AndroidNativeAudio.load("EnergyLow.wav");
		FileIDGetGem = AndroidNativeAudio.load("GetGem.wav");
		FileIDGetItem = AndroidNativeAudio.load("GetItem.wav");
		FileIDGetPoint = AndroidNativeAudio.load("GetPoint.wav");
		FileIDGetPoint1 = AndroidNativeAudio.load("GetPoint1.wav");
		FileIDGetPrize = AndroidNativeAudio.load("GetPrize.wav");
		FileIDHaha = AndroidNativeAudio.load("Haha.wav");
		FileIDHighScore = AndroidNativeAudio.load("HighScore.wav");
		FileIDJump = AndroidNativeAudio.load("Jump.wav");
		FileIDLand = AndroidNativeAudio.load("Land.wav");
		FileIDLazerBig = AndroidNativeAudio.load("LazerBig.wav");
		FileIDLazerSmall = AndroidNativeAudio.load("LazerSmall.wav");
		FileIDMonedasGanadas = AndroidNativeAudio.load("MonedasGanadas.wav");
		FileIDNewBest = AndroidNativeAudio.load("NewBest.wav");
		FileIDNoNo = AndroidNativeAudio.load("NoNo.wav");
		FileIDOhNo = AndroidNativeAudio.load("OhNo.wav");
		FileIDOhNo1 = AndroidNativeAudio.load("OhNo1.wav");
		FileIDOhYeah = AndroidNativeAudio.load("OhYeah.wav");
		FileIDPremioCofre = AndroidNativeAudio.load("PremioCofre.wav");
		FileIDQuitarEscudo = AndroidNativeAudio.load("QuitarEscudo.wav");
		FileIDReady = AndroidNativeAudio.load("Ready.wav");
		FileIDRocket = AndroidNativeAudio.load("Rocket.wav");
		FileIDShieldOn = AndroidNativeAudio.load("ShieldOn.wav");
		FileIDShootShort = AndroidNativeAudio.load("ShootShort.wav");
		FileIDSlidePuzzle = AndroidNativeAudio.load("SlidePuzzle.wav");
		FileIDSlowMotion = AndroidNativeAudio.load("SlowMotion.wav");
		FileIDStar1 = AndroidNativeAudio.load("Star1.wav");
		FileIDStar2 = AndroidNativeAudio.load("Star2.wav");
		FileIDStar3 = AndroidNativeAudio.load("Star3.wav");
		FileIDStarSound = AndroidNativeAudio.load("StarSound.wav");
		FileIDTimesUpPuzzle = AndroidNativeAudio.load("TimesUpPuzzle.wav");
		FileIDTreasureSound = AndroidNativeAudio.load("TreasureSound.wav");
		FileIDVictory = AndroidNativeAudio.load("Victory.wav");
		FileIDWinPuzzle = AndroidNativeAudio.load("WinPuzzle.wav");
		FileIDpumCount = AndroidNativeAudio.load("pumCount.wav");
	}

	// ItemsPrimeraVez seeds these keys in its Start, which can run after this Awake on a fresh
	// install, so each read has the same default it would seed.
	void CargarPreferencias ()
	{
		Idioma = PlayerPrefs.GetInt("Idioma", 1);
		Vibrar = PlayerPrefs.GetInt("Vibrar", 1);
		Energy = PlayerPrefs.GetInt("Energy", 100);
		// Counters that are not stored yet read as 0.
		GamePlayedTimes = PlayerPrefs.GetInt("GamePlayedTimes");
		RateAppDone = PlayerPrefs.GetInt("RateAppDone");
		FirstGameOverDone = PlayerPrefs.GetInt("FirstGameOverDone");
		FirstRoulleteDone = PlayerPrefs.GetInt("FirstRoulleteDone");
		FirstShopDone = PlayerPrefs.GetInt("FirstShopDone");
		CargarRastros();
	}

	/// <summary>
	/// The selected trail: the single trace keys are OneTrace+colour, the others use the flag's
	/// own name. A fresh install has OneTraceBlue.
	/// </summary>
	void CargarRastros ()
	{
		// Each flag is true only when its key holds exactly 1; only OneTraceBlue defaults to 1.
		TraceBlue = PlayerPrefs.GetInt("OneTraceBlue", 1) == 1;
		TraceRed = PlayerPrefs.GetInt("OneTraceRed") == 1;
		TracePurple = PlayerPrefs.GetInt("OneTracePurple") == 1;
		TraceGreen = PlayerPrefs.GetInt("OneTraceGreen") == 1;
		TraceOrange = PlayerPrefs.GetInt("OneTraceOrange") == 1;
		DoubleTraceBlue = PlayerPrefs.GetInt("DoubleTraceBlue") == 1;
		DoubleTraceRed = PlayerPrefs.GetInt("DoubleTraceRed") == 1;
		DoubleTracePurple = PlayerPrefs.GetInt("DoubleTracePurple") == 1;
		DoubleTraceGreen = PlayerPrefs.GetInt("DoubleTraceGreen") == 1;
		DoubleTraceOrange = PlayerPrefs.GetInt("DoubleTraceOrange") == 1;
		DogStepBlue = PlayerPrefs.GetInt("DogStepBlue") == 1;
		DogStepRed = PlayerPrefs.GetInt("DogStepRed") == 1;
		DogStepPurple = PlayerPrefs.GetInt("DogStepPurple") == 1;
		DogStepGreen = PlayerPrefs.GetInt("DogStepGreen") == 1;
		DogStepOrange = PlayerPrefs.GetInt("DogStepOrange") == 1;
		BublesBlue = PlayerPrefs.GetInt("BublesBlue") == 1;
		BublesRed = PlayerPrefs.GetInt("BublesRed") == 1;
		BublesPurple = PlayerPrefs.GetInt("BublesPurple") == 1;
		BublesGreen = PlayerPrefs.GetInt("BublesGreen") == 1;
		BublesOrange = PlayerPrefs.GetInt("BublesOrange") == 1;
		GhostsBlue = PlayerPrefs.GetInt("GhostsBlue") == 1;
		GhostsRed = PlayerPrefs.GetInt("GhostsRed") == 1;
		GhostsPurple = PlayerPrefs.GetInt("GhostsPurple") == 1;
		GhostsGreen = PlayerPrefs.GetInt("GhostsGreen") == 1;
		GhostsOrange = PlayerPrefs.GetInt("GhostsOrange") == 1;
		InfiniteBlue = PlayerPrefs.GetInt("InfiniteBlue") == 1;
		InfiniteRed = PlayerPrefs.GetInt("InfiniteRed") == 1;
		InfinitePurple = PlayerPrefs.GetInt("InfinitePurple") == 1;
		InfiniteGreen = PlayerPrefs.GetInt("InfiniteGreen") == 1;
		InfiniteOrange = PlayerPrefs.GetInt("InfiniteOrange") == 1;
		HippieBlue = PlayerPrefs.GetInt("HippieBlue") == 1;
		HippieRed = PlayerPrefs.GetInt("HippieRed") == 1;
		HippiePurple = PlayerPrefs.GetInt("HippiePurple") == 1;
		HippieGreen = PlayerPrefs.GetInt("HippieGreen") == 1;
		HippieOrange = PlayerPrefs.GetInt("HippieOrange") == 1;
		WingsBlue = PlayerPrefs.GetInt("WingsBlue") == 1;
		WingsRed = PlayerPrefs.GetInt("WingsRed") == 1;
		WingsPurple = PlayerPrefs.GetInt("WingsPurple") == 1;
		WingsGreen = PlayerPrefs.GetInt("WingsGreen") == 1;
		WingsOrange = PlayerPrefs.GetInt("WingsOrange") == 1;
		DolphinsBlue = PlayerPrefs.GetInt("DolphinsBlue") == 1;
		DolphinsRed = PlayerPrefs.GetInt("DolphinsRed") == 1;
		DolphinsPurple = PlayerPrefs.GetInt("DolphinsPurple") == 1;
		DolphinsGreen = PlayerPrefs.GetInt("DolphinsGreen") == 1;
		DolphinsOrange = PlayerPrefs.GetInt("DolphinsOrange") == 1;
		SpaceShipBlue = PlayerPrefs.GetInt("SpaceShipBlue") == 1;
		SpaceShipRed = PlayerPrefs.GetInt("SpaceShipRed") == 1;
		SpaceShipPurple = PlayerPrefs.GetInt("SpaceShipPurple") == 1;
		SpaceShipGreen = PlayerPrefs.GetInt("SpaceShipGreen") == 1;
		SpaceShipOrange = PlayerPrefs.GetInt("SpaceShipOrange") == 1;
		Trace_Sun = PlayerPrefs.GetInt("Trace_Sun") == 1;
		Trace_Mask = PlayerPrefs.GetInt("Trace_Mask") == 1;
		Trace_Drops = PlayerPrefs.GetInt("Trace_Drops") == 1;
		Trace_DarkSkull = PlayerPrefs.GetInt("Trace_DarkSkull") == 1;
		Trace_WhiteSkull = PlayerPrefs.GetInt("Trace_WhiteSkull") == 1;
		Trace_PinkFlower = PlayerPrefs.GetInt("Trace_PinkFlower") == 1;
	}

	/// <summary>
	/// Scene flags that other scripts read to tell menu from game; entering the menu also clears
	/// JuegoIniciadoEn.
	/// </summary>
	public void MainMenuActivo ()
	{
		MainMenuEnabled = true;
		JuegoEnabled = false;
		JuegoIniciadoEn = false;
	}

	public void JuegoActivo ()
	{
		JuegoEnabled = true;
		MainMenuEnabled = false;
	}

	// ---------------- Facebook ----------------

	public void InitFB ()
	{
		// The first call initialises with FBIniciado as the completion callback. Later calls only
		// refresh the login state and do not fetch the profile.
		if(!FB.IsInitialized)
		{
			FB.Init(FBIniciado, null);
		}
		else
		{
			IsLoggedIn = FB.IsLoggedIn;
		}
	}

	void FBIniciado ()
	{
		if(FB.IsLoggedIn)
		{
			GetProfile();
		}
		IsLoggedIn = FB.IsLoggedIn;
	}

	public void GetProfile ()
	{
		// Two independent Graph requests: name and picture may arrive in either order, and each is
		// stored only when its own request had no error.
		FB.API("/me?fields=first_name", HttpMethod.GET, NombreRecibido);
		FB.API("/me/picture?type=square&height=128&width=128", HttpMethod.GET, FotoRecibida);
	}

	void NombreRecibido (IGraphResult result)
	{
		if(result.Error == null)
		{
			ProfileName = result.ResultDictionary["first_name"].ToString();
		}
	}

	void FotoRecibida (IGraphResult result)
	{
		if(result.Error == null)
		{
			// The rectangle matches the 128×128 picture requested; a default Vector2 puts the
			// pivot at the bottom-left corner.
			ProfilePic = Sprite.Create(result.Texture, new Rect(0, 0, 128, 128), new Vector2());
		}
	}

	public void ShareWithUsers ()
	{
		// The request text carries the stored best score and goes only to players who already use
		// the app.
		FB.AppRequest("Can you beat my score: " + PlayerPrefs.GetInt("HighScore") + "?", null, new List<object>(){"app_users"}, null, null, null, null, SolicitudEnviada);
	}

	void SolicitudEnviada (IAppRequestResult result)
	{
		Debug.Log(result.Error ?? "Request sent");
	}

	public void Invite ()
	{
		FB.ShareLink(new System.Uri("https://play.google.com/store/apps/details?id=com.obsano"), "OBSANO", "Come and dash with me!", null, InvitacionEnviada);
	}

	void InvitacionEnviada (IShareResult result)
	{
		Debug.Log(result.Error ?? "Invite sent");
	}

	/// <summary>Logs out, and the open Facebook panel redraws itself logged out.</summary>
	public void CerrarFB ()
	{
		FB.LogOut();
		IsLoggedIn = false;
		// Cached profile data is cleared so no screen shows the previous account.
		ProfileName = null;
		ProfilePic = null;
		GameObject.FindGameObjectWithTag("FBController").SendMessage("EnaFBMenu");
	}

	/// <summary>
	/// The result screen hides its buttons while HideButtons is set; the screenshot is taken once
	/// that frame has rendered, then the buttons come back.
	/// </summary>
	public void ShareAndroidButton ()
	{
		StartCoroutine(CompartirAndroid());
	}

	IEnumerator CompartirAndroid ()
	{
		// Waiting for the end of the frame means the capture includes the frame rendered with the
		// buttons hidden.
		yield return new WaitForEndOfFrame();
		ShareSheet.Share(mensajeShareAndroid, ScreenCapture.CaptureScreenshotAsTexture());
		// Counts shares; SharesDone is one of the progress keys synced to the cloud.
		PlayerPrefs.SetInt("SharesDone", PlayerPrefs.GetInt("SharesDone") + 1);
		HideButtons = false;
	}

	// ---------------- Ads (AdColony; Unity Ads is shown by the callers) ----------------

	public void PlayAC_EnergyVid ()
	{
		AdColony.ShowV4VC(false, AC_EnergyVid);
	}

	public void PlayAC_Interst ()
	{
		// Set before showing, so the finish callback knows to report a result.
		ViendoInterst = true;
		AdColony.ShowVideoAd(AC_Interst);
	}

	public void PlayAC_X3Coins ()
	{
		AdColony.ShowV4VC(false, AC_X3Coins);
	}

	public void PlayAC_ReviveVid ()
	{
		AdColony.ShowV4VC(false, AC_ReviveVid);
	}

	void VideoColonyIniciado ()
	{
		// GamePaused and GameUnPaused are only raised in this class, never cleared here.
		GamePaused = true;
	}

	// The interstitial has no reward result, so its end is the success or failure the menu waits for.
	void VideoColonyTerminado (bool adShown)
	{
		GameUnPaused = true;
		if(ViendoInterst)
		{
			RecompensaColony(adShown, AC_Interst, 0);
			ViendoInterst = false;
		}
	}

	void RecompensaColony (bool success, string name, int amount)
	{
		// The zone name and amount are ignored; only the outcome is reported.
		if(success)
		{
			ColonyVidSuccess = true;
		}
		else
		{
			ColonyVidFailed = true;
		}
	}

	// ---------------- Store ----------------

	public void BuyCoins1 () { Comprar(0); }
	public void BuyCoins2 () { Comprar(1); }
	public void BuyCoins3 () { Comprar(2); }
	public void BuyCoins4 () { Comprar(3); }
	public void BuyCoins5 () { Comprar(4); }

	void Comprar (int pack)
	{
		if(Tienda == null)
		{
			// With the store not ready, the refusal sound is requested instead of a purchase.
			PlayNoNo = true;
			return;
		}
		Tienda.InitiatePurchase(CoinPacks[pack]);
	}

	public void OnInitialized (IStoreController controller, IExtensionProvider extensions)
	{
		Tienda = controller;
	}

	public void OnInitializeFailed (InitializationFailureReason error)
	{
		Debug.Log("Store not initialized: " + error);
	}

	// The shop adds the coins when it sees the flag; nothing is credited here.
	public PurchaseProcessingResult ProcessPurchase (PurchaseEventArgs e)
	{
		string id = e.purchasedProduct.definition.id;
		if(id == CoinPacks[0])
		{
			Coins1Purchased = true;
		}
		if(id == CoinPacks[1])
		{
			Coins2Purchased = true;
		}
		if(id == CoinPacks[2])
		{
			Coins3Purchased = true;
		}
		if(id == CoinPacks[3])
		{
			Coins4Purchased = true;
		}
		if(id == CoinPacks[4])
		{
			Coins5Purchased = true;
		}
		// Complete tells Unity IAP the purchase is finished, so it is not sent to ProcessPurchase
		// again.
		return PurchaseProcessingResult.Complete;
	}

	public void OnPurchaseFailed (Product product, PurchaseFailureReason reason)
	{
		Debug.Log("Purchase failed: " + product.definition.id + " " + reason);
	}

	// ---------------- Google Play Games ----------------

	void AvisarGoogle (string metodo)
	{
		// Results reach the Google services screen through SendMessage; with no object tagged
		// GPlayServ in the scene, the message is dropped.
		GameObject servicios = GameObject.FindGameObjectWithTag("GPlayServ");
		if(servicios != null)
		{
			servicios.SendMessage(metodo);
		}
	}

	/// <summary>The sign-in resumed at start for a player who signed in before.</summary>
	public void GoogleLogIn ()
	{
		ConnectToGoogleServices();
	}

	public void ConnectToGoogleServices ()
	{
		ConectandoAGoogle = true;
		// Authentication finishes asynchronously in GoogleAutenticado.
		Social.localUser.Authenticate(GoogleAutenticado);
	}

	void GoogleAutenticado (bool success)
	{
		// There are three outcomes. Failure ends the connecting state and reports no connection.
		// Success with an empty id reports a missing user. Otherwise the player's cloud save is
		// read.
		Authenticated = success;
		if(!success)
		{
			ConectandoAGoogle = false;
			AvisarGoogle("NoInternetConnection");
		}
		else if(Social.localUser.id == string.Empty)
		{
			AvisarGoogle("UserNull");
		}
		else
		{
			GetUserID();
		}
	}

	public void DisconnectToGoogleServices ()
	{
		PlayGamesPlatform.Instance.SignOut();
		Authenticated = false;
	}

	/// <summary>
	/// Reads the signed-in player's cloud save: none yet uploads this device's progress as theirs.
	/// Else the save's player (CloudUserID) is checked against the one whose progress this device
	/// holds (LocalUserID, kept since the device last saved or loaded; the signed-in player on a
	/// device that never did).
	/// </summary>
	public void GetUserID ()
	{
		LocalUserID = PlayerPrefs.GetString("LocalUserID", Social.localUser.id);
		LeerNube(NubeDelJugador);
	}

	void NubeDelJugador (string[] datos)
	{
		// An empty save means this device's progress is uploaded as the player's, and automatic
		// sign-in is switched on for later starts.
		if(datos == null)
		{
			AvisarGoogle("UserFirstTime");
			PlayerPrefs.SetInt("LogInGoogleAuto", 1);
			LogInGoogleAuto = 1;
			SaveProgress();
		}
		else
		{
			CloudUserID = datos[0];
			AvisarGoogle("RevisarUserId");
		}
		ConectandoAGoogle = false;
	}

	/// <summary>Same player: when the cloud progress differs from this device's, the player chooses.</summary>
	public void LoadFromCloud ()
	{
		LeerNube(NubeParaComparar);
	}

	void NubeParaComparar (string[] datos)
	{
		// Compares everything after the cloud's id line with this device's lines in the same
		// format. For example, cloud "id\nMonedas=500\nGemas=3" against local "Monedas=500",
		// "Gemas=4" differs, so the save-or-load choice is shown; equal text shows nothing.
		// Progreso always lists keys in one order, so only differing values, or a different set of
		// present keys, count as a difference.
		if(datos != null && string.Join("\n", datos, 1, datos.Length - 1) != string.Join("\n", Progreso()))
		{
			AvisarGoogle("SaveOrLoad");
		}
		ConectandoAGoogle = false;
	}

	public void SaveButtonPressed ()
	{
		AvisarGoogle("SaveButtonPressed");
		SaveProgress();
	}

	public void LoadButtonPressed ()
	{
		AvisarGoogle("LoadButtonPressed");
		CargarNube();
	}

	public void CancelSyncPressed ()
	{
		// Cancelling leaves both the cloud copy and the device copy as they are.
		AvisarGoogle("HideSaveOrLoad");
		ConectandoAGoogle = false;
	}

	public void SiCambiarUsuario ()
	{
		ChangeUserSign = false;
		AvisarGoogle("HideCambiarUsuario");
		// Accepting another account's progress keeps automatic sign-in on, then downloads the save
		// and applies it.
		PlayerPrefs.SetInt("LogInGoogleAuto", 1);
		LogInGoogleAuto = 1;
		CargarNube();
	}

	public void NoCambiarUsuario ()
	{
		ChangeUserSign = false;
		AvisarGoogle("HideCambiarUsuario");
		// Declining signs out and turns automatic sign-in off, leaving this device's progress
		// untouched.
		PlayGamesPlatform.Instance.SignOut();
		Authenticated = false;
		PlayerPrefs.SetInt("LogInGoogleAuto", 0);
		LogInGoogleAuto = 0;
		ConectandoAGoogle = false;
	}

	/// <summary>Uploads a snapshot of the progress held in PlayerPrefs, with this player's id.</summary>
	public void SaveProgress ()
	{
		// When signed out, a reminder is shown and nothing is uploaded.
		if(!Social.localUser.authenticated)
		{
			AvisarGoogle("RememberConnect");
			return;
		}
		SavingProgress = true;
		AvisarGoogle("AutoSaving1");
		// Opens the one save, preferring a cached copy; conflicting copies are resolved by keeping
		// the one with the longest playtime. NubeParaGuardar continues the upload.
		PlayGamesPlatform.Instance.SavedGame.OpenWithAutomaticConflictResolution(ArchivoNube, DataSource.ReadCacheOrNetwork, ConflictResolutionStrategy.UseLongestPlaytime, NubeParaGuardar);
	}

	void NubeParaGuardar (SavedGameRequestStatus status, ISavedGameMetadata juego)
	{
		if(status != SavedGameRequestStatus.Success)
		{
			AvisarGoogle("NotSaved");
			return;
		}
		AvisarGoogle("AutoSaving2");
		// The payload's first line is the uploader's id, followed by key=value lines joined with
		// '\n' and stored as UTF-8, e.g. "id\nMonedas=500\nEnergy=80".
		List<string> datos = Progreso();
		datos.Insert(0, Social.localUser.id);
		// The metadata update is empty, so only the data is changed.
		PlayGamesPlatform.Instance.SavedGame.CommitUpdate(juego, new SavedGameMetadataUpdate(), Encoding.UTF8.GetBytes(string.Join("\n", datos)), NubeGuardada);
	}

	void NubeGuardada (SavedGameRequestStatus estado, ISavedGameMetadata guardado)
	{
		if(estado != SavedGameRequestStatus.Success)
		{
			AvisarGoogle("NotSaved");
			return;
		}
		AvisarGoogle("GameSaved");
		// After a successful upload, this device's progress belongs to the uploader.
		DuenoDelProgreso(Social.localUser.id);
	}

	// The player whose progress this device now holds.
	void DuenoDelProgreso (string id)
	{
		LocalUserID = id;
		PlayerPrefs.SetString("LocalUserID", id);
	}

	void LeerNube (System.Action<string[]> listo)
	{
		// The callback is stored before opening; NubeAbierta and then NubeLeida hand it the lines.
		AlLeerNube = listo;
		PlayGamesPlatform.Instance.SavedGame.OpenWithAutomaticConflictResolution(ArchivoNube, DataSource.ReadCacheOrNetwork, ConflictResolutionStrategy.UseLongestPlaytime, NubeAbierta);
	}

	void NubeAbierta (SavedGameRequestStatus status, ISavedGameMetadata juego)
	{
		if(status != SavedGameRequestStatus.Success)
		{
			// A failed open ends the connecting state here, and the stored callback is never
			// called.
			ConectandoAGoogle = false;
			AvisarGoogle("NoInternetConnection");
			return;
		}
		PlayGamesPlatform.Instance.SavedGame.ReadBinaryData(juego, NubeLeida);
	}

	void NubeLeida (SavedGameRequestStatus estado, byte[] bytes)
	{
		// An empty save means the player has no progress stored yet, which is passed on as null.
		if(bytes.Length == 0)
		{
			AlLeerNube(null);
		}
		else
		{
			// Split keeps every line, so the first element is the owner's id.
			AlLeerNube(Encoding.UTF8.GetString(bytes).Split('\n'));
		}
	}

	/// <summary>Writes the cloud progress over this device's and reloads what this manager keeps of it.</summary>
	void CargarNube ()
	{
		LeerNube(NubeParaCargar);
	}

	void NubeParaCargar (string[] datos)
	{
		if(datos == null)
		{
			return;
		}
		for(int i = 1; i < datos.Length; i++)
		{
			string[] par = datos[i].Split('=');
			PlayerPrefs.SetInt(par[0], int.Parse(par[1]));
		}
		// The device now holds the save owner's progress. Fields loaded at start are refreshed
		// from the new prefs, and DiferentGameLoaded signals that the data changed.
		DuenoDelProgreso(datos[0]);
		CargarPreferencias();
		ConectandoAGoogle = false;
		DiferentGameLoaded = true;
	}

	/// <summary>The progress keys that exist on this device, as key=value lines.</summary>
	List<string> Progreso ()
	{
		// Fifty fixed keys: currencies, consumables, energy, scores, counters, tutorials and skin
		// locks.
		List<string> claves = new List<string>(){"Monedas", "Gemas", "Keys", "Revives", "Slows", "Shields", "Energy", "HighScore",
			"End01", "End01easy", "End01normal", "End01hard", "End01ninja", "End02easy", "End02normal", "End02hard", "End02ninja",
			"FirstShopDone", "FirstRoulleteDone", "FirstGameOverDone", "PurchasesDone", "SpinsDone", "RevivesUsed", "ShieldsUsed", "SlowsUsed",
			"SharesDone", "TriplesDone", "Tutorial0101", "Tutorial0102", "Tutorial0103", "Tutorial0106", "Tutorial0108", "Tutorial0109", "Tutorial0110", "Tutorial0201",
			"DoubleTraceLock", "DogStepLock", "BublesLock", "GhostsLock", "InfiniteLock", "HippieLock", "WingsLock", "DolphinsLock", "SpaceShipLock",
			"SunLock", "MaskLock", "DropsLock", "DarkSkullLock", "WhiteSkullLock", "PinkFlowerLock"};
		// Each of 3 packs × 15 levels adds three two-digit keys; pack 1, level 11 gives
		// Bloqueo01_11, Star01_11 and level0111, 135 keys in all.
		for(int pack = 1; pack <= 3; pack++)
		{
			for(int nivel = 1; nivel <= 15; nivel++)
			{
				string pp = pack.ToString("00"), nn = nivel.ToString("00");
				claves.Add("Bloqueo" + pp + "_" + nn);
				claves.Add("Star" + pp + "_" + nn);
				claves.Add("level" + pp + nn);
			}
		}
		List<string> datos = new List<string>();
		foreach(string clave in claves)
		{
			// Only keys present on the device are written, so loading the save elsewhere does not
			// create the rest; every value is read and written as an int. Idioma, Vibrar and the
			// selected trail are not listed, so they stay per device.
			if(PlayerPrefs.HasKey(clave))
			{
				datos.Add(clave + "=" + PlayerPrefs.GetInt(clave));
			}
		}
		return datos;
	}

	// ---------------- Achievements and leaderboards (silent when signed out) ----------------

	void Logro (string logro, string contador, int meta)
	{
		if(Social.localUser.authenticated)
		{
			// Progress is the counter as a percentage of the goal, capped at 100: 10 spins against
			// a goal of 25 report 40, and 30 spins report 100. Nothing is reported while signed
			// out.
			Social.ReportProgress(logro, System.Math.Min(100.0, PlayerPrefs.GetInt(contador) * 100.0 / meta), Reportado);
		}
	}

	void Puntaje (string tabla, string clave)
	{
		if(Social.localUser.authenticated)
		{
			// The stored value is reported as the raw score.
			Social.ReportScore(PlayerPrefs.GetInt(clave), tabla, Reportado);
		}
	}

	/// <summary>
	/// Report results are ignored.
	/// </summary>
	void Reportado (bool ok)
	{
	}

	/// <summary>
	/// Each counter drives three achievements, with goals of 1, 25 and 100.
	/// </summary>
	public void CheckAchiv_Spins ()
	{
		Logro(OBSANOResources.achievement_lucky_charm, "SpinsDone", 1);
		Logro(OBSANOResources.achievement_gambling_finger, "SpinsDone", 25);
		Logro(OBSANOResources.achievement_gambling_addiction, "SpinsDone", 100);
	}

	public void CheckAchiv_Purchase ()
	{
		Logro(OBSANOResources.achievement_ill_take_that, "PurchasesDone", 1);
		Logro(OBSANOResources.achievement_no_money_no_gain, "PurchasesDone", 25);
		Logro(OBSANOResources.achievement_can_i_buy_the_store, "PurchasesDone", 100);
	}

	public void CheckAchiv_Revives ()
	{
		Logro(OBSANOResources.achievement_a_second_chance, "RevivesUsed", 1);
		Logro(OBSANOResources.achievement_come_back_to_life, "RevivesUsed", 25);
		Logro(OBSANOResources.achievement_immortal, "RevivesUsed", 100);
	}

	public void CheckAchiv_Slows ()
	{
		Logro(OBSANOResources.achievement_freeze, "SlowsUsed", 1);
		Logro(OBSANOResources.achievement_iced_motion, "SlowsUsed", 25);
		Logro(OBSANOResources.achievement_slowing_the_world, "SlowsUsed", 100);
	}

	public void CheckAchiv_Shields ()
	{
		Logro(OBSANOResources.achievement_iron_finger, "ShieldsUsed", 1);
		Logro(OBSANOResources.achievement_armoured_finger, "ShieldsUsed", 25);
		Logro(OBSANOResources.achievement_mineproof_finger, "ShieldsUsed", 100);
	}

	/// <summary>
	/// Each leaderboard is fed from its own PlayerPrefs key.
	/// </summary>
	public void HighScoreEnd01 () { Puntaje(OBSANOResources.leaderboard_best_score, "HighScore"); }
	public void HighScoreEnd01Normal () { Puntaje(OBSANOResources.leaderboard_race__normal, "End01normal"); }
	public void HighScoreEnd01Hard () { Puntaje(OBSANOResources.leaderboard_race__hard, "End01hard"); }
	public void HighScoreEnd01Ninja () { Puntaje(OBSANOResources.leaderboard_race__ninja, "End01ninja"); }
	public void HighScoreEnd02Normal () { Puntaje(OBSANOResources.leaderboard_space__normal, "End02normal"); }
	public void HighScoreEnd02Hard () { Puntaje(OBSANOResources.leaderboard_space__hard, "End02hard"); }
	public void HighScoreEnd02Ninja () { Puntaje(OBSANOResources.leaderboard_space__ninja, "End02ninja"); }

	public void ToLeaderBoard ()
	{
		Social.ShowLeaderboardUI();
	}

	public void ToAchievements ()
	{
		Social.ShowAchievementsUI();
	}
}
