using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The host's scene table: what each of the game's scenes held, as objects with their name, tag and
/// scripts. The scenes' other references are filled by the engine stand-in with blank placeholders.
/// </summary>
public static class SceneTable
{
	public const string FirstScene = "Splash";

	public static void Register()
	{
		Engine.Scenes[FirstScene] = Splash;
		Engine.Scenes["OBSANOMainMenu"] = MainMenu;
		Engine.Scenes["LevelScene"] = () => Game(false);
		Engine.Scenes["Endless_01"] = () => Game(true);
	}

	static GameObject Make(string name, string tag, params Type[] scripts)
	{
		var go = new GameObject(name) { tag = tag };
		foreach (Type script in scripts) go.AddComponent(script);
		return go;
	}

	static void Splash()
	{
		Make("SplashScreen", "Untagged", typeof(SplashScreen));
		Make("ItemsPrimeraVez", "Untagged", typeof(ItemsPrimeraVez));
		Make("LoadingGoogle", "Untagged", typeof(LoadingGoogle));
		Make("GPlayServController", "GPlayServ", typeof(GPlayServController));
	}

	static void MainMenu()
	{
		Main_Menu menu = Make("Main Camera", "MainCamera", typeof(Main_Menu), typeof(LocksNiveles)).GetComponent<Main_Menu>();
		Make("Stars01", "Stars01", typeof(ConteoEstrellasPack01));
		Make("FBController", "FBController", typeof(FBScript));
		Make("GPlayServController", "GPlayServ", typeof(GPlayServController));
		Make("LoadingGoogle", "Untagged", typeof(LoadingGoogle));
		Make("EnergyBar", "Untagged", typeof(EnergyBar));
		Shop();
		ShopTutorial();
		// The settings lines: shown while Settings is open, each redrawn by its OnEnable.
		menu.SettingsLines = new[] { Make("LanguageLine", "Untagged", typeof(EnglishItem)), Make("VibrateLine", "Untagged", typeof(Vibrate_On_Off)) };
		Make("Settings", "Untagged", typeof(LittleTranslator));
		Make("Loading", "Untagged", typeof(ControladorIdiomaLoading));
	}

	static void Game(bool endless)
	{
		GameObject rig = Make("CamaraAMover", "GameOver", typeof(ControladorJuego), typeof(DetectorGiros),
			typeof(GiroArriba), typeof(GiroAbajo), typeof(GiroIzquierda), typeof(GiroDerecha));
		Make("Main Camera", "MainCamera").transform.parent = rig.transform;
		ControladorJuego juego = rig.GetComponent<ControladorJuego>();
		// The black overlay of the endless results is clear until its fade starts.
		juego.BlackBack = Make("BlackBack", "Untagged", typeof(SpriteRenderer));
		juego.BlackBack.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
		// The space music's source is off until a run reaches space.
		juego.MusicaSpace = Make("MusicaSpace", "Untagged", typeof(AudioSource));
		juego.MusicaSpace.GetComponent<AudioSource>().enabled = false;
		// Each slide tutorial (Tuto0102EN, Tuto0102ES, ...) is its own set of slides, hidden until
		// ControladorJuego.SetTuto shows it.
		foreach (FieldInfo field in typeof(ControladorJuego).GetFields().Where(f => f.Name.StartsWith("Tuto0")))
		{
			GameObject slides = Make(field.Name, "Untagged", typeof(TutoCont));
			slides.SetActive(false);
			field.SetValue(juego, slides);
		}
		Make("ControladorRuleta", "ControladorRuleta", typeof(ControladorBotonGratis));
		Make("GPlayServController", "GPlayServ", typeof(GPlayServController));
		Make("HUD", "Untagged", typeof(EndlessOLevel), typeof(MultiplierManager), typeof(EnergyBar), typeof(EnergyAnim), typeof(AvisoEnergyInGame));
		Make("Results", "Untagged", typeof(ChestsManager), typeof(StarsSoundsController));
		Shop();
		Make("Roulette", "Untagged", typeof(FreeSpinsNumber), typeof(AvisoGiroGratis), typeof(ColoresSelectores));
		Make("TutorialRoullette", "Untagged", typeof(TutorialRoullette));
		juego.GoPaid = Make("GoPaid", "GoPaid", typeof(BoxCollider));
		Make("Tutorials", "Untagged", typeof(FirstTuto));
		ShopTutorial();
		Make("Player", "Untagged", typeof(PlayerControllerOBSANO), typeof(TraceGenerator), typeof(FollowFinger));
		Make("Signs", "Untagged", typeof(ControladorIdioma));
		Make("Loading", "Untagged", typeof(ControladorIdiomaLoading));
		if (endless)
		{
			// The generator hears the track's triggers, so it rides with the rig.
			GameObject generator = Make("Endless_01", "Untagged", typeof(Endless_01), typeof(ObsGenerator));
			generator.transform.parent = rig.transform;
			generator.GetComponent<ObsGenerator>().Tutoriales = new[] { FirstTutorial() };
			Make("CameraFollow", "Untagged", typeof(CameraFingerFollow));
			return;
		}
		juego.Tablero101 = Board("Tablero101", typeof(Nivel01_01));
		juego.Tablero102 = Board("Tablero102", typeof(Nivel01_02));
		juego.Tablero103 = Board("Tablero103", typeof(Nivel01_03));
		juego.Tablero104 = Board("Tablero104", typeof(Nivel01_04));
		juego.Tablero105 = Board("Tablero105", typeof(Nivel01_05));
		juego.Tablero106 = Board("Tablero106", typeof(Nivel01_06));
		juego.Tablero107 = Board("Tablero107", typeof(Nivel01_07));
		juego.Tablero109 = Board("Tablero109", typeof(Nivel01_09));
		juego.Tablero110 = Board("Tablero110", typeof(Nivel01_10));
		juego.Tablero201 = Board("Tablero201", typeof(Nivel02_01));
		juego.Tablero202 = Board("Tablero202", typeof(Nivel02_02));
		juego.Tablero203 = Board("Tablero203", typeof(Nivel02_03));
		juego.Tablero204 = Board("Tablero204", typeof(Nivel02_04));
		juego.Tablero205 = Board("Tablero205", typeof(Nivel02_05));
	}

