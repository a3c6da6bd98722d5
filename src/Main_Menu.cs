/*
 * Holds the state for a Unity menu component and exposes the running component through a static
 * singleton. Awake stores the component in a static field, and the static Instance property
 * returns that reference to any caller. Everything else is field storage. Public fields are
 * serialized by Unity, so the scene's Inspector wires up their GameObjects, Text labels and
 * arrays. Private counters, flags and timers start at their type defaults unless they have an
 * initializer. Instance is filled only in Awake, so a caller that reads it before this component
 * has awakened gets null and a logged message.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Main_Menu : MonoBehaviour {
	/// <summary>
	/// Static, so every Main_Menu component shares this one reference. It stays null until some
	/// Awake runs, and each later Awake overwrites it. With two components in a scene, the one
	/// whose Awake runs last wins.
	/// </summary>
	static Main_Menu _instance;
	
	/// <summary>
	/// Unity serializes public arrays, so their length and elements are set in the Inspector for
	/// this component rather than in code. An element left empty there is null at runtime.
	/// </summary>
	public GameObject[] RayCastMisiones;
	public GameObject[] rayCastColor;
	
	private int SoundIDCool;
	private bool PlayCoolSound;
	
	/// <summary>
	/// Ray and RaycastHit are structs, so these fields hold values, not references. Until something
	/// assigns them they are zeroed, and a default RaycastHit has a null collider.
	/// </summary>
	Ray ray;
	RaycastHit hit;
	
	private int IdiomaJuego;
	
	private float BackButtonX;
	private float BackButtonY;

	public GameObject CanvasEnergy;
	public GameObject CanvasEnergyMisiones;
	public GameObject MessLackEnergyPlay;
	public Text TextLackEnergyPlay;
	public GameObject GetEnergyButtonEn;
	public GameObject GetEnergyButtonEs;
	private int SoundIDEnergyLow;
	
	public GameObject MessRateApp;
	public Text RateUsText;
	public GameObject RateNowEn;
	public GameObject RateNowEs;
	public GameObject RateLaterEn;
	public GameObject RateLaterEs;
	
	public GameObject[] SettingsLines;
	public GameObject BackSettings;
	
	public GameObject OBSANOLogo;
	public GameObject OBSANOLogoBlack;
	
	private int MenuActivo;
	
	private int GameModes;
	public GameObject[] CoversGModes;
	
	private bool ShowingMessTime;
	/// <summary>
	/// Starts at 2.5. The neighbouring fields with no initializer begin as false, 0 or null when
	/// the component is created.
	/// </summary>
	private float timerMessGModes = 2.5f;
	public GameObject MessGM;
	public GameObject MessGMEn;
	public GameObject MessGMEs;
	
	public GameObject MessSpaceMode;
	public GameObject MessSpace_EN;
	public GameObject MessSpace_ES;

	
	public GameObject MessPanelDif;
	
	public GameObject MessNormal_EN;
	public GameObject MessNormal_ES;
	public GameObject MessHard_EN;
	public GameObject MessHard_ES;
	public GameObject MessNinja_EN;
	public GameObject MessNinja_ES;

	
	public GameObject PlayButton;
	public GameObject PlayButton_ES;
	public GameObject MisionButton;
	public GameObject MisionButton_ES;
	
	public GameObject MissionTtl_EN;
	public GameObject MissionTtl_ES;
	
	public Text TitleComing;
	
	public GameObject SoundButton;
	private bool QuitarSonido;
	private float timerQuitarSonido = 1f;
	public GameObject NoSoundButton;
	
	public GameObject SettingsButton;
	
	public GameObject FadeInScreen;
	
	private bool backselect;
	
	public GameObject PanelCoins;
	public GameObject PanelItems;
	public GameObject PanelSkins;
	
	/// <summary>
	/// The explicit false is the default a bool field gets anyway, so removing the initializer
	/// would not change behaviour.
	/// </summary>
	private bool GameLoadingExit = false;
	
	public GameObject AvisoCompra;
	public Text TextoCompra;
	public GameObject AvisoNotEnough;
	public GameObject AvisoNotEnoughGems;
	public GameObject[] RaycastObjShop;
	/// <summary>
	/// The two values differ by 0.1 (0.9 versus 1). They are private, so the Inspector neither
	/// shows nor overrides them, and they always start from these initializers.
	/// </summary>
	private float seleccionado = 0.9f;
	private float NoSeleccionado = 1f;
	/// <summary>
	/// Public, so Unity serializes it. The value saved in the scene, not the declared default of
	/// false, is what the component starts with, and any script holding a reference can also change
	/// it.
	/// </summary>
	public bool ShopYesNoMenu;
	
	private bool RestarMonedas;
	private int MonedasARestar;
	private int MonedasIniciales;
	
	private bool SumarMonedas;
	private int MonedasASumar;
	private float timerSumarMonedas = 0.025f;
	private bool TermSumarMonedas;
	
	public bool ShopMenu;
	public GameObject ShopButton;
	public GameObject ShopWindow;
	public GameObject PanelShop;
	public Text CoinsText;
	public Text KeysText;
	public Text SlowsText;
	public Text ShieldsText;
	public Text RevivesText;
	
	private bool SelectSlowx2;
	private bool SelectSlowx4;
	private bool SelectShieldx2;
	private bool SelectShieldx4;
	private bool SelectRevivesx1;
	private bool SelectRevivesx2;
	private bool SelectKeyx1;
	private bool SelectKeyx2;
	private bool SelectEnergyx50;
	private bool SelectEnergyx100;
	private bool SelectCoins1;
	private bool SelectCoins2;
	private bool SelectCoins3;
	private bool SelectCoins4;
	private bool SelectCoins5;
	private bool SelectDoubleTrace;
	private bool SelectDogSteps;
	private bool SelectBubles;
	private bool SelectGhosts;
	private bool SelectInfinite;
	private bool SelectHippie;
	private bool SelectWings;
	private bool SelectDolphins;
	private bool SelectSpaceShip;
	private bool SelectSun;
	private bool SelectMask;
	private bool SelectDrops;
	private bool SelectDarkSkull;
	private bool SelectWhiteSkull;
	private bool SelectPinkFlower;
	private bool SelectSkinChest;
	
	private int SettingsMenu;
	
	private int HelpMenu;
	public GameObject PanelHelp;
	public GameObject[] SlidesHelpMenu;
	
	private int CreditsMenu;
	public GameObject PanelCredits;
	public GameObject ScrollCredits;
	public GameObject BackCredits;
	
	public GameObject MusicTitle;
	public GameObject MusicTitle_ES;
	public GameObject GameDesign_En;
	public GameObject GameDesign_Es;
	public GameObject GraphicDesign_En;
	public GameObject GraphicDesign_Es;
	public GameObject Tools_En;
	public GameObject Tools_Es;
	
	private bool FacebookMenu;
	public GameObject FbMenu;
	public GameObject FacebookCanvas;
	
	private bool SaveProgressSent;
	
	public GameObject GPGLogIn;
	public GameObject GPGLogInSettings;
	public GameObject GPGLogOut;
	public GameObject GPGAchievements;
	public GameObject GPGLeaderBoards;
	
	private int ExitMenu;
	
	/// <summary>
	/// Public int, so a value saved in the scene replaces the default 0 when the component loads.
	/// </summary>
	public int MenuPacksActivo;
	
	public GameObject BackButton_Pack;
	
	private int Monedas;
	private int Keys;
	private int Slows;
	private int Revives;
	private int Shields;
	
	
	
	
	private bool SentMsgDesactivarLock01;
	private bool SentMsgActiveLock01;
	
	private bool YesNoMenu;
	
	public GameObject MessKey;
	public Text MessKeyEn;
	public Text MessKeyEs;
	public Text MessKeyLast;
	public GameObject YesUnlock;
	public GameObject NoButton;
	public GameObject GetKeyButton;
	public GameObject OkButton;
	
	public GameObject PanelMisiones;
	public GameObject ScrollMisiones;
	public GameObject BackMisiones;
	public Text[] TextosMisiones;
	
	private bool SelectEndless;
	
	private int TiempoActualTotal;
	private int End01min;
	private int End01sec;
	private int TiempoActualTotalEasy;
	private int End01minEasy;
	private int End01secEasy;
	private int TiempoActualTotalNormal;
	private int End01minNormal;
	private int End01secNormal;
	private int TiempoActualTotalHard;
	private int End01minHard;
	private int End01secHard;
	private int TiempoActualTotalNinja;
	private int End01minNinja;
	private int End01secNinja;
	
	private int TiempoActualTotal2;
	private int End02min;
	private int End02sec;
	private int TiempoActualTotal2Easy;
	private int End02minEasy;
	private int End02secEasy;
	private int TiempoActualTotal2Normal;
	private int End02minNormal;
	private int End02secNormal;
	private int TiempoActualTotal2Hard;
	private int End02minHard;
	private int End02secHard;
	private int TiempoActualTotal2Ninja;
	private int End02minNinja;
	private int End02secNinja;
	
	
	public GameObject DM_MainTitle_EN;
	public GameObject DM_MainTitle_ES;
	public GameObject RaceModeButton;
	public GameObject RaceTitleEn;
	public GameObject RaceTitleEs;
	private bool RaceSelect;
	
	public GameObject SpaceModeButton;
	public GameObject SpaceTitleEn;
	public GameObject SpaceTitleEs;
	private bool SpaceSelect;
	
	public GameObject RecordsMode;
	public GameObject EasyRc;
	public GameObject EasyRc_ES;
	public GameObject HardRc;
	public GameObject HardRc_ES;
	public Text TextEasy;
	public Text TextEasySpc;
	public Text TextNormal;
	public Text TextNormalSpc;
	public Text TextHard;
	public Text TextHardSpc;
	public Text TextNinja;
	public Text TextNinjaSpc;
	
	public GameObject PanelDif;
	public GameObject EasyTitle_EN;
	public GameObject EasyTitle_ES;
	public GameObject HardTitle_EN;
	public GameObject HardTitle_ES;
	
	
	private int MenuMisiones;
	
	private int Bloqueo01_03;
	private int Bloqueo01_04;
	private int Bloqueo01_05;
	private int Bloqueo01_06;
	private int Bloqueo01_07;
	private int Bloqueo01_08;
	private int Bloqueo01_09;
	private int Bloqueo01_10;
	private int Bloqueo01_11;
	private int Bloqueo01_12;
	private int Bloqueo01_13;
	private int Bloqueo01_14;
	private int Bloqueo01_15;
	
	private int Star01_01;
	private int Star01_02;
	private int Star01_03;
	private int Star01_04;
	private int Star01_05;
	private int Star01_06;
	private int Star01_07;
	private int Star01_08;
	private int Star01_09;
	private int Star01_10;
	private int Star01_11;
	private int Star01_12;
	private int Star01_13;
	private int Star01_14;
	private int Star01_15;
	
	private int Terminado01;
	private int TotalStar01;
	
	/// <summary>
	/// Fixed length 15, with every entry false at start and valid indices 0 to 14. Index 15 throws
	/// IndexOutOfRangeException. The length matches the fifteen Star01_01 to Star01_15 fields
	/// above.
	/// </summary>
	private bool[] SelectPack01 = new bool[15];
	
	private bool SentMsg01Active;
	private bool SentMsg01DesActive;
	
	private int level0101;
	private int level0102;
	private int level0103;
	private int level0104;
	private int level0105;
	private int level0106;
	private int level0107;
	private int level0108;
	private int level0109;
	private int level0110;
	private int level0111;
	private int level0112;
	private int level0113;
	private int level0114;
	private int level0115;
	
	
	
	
	
	
	
	
	
	private int Bloqueo02_03;
	private int Bloqueo02_04;
	private int Bloqueo02_05;
	private int Bloqueo02_06;
	private int Bloqueo02_07;
	private int Bloqueo02_08;
	private int Bloqueo02_09;
	private int Bloqueo02_10;
	private int Bloqueo02_11;
	private int Bloqueo02_12;
	private int Bloqueo02_13;
	private int Bloqueo02_14;
	private int Bloqueo02_15;
	
	private int Star02_01;
	private int Star02_02;
	private int Star02_03;
	private int Star02_04;
	private int Star02_05;
	private int Star02_06;
	private int Star02_07;
	private int Star02_08;
	private int Star02_09;
	private int Star02_10;
	private int Star02_11;
	private int Star02_12;
	private int Star02_13;
	private int Star02_14;
	private int Star02_15;
	
	private int Bloqueo02;
	private int Terminado02;
	private int TotalStar02;
	
	/// <summary>
	/// Same shape as SelectPack01: fifteen entries, all false at start, indices 0 to 14. It pairs
	/// with Star02_01 to Star02_15.
	/// </summary>
	private bool[] SelectPack02 = new bool[15];
	
	private bool SentMsg02Active;
	private bool SentMsg02DesActive;
	
	private int level0201;
	private int level0202;
	private int level0203;
	private int level0204;
	private int level0205;
	private int level0206;
	private int level0207;
	private int level0208;
	private int level0209;
	private int level0210;
	private int level0211;
	private int level0212;
	private int level0213;
	private int level0214;
	private int level0215;
	
	
	private int SonidoActivado;
	
	
	public GameObject Camara;
	public GameObject Click;
	public GameObject No_no;
	public GameObject CobroMonedas;
	public GameObject MonedasGanadas;
	
	
	private bool SonarNo_no;
	private bool SonarClick;
	private bool SonarCobroMonedas;
	private bool SonarMonedasGanadas;
	private bool FirstClick;
	
	private int SoundIDClick;
	private int SoundIDNoNo;
	private int SoundIDMonedasGanadas;
	
	
	

	
	public GameObject SaveButton;
	public GameObject LoadButton;
	public GameObject CancelSync;
	public GameObject YesChangeButton;
	public GameObject NoChangeButton;
	
	public GameObject TitlePack1EN;
	public GameObject TitlePack2EN;
	public GameObject TitlePack3EN;
	public GameObject TitlePack1ES;
	public GameObject TitlePack2ES;
	public GameObject TitlePack3ES;
	
	
	
	
	/// <summary>
	/// The only bool field here initialized to true. Every other flag starts false.
	/// </summary>
	private bool PonerMusica = true;
	
	public static Main_Menu Instance{
		get {
			// UnityEngine.Object overloads ==, so this check is true when _instance was never
			// assigned and also when it still refers to a component that has been destroyed.
			if(_instance == null) {
				Debug.Log("no hay controlador");
			}
			// Returned even when the check above passed. The log line is the only signal, so
			// callers receive null and must handle it or hit a NullReferenceException.
			return _instance;
		}
	}
	/// <summary>
	/// Awake runs once per component when it is loaded or instantiated, before any Start. Scripts
	/// reading Instance from Start therefore see this value, but reads from another object's Awake
	/// depend on script execution order.
	/// </summary>
	void Awake() { 
		_instance = this;
	}
	
}
