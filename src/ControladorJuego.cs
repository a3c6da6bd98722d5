/*
 * Keeps the state of a Unity scene controller as fields on one MonoBehaviour. The fields are
 * inspector-assigned references to texts, canvases, panels, buttons and effect objects, plus
 * private counters, timers, flags and sound IDs. The only behaviour is a static singleton: Awake
 * stores the component in a static field and then calls FacebookManager, and the Instance getter
 * hands that stored reference to any caller. The class is partial, so any other declaration of it
 * compiles into the same type and reads and writes these same fields. Code that reads Instance
 * before Awake has run gets null.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class ControladorJuego : MonoBehaviour
{
    /// <summary>
    /// Public, so Unity serializes it. A value saved on the scene object or prefab replaces this
    /// initializer of 1 when the component loads.
    /// </summary>
    public int Multiplicador = 1;

    /// <summary>
    /// Static, so one slot is shared by every ControladorJuego. Awake overwrites it without
    /// checking, so if two components exist, Instance returns the one whose Awake ran last.
    /// </summary>
    private static ControladorJuego _instance;

    public bool Inicio;
    /// <summary>
    /// Public array whose length and elements come from the inspector, so its size is fixed by
    /// scene data rather than by code.
    /// </summary>
    public GameObject[] rayCastColor;

    private bool SalirSelected = false;
    /// <summary>
    /// Starts at one second. Being private, the inspector cannot change it; only code in this class
    /// can.
    /// </summary>
    private float timerInicio = 1f;

    /// <summary>
    /// Four ascending thresholds spaced 20 apart: 20, 40, 60 and 80.
    /// </summary>
    private int timeColor1 = 20;
    private int timeColor2 = 40; 
    private int timeColor3 = 60; 
    private int timeColor4 = 80;
    /// <summary>
    /// timerBlackBack starts at half of timerBlackFog: 0.01 against 0.02.
    /// </summary>
    private float timerBlackFog = .02f;
    private float timerBlackBack = .01f;

    public GameObject ChestMana;
    /// <summary>
    /// Public bools default to false unless a saved inspector value says otherwise.
    /// </summary>
    public bool MultiplicadorActivo;
    public GameObject AvisoYesNo;
    public Text TextoAviso;
    public GameObject[] InfoBoxItems;
    public GameObject MusicaSpace;
    private bool MusicaNormalActive;
    private bool MusicaSpaceActive;

    public Text minutesRC;
    public Text RecordLabel;

    public Text minutesFB;
    public Text TimeLabel;

    public Text textPuntaje;
    public Text ScoreLabel;

    public Text ScoreVictory;

    /// <summary>
    /// Empty body. Unity assigns serialized public fields after construction, so setup that needs
    /// inspector values must wait for Awake.
    /// </summary>
    public ControladorJuego() {}

    /// <summary>
    /// Never creates a controller; it only reports the one Awake stored.
    /// </summary>
    public static ControladorJuego Instance
    {
        get
        {
            // UnityEngine.Object overloads ==, so a component that has been destroyed also
            // compares equal to null here and takes the logging branch.
            if (_instance == null)
            {
                // This only logs. Execution continues to the return, so callers receive null and
                // must check it themselves.
                Debug.Log("no hay controlador");
            }

            
            // In the destroyed case this is the stale reference, not a literal null, though
            // Unity's equality still treats it as null.
            return _instance;
        }      
    }

    /// <summary>
    /// Each sound has an int ID and a bool flag. Both are public, so they show in the inspector and
    /// any component can set them through Instance.
    /// </summary>
    public int SoundIDBonus_Increasing;
    public bool PlayBonus_IncreasingSound;

    public int SoundIDBonus_Full;
    public bool PlayBonus_FullSound;

    public int SoundIDBonusLost;
    public bool PlayBonusLostSound;

    public int SoundIDGetGem;
    public bool PlayGetGemSound;

    public int SoundIDGetItem;
    public bool PlayGetItemSound;

    
    /// <summary>
    /// Same int-plus-bool layout as the sound fields above.
    /// </summary>
    public int SoundIDGetPoint;
    public bool PlayGetPointSound;

    public int SoundIDGetPoint1;
    public bool PlayGetPoint1Sound;


    /// <summary>
    /// Public flag with a default of false.
    /// </summary>
    public bool SumarPunto;

    /// <summary>
    /// Unity calls Awake once per component instance when it loads, before any Start call.
    /// </summary>
    private void Awake()
    {
        // Assigned before the FacebookManager call, so ControladorJuego.Instance already points to
        // this component while JuegoActivo runs.
        _instance = this;
        // FacebookManager.Instance is read on every Awake of this component, including each scene
        // reload.
        FacebookManager.Instance.JuegoActivo();

    }

    public GameObject Aviso20GemasRuleta;

    /// <summary>
    /// AumVel is an int and velProv a float, so any expression mixing them is computed in float.
    /// </summary>
    private int AumVel = 20;
    private float velProv = 3F;

    //--------------------------------------------------------------------
    public GameObject MenuButtonIni;
    /// <summary>
    /// Both start false, explicitly here and by default for the flags declared without
    /// initializers.
    /// </summary>
    private bool PreparandoInicio = false;
    
    private bool ReadyPlayed = false;
    private bool NoMoreReady = false;

    

    //--------------------------------------------------------------------

    //CANVAS

    public GameObject canvasGnral;
    /// <summary>
    /// Canvas roots assigned in the inspector. Nothing here assigns them, so an unassigned one
    /// stays null.
    /// </summary>
    public GameObject canvasGoogle;
    public GameObject canvasRuleta;
    public GameObject canvasAvisos;


    //REVIVE TITLE

    public GameObject ReviveTitle;

    //AVISO COMPRA

    public GameObject AvisoCompra;
    /// <summary>
    /// UI Text reference, paired with the AvisoCompra object above.
    /// </summary>
    public Text TextoCompra;

    //RULETA TEXTO Y GIROS

    public GameObject AvisoNotEnough;
    /// <summary>
    /// Two separate objects, one per notice.
    /// </summary>
    public GameObject AvisoNotEnoughGems;


    //FLECHAS RULETA

    public GameObject[] RaycastObjShop;

    //FONDO COLORES

    public GameObject FondoColores;
    /// <summary>
    /// Float starting at 0.
    /// </summary>
    private float PorcentajeColores = 0f;

    /// <summary>
    /// Starts at 2.1.
    /// </summary>
    private float timerMostrarStars = 2.1f;

    /// <summary>
    /// Color1 to Color4 start false, one flag for each of the four timeColor thresholds.
    /// </summary>
    private bool Color1 = false;
    private bool Color2 = false;
    private bool Color3 = false;
    private bool Color4 = false;
    /// <summary>
    /// Starts at 0.025, the smallest non-zero timer initializer in this class apart from
    /// timerBlackBack and timerBlackFog.
    /// </summary>
    private float timerSumarMonedas = .025f;



    //EFFECTS

    public GameObject EffectUp;
    public GameObject EffectLeft;
    public GameObject EffectRight;

    //BLACK

    public GameObject BlackFog;
    /// <summary>
    /// StablishBlackFog starts false and the two ints start at 0. AumDuracionBlackFog is the only
    /// one of this group given a non-zero start, 10.
    /// </summary>
    private bool StablishBlackFog = false;
    private int AumBlckFog;
    private int SoundIDBlackFog;
    private int AumDuracionBlackFog = 10;

    //RAYCAST

    Ray ray;
    /// <summary>
    /// Ray and RaycastHit are structs, so these start zeroed rather than null. With no access
    /// modifier they are private by C# default.
    /// </summary>
    RaycastHit hit;
    private bool Tocando = false;
    private int Idi;

    //LEVEL CANVAS

    public Text LevelLable;

    //PANELES

    public GameObject PanelCoins;
    /// <summary>
    /// Three panel objects assigned in the inspector.
    /// </summary>
    public GameObject PanelItems;
    public GameObject PanelSkins;

    public GameObject EnergySigns;

    public bool ShopYesNoMenu;
    /// <summary>
    /// ShopTitle and ShopTitle_ES are separate objects, one per language suffix, like the other _ES
    /// pairs in this class.
    /// </summary>
    public GameObject ShopTitle;
    public GameObject ShopTitle_ES;

    //TIENDA

    public bool ShopMenu;
    /// <summary>
    /// Two separate shop button references plus the window and panel objects.
    /// </summary>
    public GameObject ShopButton;
    public GameObject ShopButton1;
    public GameObject ShopWindow;
    public GameObject PanelShop;

    /// <summary>
    /// Five Text fields, one per counter: coins, keys, slows, shields and revives. The Roulette
    /// texts further down repeat the same five.
    /// </summary>
    public Text CoinsText;
    public Text KeysText;
    public Text SlowsText;
    public Text ShieldsText;
    public Text RevivesText;

    /// <summary>
    /// Twenty-six private selection flags run from here to SelectSkinChest. All of them start
    /// false.
    /// </summary>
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

    //RULETA

    public GameObject[] AvisosRuleta;

    /// <summary>
    /// Until assigned, both hold DateTime.MinValue, which compares earlier than any real clock
    /// time.
    /// </summary>
    private DateTime RealTime;
    private DateTime HoraASeguir;

    /// <summary>
    /// Same five counters as the shop texts, but separate Text objects.
    /// </summary>
    public Text RouletteCoinsText;
    public Text RouletteKeysText;
    public Text RouletteSlowsText;
    public Text RouletteShieldsText;
    public Text RouletteRevivesText;

    /// <summary>
    /// GiroGratisListo is public and can be set from outside. Giro30minListo is private.
    /// </summary>
    public bool GiroGratisListo;
    private bool Giro30minListo;

    public GameObject BackButton;
    /// <summary>
    /// Six roulette buttons in all: RouletteButton and RouletteButton1 to RouletteButton5.
    /// </summary>
    public GameObject RouletteButton;
    public GameObject RouletteContent;
    public GameObject RouletteButton1;
    public GameObject RouletteButton2;
    public GameObject RouletteButton3;
    public GameObject RouletteButton4;
    public GameObject RouletteButton5;

    /// <summary>
    /// Roulette state flags start false. SuerteGirar and NumAnimacion are ints starting at 0.
    /// </summary>
    private bool RouletteSelect;
    public bool RouletteMenu;
    private bool GirarRoulette;
    private bool DarPremio;
    private bool PrimerGiroDado;
    private int SuerteGirar;
    private int NumAnimacion;

    /// <summary>
    /// English and _ES title objects, kept as separate references.
    /// </summary>
    public GameObject RoulleteTitle;
    public GameObject RoulleteTitle_ES;
    public GameObject GoPaid;
    /// <summary>
    /// GoPaidSelect is private and starts false, unlike the public GoPaid object above it.
    /// </summary>
    private bool GoPaidSelect;
    public GameObject GetCoinButton;
    public GameObject RouletteNotEnough;
    public GameObject RouletteOkButton;
    public GameObject GetCoinButton_ES;
    public GameObject RouletteNotEnough_ES;
    public GameObject GoFree;

    /// <summary>
    /// Eight prize flags run from here to PremioCoins, all false at start.
    /// </summary>
    private bool PremioRevive1;
    private bool PremioRevive2;
    private bool PremioSlow1;
    private bool PremioSlow2;
    private bool PremioShield1;
    private bool PremioShield2;
    private bool PremioKey;
    private bool PremioCoins;
    private bool SumarMonedasPremio;
    /// <summary>
    /// Private int starting at 0.
    /// </summary>
    private int MonedasGanadasRoulette;

    public GameObject AnimacionesPremios;
    /// <summary>
    /// Private flag starting false.
    /// </summary>
    private bool RevisarAnimPremio;

    /// <summary>
    /// Three Text outputs assigned in the inspector.
    /// </summary>
    public Text MonedasXestrellas;
    public Text MonedasXcoins;
    public Text TotalMonedasJuego;

    //MENU GAME OVER


    public GameObject BackNumberVictory;
    /// <summary>
    /// Two separate background-number objects, one for victory and one for game over.
    /// </summary>
    public GameObject BackNumberGameOver;
    public GameObject EnergyCanvas;
    public GameObject RedBack;
    public GameObject BlackBack;
    /// <summary>
    /// PlayBlackBack and BlackBackOn are independent flags, both false at start.
    /// </summary>
    private bool PlayBlackBack;
    private bool BlackBackOn;
    /// <summary>
    /// Time is kept as three ints: minutes, seconds and a separate total. Nothing here keeps them
    /// consistent with each other.
    /// </summary>
    private int tiempoActualmin;
    private int TiempoActualTotal;
    private int tiempoActualsec;

    /// <summary>
    /// Previous-time fields in the same three-int shape, plus an int score total.
    /// </summary>
    private int TiempoAnteriormin;
    private int TiempoAnteriorTotal;
    private int PuntajeAnteriorTotal;
    private int TiempoAnteriorsec;


    public GameObject MessageSetUp;

    /// <summary>
    /// NewRecShowed is set false explicitly. The four ModeNDone flags default to false.
    /// </summary>
    private bool NewRecShowed = false;
    private bool Mode1Done;
    private bool Mode2Done;
    private bool Mode3Done;
    private bool Mode4Done;
    /// <summary>
    /// Message objects come in English and _ES pairs.
    /// </summary>
    public GameObject NewMiss_EN;
    public GameObject NewMiss_ES;

    public GameObject NewRecord_EN;
    public GameObject NewRecord_ES;

    public GameObject NewGameMode_EN;
    public GameObject NewGameMode_ES;

    /// <summary>
    /// The Ready and Go objects each have _En and _Es variants.
    /// </summary>
    public GameObject ReadySetUp;
    public GameObject Go_En;
    public GameObject Go_Es;
    public GameObject Ready_En;
    public GameObject Ready_Es;

    //TUTORIAL

    public GameObject OBSANOLogo;

    /// <summary>
    /// Tutorial controls assigned in the inspector.
    /// </summary>
    public GameObject NextButtonTuto;
    public GameObject OkButtonTuto;
    public GameObject CheckTuto;

    /// <summary>
    /// Eight EN and ES pairs of tutorial objects follow, each pair held as two separate references.
    /// </summary>
    public GameObject Tuto0101EN;
    public GameObject Tuto0101ES;

    public GameObject Tuto0102EN;
    public GameObject Tuto0102ES;

    public GameObject Tuto0103EN;
    public GameObject Tuto0103ES;

    public GameObject Tuto0106EN;
    public GameObject Tuto0106ES;

    public GameObject Tuto0108EN;
    public GameObject Tuto0108ES;

    public GameObject Tuto0109EN;
    public GameObject Tuto0109ES;

    public GameObject Tuto0110EN;
    public GameObject Tuto0110ES;

    public GameObject Tuto0201EN;
    public GameObject Tuto0201ES;



    //TABLERO 0101
    public GameObject Tablero101;
    /// <summary>
    /// Board objects for the 01 group: nine fields, Tablero101 to Tablero110.
    /// </summary>
    public GameObject Tablero102;
    public GameObject Tablero103;
    public GameObject Tablero104;
    public GameObject Tablero105;
    public GameObject Tablero106;
    public GameObject Tablero107;

    public GameObject Tablero109;
    public GameObject Tablero110;


    //TABLERO 0201
    public GameObject Tablero201;
    /// <summary>
    /// Board objects for the 02 group: five fields, Tablero201 to Tablero205.
    /// </summary>
    public GameObject Tablero202;
    public GameObject Tablero203;
    public GameObject Tablero204;
    public GameObject Tablero205;

    //ACCELERATOR
    private bool AcceleratorWorking = false;
    /// <summary>
    /// AcceleratorWorking starts false and this timer starts at 0.25.
    /// </summary>
    private float timerStopAccelerator = .25f;

    //PASA CANTIDAD DE NIVELES DESBLOQUEADOS

    private bool EstNivelEndless_01;
    
    
    /// <summary>
    /// Fifteen ints for the 01 group, level0101 to level0115. All start at 0 until code stores
    /// values in them.
    /// </summary>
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

    /// <summary>
    /// Fifteen ints for the 02 group, with the same layout and zero defaults.
    /// </summary>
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

    /// <summary>
    /// Fifteen ints for the 03 group, with the same layout and zero defaults.
    /// </summary>
    private int level0301;
    private int level0302;
    private int level0303;
    private int level0304;
    private int level0305;
    private int level0306;
    private int level0307;
    private int level0308;
    private int level0309;
    private int level0310;
    private int level0311;
    private int level0312;
    private int level0313;
    private int level0314;
    private int level0315;

    

#region Mode01
    /// <summary>
    /// Thirteen ints from _03 to _15. #region only folds code in the editor and does not change
    /// compilation.
    /// </summary>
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

    /// <summary>
    /// Thirteen bools that run in parallel with the Bloqueo01 ints, suffix for suffix.
    /// </summary>
    private bool Des01_03;
    private bool Des01_04;
    private bool Des01_05;
    private bool Des01_06;
    private bool Des01_07;
    private bool Des01_08;
    private bool Des01_09;
    private bool Des01_10;
    private bool Des01_11;
    private bool Des01_12;
    private bool Des01_13;
    private bool Des01_14;
    private bool Des01_15;
#endregion

#region Mode02
    /// <summary>
    /// Thirteen ints from _03 to _15 for mode 02, mirroring mode 01.
    /// </summary>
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

    /// <summary>
    /// Thirteen bools matching the Bloqueo02 suffixes.
    /// </summary>
    private bool Des02_03;
    private bool Des02_04;
    private bool Des02_05;
    private bool Des02_06;
    private bool Des02_07;
    private bool Des02_08;
    private bool Des02_09;
    private bool Des02_10;
    private bool Des02_11;
    private bool Des02_12;
    private bool Des02_13;
    private bool Des02_14;
    private bool Des02_15;
#endregion

#region Mode03
    /// <summary>
    /// Thirteen ints from _03 to _15 for mode 03.
    /// </summary>
    private int Bloqueo03_03;
    private int Bloqueo03_04;
    private int Bloqueo03_05;
    private int Bloqueo03_06;
    private int Bloqueo03_07;
    private int Bloqueo03_08;
    private int Bloqueo03_09;
    private int Bloqueo03_10;
    private int Bloqueo03_11;
    private int Bloqueo03_12;
    private int Bloqueo03_13;
    private int Bloqueo03_14;
    private int Bloqueo03_15;

    /// <summary>
    /// Thirteen bools matching the Bloqueo03 suffixes.
    /// </summary>
    private bool Des03_03;
    private bool Des03_04;
    private bool Des03_05;
    private bool Des03_06;
    private bool Des03_07;
    private bool Des03_08;
    private bool Des03_09;
    private bool Des03_10;
    private bool Des03_11;
    private bool Des03_12;
    private bool Des03_13;
    private bool Des03_14;
    private bool Des03_15;
#endregion

    //ICONO EN HUD PARA IDENTIFICAR SI EL JUEGO ES CON MONEDAS TOTALES

    private bool MonedaIcon;

    //SONIDOS PARA CADA OBJETO

    private int SoundIDClick;
    /// <summary>
    /// SoundIDCrash and PlayCrashSound follow the same int-plus-bool layout as the public sound
    /// fields, but they are private.
    /// </summary>
    private int SoundIDCrash;
    private bool PlayCrashSound;

    private int SoundIDSlowMotion;

    /// <summary>
    /// Both flags start false explicitly.
    /// </summary>
    private bool SonarClick = false;
    private bool SonarNo_no = false;

    private int SoundIDNoNo;

    /// <summary>
    /// Private flag with a default of false.
    /// </summary>
    private bool SonarMonedasGanadas;

    private int SoundIDPonerEscudo;
    private int SoundIDQuitarEscudo;
    
    private int SoundIDStarSound;

    private bool FirstClick;

    private int SoundIDTreasureSound;

    private int SoundIDClickRuleta;

    private int SoundIDCornetasVictoria;

    private int SoundIDMonedasGanadas;
    private int SoundIDGetPrize;

    private int SoundIDAcceleratorLoad;
    private int SoundIDAcceleratorGo;

    private int SoundIDJump;
    private int SoundIDLand;
    private bool PlayJumpSound;
    private bool PlayLandSound;

    private int SoundIDReady;
    private int SoundIDGo;

    private bool PlayReadySound;
    private bool PlayGoSound;

    private int SoundIDOhYeah;
    private bool PlayOhYeahSound;

    private int SoundIDOhNo;
    private bool PlayOhNoSound;

    private int SoundIDOhNo1;
    private bool PlayOhNo1Sound;

    private int SoundIDShieldOn;
    private bool PlayShieldOnSound;

    private int SoundIDHaha;
    private bool PlayHahaSound;

    private int SoundIDVictory;
    private bool PlayVictorySound;

    private int SoundIDArg;
    private bool PlayArgSound;
    /// <summary>
    /// canPlayArg is the only sound flag in this class that starts true. Every other Play flag
    /// defaults to false.
    /// </summary>
    private bool canPlayArg = true;

    private int SoundIDHighScore;
    private bool PlayHighScoreSound;

    private int SoundIDEnergy;
    private bool PlayEnergySound;


    private bool QuitarMusicaNormal;
    /// <summary>
    /// The int literal 2 converts implicitly to the float 2.0.
    /// </summary>
    private float timerQuitarMusicaNormal = 2;



    //MUSICA DE GAME OVER

    private bool MusicOver;
    /// <summary>
    /// Public object assigned in the inspector. MusicOver beside it is a private flag.
    /// </summary>
    public GameObject MusicGameOver;

    private bool PlayMusicGO;
    private bool MusicGOPlayed;
    private bool QuitarMusicGO;
    /// <summary>
    /// timerMusicOver starts at 1 and timerMusicGO at 0.03.
    /// </summary>
    private float timerMusicOver = 1F;
    private float timerMusicGO = .03f;

    //ICONO WATING

    public GameObject WaitingSound;

    //bool PAR ARA CONTROAL DE SONIDO

    private bool PlaySlowSound;
    /// <summary>
    /// Both flags start false.
    /// </summary>
    private bool PlayGetPrizeSound;
    private bool GetPrizePlayed;



    //BOTON DE LENTITUD
    public GameObject SlowButton;
    /// <summary>
    /// The slow button has two effect objects, and the shield button below has the same layout.
    /// </summary>
    public GameObject SlowEfect;
    public GameObject SlowEfectPlayer;

    //BOTON DE ESCUDO
    public GameObject ShieldButton;
    public GameObject ShieldEfect;
    public GameObject ShieldEfectPlayer;



    //NUMERO DE JUGADORES DE CADA ELEMENTO AL INICIO DEL NIVEL
    
    private bool GameLoadingExit;


    /// <summary>
    /// Five private counters, all starting at 0 until code sets them.
    /// </summary>
    private int Monedas;
    private int Keys;
    private int Slows;
    private int Shields;
    private int Revives;

    //TREASURE

    private bool GetTreasure = false;
    /// <summary>
    /// GetTreasure is set false explicitly and PlayTreasureSound defaults to false.
    /// </summary>
    private bool PlayTreasureSound;

    private bool GetTreasurex1;
    /// <summary>
    /// Treasurex5 and treasurex1 differ in letter case and C# is case-sensitive, so they are
    /// separate int fields. GetTreasurex1 is a separate bool.
    /// </summary>
    private int Treasurex5;

    private int treasurex1;


    //STARS

    private int MonedasJuego;

    
    /// <summary>
    /// GetStar starts false explicitly.
    /// </summary>
    private bool GetStar = false;
    private bool PlayStarSound;

    private int EstrellasJuego;
    /// <summary>
    /// seleccionado is 0.9 and NoSeleccionado is 1, so the two values differ by 0.1.
    /// </summary>
    private float seleccionado = .9f;
    private float NoSeleccionado = 1f;

    private string Porcentaje = string.Empty;

    #region Mode01

    //PASA CANTIDAD DE MONEDAS REQUERIDAS 01

    private int Star01_01;
    /// <summary>
    /// Fifteen Star ints for mode 01, _01 to _15. Unlike the Bloqueo fields, these start at _01.
    /// </summary>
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
    #endregion

    #region Mode02
    //PASA CANTIDAD DE MONEDAS REQUERIDAS 02

    private int Star02_01;
    /// <summary>
    /// Fifteen Star ints for mode 02, _01 to _15, all defaulting to 0.
    /// </summary>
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
    #endregion

    #region Mode03
    //PASA CANTIDAD DE MONEDAS REQUERIDAS 03

    private int Star03_01;
    /// <summary>
    /// Fifteen Star ints for mode 03, _01 to _15, all defaulting to 0.
    /// </summary>
    private int Star03_02;
    private int Star03_03;
    private int Star03_04;
    private int Star03_05;
    private int Star03_06;
    private int Star03_07;
    private int Star03_08;
    private int Star03_09;
    private int Star03_10;
    private int Star03_11;
    private int Star03_12;
    private int Star03_13;
    private int Star03_14;
    private int Star03_15;
    #endregion

    //CAMARA

    private bool Iniciado = false;

    /// <summary>
    /// Public Camera reference. Iniciado beside it starts false.
    /// </summary>
    public Camera Camara;

    /// <summary>
    /// Floats starting at 0.
    /// </summary>
    private float PosicionCamaraY;
    private float PosicionCamaraX;

    //CONTROL DE SONIDO

    private int SonidoActivado = 0;

    /// <summary>
    /// Public, so a saved inspector value overrides this 0 initializer. The private speed fields
    /// below keep 0 until code changes them.
    /// </summary>
    public float VelNivel = 0;

    private float VelNivelLat = 0;

    private float VelDetenido = 0;
    /// <summary>
    /// Starts false explicitly.
    /// </summary>
    private bool AplicarVel = false;

    //CONTROL DE MOVIMIENTO HACIA ARRIBA

    public GameObject CamaraAMover;

    //PUNTOS DE CONTROL DE LA VIA
    public GameObject DownDetect;
    /// <summary>
    /// Four detect objects, one per direction: down, up, left and right.
    /// </summary>
    public GameObject UpDetect;
    public GameObject LeftDetect;
    public GameObject RightDetect;

    //VELOCIDAD ACTUAL DEL PERSONAJE
    private float VelUp;
    /// <summary>
    /// Four private speed floats, one per direction, all 0 at start.
    /// </summary>
    private float VelIzq;
    private float VelDer;
    private float VelDown;

    //MOVIMIENTO HACIA EL DIRECCION A DONDE MIRA


    public bool GoingUp;
    /// <summary>
    /// Public flags, so any component can read or set them through Instance.
    /// </summary>
    public bool GoingDown;
    public bool GoingLeft;
    public bool GoingRight;


    //MENU GAMEOVER
    public GameObject MenuGameOver;
    /// <summary>
    /// Game-over menu objects. Titles come in English and _ES pairs.
    /// </summary>
    public GameObject GameOverTitle;
    public GameObject GameOverTitle_ES;
    public GameObject Revive;
    public GameObject NoRevive;
    public GameObject ReStart;
    public GameObject Salir;

    /// <summary>
    /// Public flag, settable from outside the class.
    /// </summary>
    public bool ReviveSelect;

    public GameObject YouNeed1Revive;
    /// <summary>
    /// YouNeed1Revive and GetReviveButton each have an _ES twin, while OkButton has a single
    /// object.
    /// </summary>
    public GameObject YouNeed1Revive_ES;
    public GameObject GetReviveButton;
    public GameObject GetReviveButton_ES;
    public GameObject OkButton;

    //TEXTO PUNTOS GAME OVER
    public Text Score;
    
    /// <summary>
    /// Private confirmation flags, false by default.
    /// </summary>
    private bool YesReStartSelect;

    private bool YesSalirSelect;


    /// <summary>
    /// No initializer, so it starts at 0 unlike most timers here, which start non-zero.
    /// </summary>
    private float TimerPuntos;
    
    //STARTPOINT

    public GameObject StartPoint;

    //COINPOINT

    public GameObject CoinPoint;
    /// <summary>
    /// CoinPoint and MonedaPoint are separate objects.
    /// </summary>
    public GameObject MonedaPoint;

    private bool MostrarPuntSegGameOver;

    //RAYCAST

    Ray ray1;
    /// <summary>
    /// A second Ray and RaycastHit pair, separate from the first, so each pair keeps its own last
    /// result.
    /// </summary>
    RaycastHit hit1;

    private bool ShowPorc;
    /// <summary>
    /// ShowPorc and QuitarTextoMonedas start false.
    /// </summary>
    private bool QuitarTextoMonedas;

    private int MonedasGanadas;
    /// <summary>
    /// MonedasGanadas and MonedasEstrellas are ints starting at 0.
    /// </summary>
    private int MonedasEstrellas;

    //BOOL DE RALENTIZAR

    private bool BreakRalentizar = false;
    /// <summary>
    /// Ralentizar is public and settable from outside. BreakRalentizar is private.
    /// </summary>
    public bool Ralentizar = false;

    public GameObject SlowScreen;

    //PARA GUARDAR LA VELOCIDAD EN QUE VAYA

    private float VelocidadB;
    /// <summary>
    /// VelocidadB starts at 0 and PosicionGuardada starts false.
    /// </summary>
    private bool PosicionGuardada;

    /// <summary>
    /// Public, so the inspector value takes precedence over this false initializer.
    /// </summary>
    public bool Yes_No = false;

    //ESCUDO

    public bool EscudoActivo = false;

    /// <summary>
    /// EscudoActivo is public and starts false. PlayCrashShieldSound is private.
    /// </summary>
    private bool PlayCrashShieldSound;

    //CUENTA REGRESIVA PARA EL REVIVE

    public GameObject CountDownRevive;
    /// <summary>
    /// CountGo has a separate _ES variant.
    /// </summary>
    public GameObject CountGo;
    public GameObject CountGo_ES;

    //INMUNIDAD TEMPORAL

    private bool Inmune = false;

    /// <summary>
    /// Inmune starts false explicitly.
    /// </summary>
    public GameObject InmuneScreen;
    public GameObject BlackScreen1;

    /// <summary>
    /// Private flag, false by default.
    /// </summary>
    private bool NoGameOverInicio;

    //STOP NOGAMEOVER CON
    Ray ray2;
    /// <summary>
    /// A third Ray and RaycastHit pair, independent of ray and ray1.
    /// </summary>
    RaycastHit hit2;

    public GameObject Choque;

    /// <summary>
    /// Starts false explicitly.
    /// </summary>
    private bool VictoriaReportada = false;

    private bool MonedasVictoriaSumadas;
    /// <summary>
    /// Both flags start false.
    /// </summary>
    private bool AnimacionEstrellasHecha;

    /// <summary>
    /// Vector3 is a struct, so both start as the zero vector.
    /// </summary>
    private Vector3 PosicionDedo;
    private Vector3 PosicionDedoTemp;

    //--- VICTORY SCREEN
    public Text VictoryCoins;
    /// <summary>
    /// Victory-screen Text outputs assigned in the inspector.
    /// </summary>
    public Text VictoryStars;
    public Text VictoryMonedasGanadas;
    public Text VictoryLevel;
    public Text VictoryLevel1;



    /// <summary>
    /// No initializer, so it is null until assigned, unlike Porcentaje.
    /// </summary>
    private string LevelString;


    public GameObject GameInfoBox;
    /// <summary>
    /// Five result objects in English, followed by the same five with _ES.
    /// </summary>
    public GameObject Amazing;
    public GameObject Awesome;
    public GameObject Good;
    public GameObject Great;
    public GameObject NewBest;
    public GameObject Amazing_ES;
    public GameObject Awesome_ES;
    public GameObject Good_ES;
    public GameObject Great_ES;
    public GameObject NewBest_ES;
    

    /// <summary>
    /// MostrarNewBest is private. MostrarResultadoJuego is public and settable from outside.
    /// </summary>
    private bool MostrarNewBest;
    public bool MostrarResultadoJuego;


    //MUSICA DE VICTORIA
    public GameObject MusicaVictoria;
    /// <summary>
    /// Object assigned in the inspector, with a private play flag beside it.
    /// </summary>
    private bool PlayMusicaVictoria;

    //CORNETAS DE VICTORIA
    public GameObject CornetasVictoria;
    /// <summary>
    /// Same object-plus-flag layout as the victory music above.
    /// </summary>
    private bool PlayCornetasVictoria;


    //VICTORY SCREEN

    public GameObject VictorySetUp;
    
    /// <summary>
    /// Victory-screen anchor objects assigned in the inspector.
    /// </summary>
    public GameObject VictoryStartPoint;

    /// <summary>
    /// Public object assigned in the inspector.
    /// </summary>
    public GameObject VictoryTreasure;

    public GameObject VictoryCoinPoint;
    /// <summary>
    /// Mirrors CoinPoint and MonedaPoint from the game-over screen.
    /// </summary>
    public GameObject VictoryMonedaPoint;

    //MENU BUTTON
    public GameObject VictoryMenuButton;

    //SHARE BUTTON
    public GameObject VictoryShareButton;

    //RESTART BUTTON
    public GameObject VictoryReStartButton;

    //ROULETTE ICON
    public GameObject VictoryRouletteIcon;

    //NEXT BUTTON
    public GameObject VictoryNextButton;

    /// <summary>
    /// Private selection flags, false by default.
    /// </summary>
    private bool NextButtonSelect;
    private bool ShareButtonSelect;

    /// <summary>
    /// Five roulette icon objects, separate from VictoryRouletteIcon.
    /// </summary>
    public GameObject VictoryRouletteIcon1;
    public GameObject VictoryRouletteIcon2;
    public GameObject VictoryRouletteIcon3;
    public GameObject VictoryRouletteIcon4;
    public GameObject VictoryRouletteIcon5;

    /// <summary>
    /// x3Button and its cover are separate objects.
    /// </summary>
    public GameObject x3Button;
    public GameObject x3ButtonCover;

    /// <summary>
    /// The int starts at 0 and x3Exitoso starts false.
    /// </summary>
    private int MonedasGanadasx3;
    private bool x3Exitoso;

    /// <summary>
    /// SumarMonedas and RestarMonedas are independent flags, so nothing here stops both from being
    /// true at once.
    /// </summary>
    private bool SumarMonedas;
    private bool RestarMonedas;

    private int MonedasARestar;
    /// <summary>
    /// MonedasARestar and MonedasASumar are ints starting at 0.
    /// </summary>
    private int MonedasASumar;

    /// <summary>
    /// Private int starting at 0 until code records a value.
    /// </summary>
    private int MonedasIniciales;



    public Text RecordAnterior;
    /// <summary>
    /// Separate Text objects for the previous and the current value.
    /// </summary>
    public Text RecordActual;

    public GameObject Star1;

    /// <summary>
    /// Star1, Star2 and Star3 are three separate inspector references.
    /// </summary>
    public GameObject Star2;

    /// <summary>
    /// Last of the three star objects.
    /// </summary>
    public GameObject Star3;

    //RECOMPENSAS

    public GameObject[] LastRewards;
    /// <summary>
    /// Public int with no initializer, so it is 0 unless the inspector stores a value.
    /// </summary>
    public int GemsForReward;

}