	// The shop and its trail styles: each style's five colour swatches and previews, blue shown.
	static void Shop()
	{
		TracesManager traces = Make("Shop", "Untagged", typeof(TracesManager), typeof(SkinChest)).GetComponent<TracesManager>();
		foreach (FieldInfo field in typeof(TracesManager).GetFields().Where(f => f.FieldType.IsArray && (f.Name.EndsWith("Colors") || f.Name.EndsWith("Show"))))
		{
			var swatches = new GameObject[5];
			for (int i = 0; i < swatches.Length; i++)
			{
				swatches[i] = Make(field.Name + "[" + i + "]", "Untagged");
				swatches[i].SetActive(i == 0);
			}
			field.SetValue(traces, swatches);
		}
	}

	// The shop tutorial is its own object, its slides its children: when it ends, they go with it.
	static void ShopTutorial()
	{
		GameObject tutorial = Make("TutorialShop", "Untagged", typeof(TutorialShop));
		for (int i = 1; i <= 5; i++)
		{
			GameObject slide = Make("Slide" + i, "Untagged");
			slide.transform.parent = tutorial.transform;
			typeof(TutorialShop).GetField(slide.name).SetValue(tutorial.GetComponent<TutorialShop>(), slide);
		}
	}

	// The first-run tutorial's track: a marker for each of its steps, touched in this order. The
	// shield and slow steps stop the run until that power-up is used.
	static GameObject FirstTutorial()
	{
		GameObject track = Make("FirstTutorial", "Untagged");
		foreach (string step in new[] { "Done2", "Done3", "Done4", "Done5", "Done6", "TerminarTuto" })
		{
			GameObject marker = Make(step, "Untagged", typeof(FirstTutoProgress), typeof(BoxCollider));
			FirstTutoProgress progress = marker.GetComponent<FirstTutoProgress>();
			typeof(FirstTutoProgress).GetField(step).SetValue(progress, true);
			progress.StopVel = step == "Done4" || step == "Done5";
			marker.transform.parent = track.transform;
		}
		return Engine.Prefab(track);
	}

	// Each level's board is inactive until ControladorJuego.Start activates the chosen one. Its
	// tile-puzzle stop holds four pads, each one quarter-turn from solved.
	static GameObject Board(string name, Type level)
	{
		GameObject board = Make(name, "Untagged", level);
		GameObject stop = Make("Puzzle", "StopVel3sec", typeof(StopVel3sec), typeof(BoxCollider));
		stop.transform.parent = board.transform;
		var pads = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			pads[i] = Make("Pad" + (i + 1), "Untagged", typeof(ControlGiroPiecePuzzle), typeof(BoxCollider), typeof(Animation));
			Turns(pads[i].GetComponent<ControlGiroPiecePuzzle>());
			pads[i].transform.parent = stop.transform;
		}
		StopVel3sec puzzle = stop.GetComponent<StopVel3sec>();
		puzzle.Pad1 = pads[0]; puzzle.Pad2 = pads[1]; puzzle.Pad3 = pads[2]; puzzle.Pad4 = pads[3];
		board.SetActive(false);
		return board;
	}

	// A pad starts a quarter-turn from solved; each quarter-turn clip keys its angle flags on to the
	// next quarter.
	static void Turns(ControlGiroPiecePuzzle pad)
	{
		pad.grado270 = true;
		Animation turn = pad.GetComponent<Animation>();
		turn.Effects["0a90"] = () => { pad.grado0 = false; pad.grado90 = true; };
		turn.Effects["90a180"] = () => { pad.grado90 = false; pad.grado180 = true; };
		turn.Effects["180a270"] = () => { pad.grado180 = false; pad.grado270 = true; };
		turn.Effects["270a360"] = () => { pad.grado270 = false; pad.grado0 = true; };
	}
}
