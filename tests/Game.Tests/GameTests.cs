/*
 * Drives the game end to end. Each test opens a player with chosen PlayerPrefs through Menu.Open.
 * It then sends menu presses and text commands (hold, release, move, enter, tap, press, back)
 * through Play.Do, advances simulated time with Engine.Run or Engine.Frame, and asserts on
 * FacebookManager fields, scene names, active objects and prefs. Run chains the usual openings:
 * Endless and Level reach a playing scene, Go holds the start pad until the run is live, and Lose,
 * LoseAndDecline and Finish end a run. Engine, PlayerPrefs and the singletons are static, so each
 * test begins with a Menu.Open that resets them, and parallel test runs are turned off.
 */
using UnityEngine;
using Xunit;

static class Run
{
	/// <summary>From the menu into Adventure (or a mode), tutorials already seen.</summary>
	public static void Endless(string difficulty = null, params (string key, int value)[] prefs)
	{
		// The defaults mark the three tutorials and the first game over as seen, and set End01 to
		// 100, which is above the 20 the Race mode needs. Menu.Open sets prefs in order, so a
		// caller's pair such as ("FirstGameOverDone", 0) overwrites the default of the same key.
		var all = new System.Collections.Generic.List<(string, int)> { ("Tutorial0101", 1), ("Tutorial0102", 1), ("Tutorial0103", 1), ("FirstGameOverDone", 1), ("End01", 100) };
		all.AddRange(prefs);
		Menu.Open(all.ToArray());
		// With no difficulty, Jugar goes straight to Adventure. Otherwise the path is the Game
		// Mode menu, then Race, then the given difficulty button. Both paths must end in
		// Endless_01.
		if (difficulty == null) Menu.Press("Jugar");
		else { Menu.Press("GameModePress"); Menu.Press("BotonRace"); Menu.Press(difficulty); }
		// Two seconds give the scene change asked for by the press time to happen, since LoadScene
		// acts only at the end of a frame.
		Engine.Run(2f);
		Assert.Equal("Endless_01", Engine.ActiveScene);
	}

	/// <summary>From the menu's missions into the level of that button, already unlocked.</summary>
	public static void Level(string button, params (string key, int value)[] prefs)
	{
		// Prefs are passed through unchanged. Callers unlock the level themselves by setting its
		// Bloqueo pref to 0, as the BotonNivel03 tests do with Bloqueo01_04.
		Menu.Open(prefs);
		Menu.Press("Misiones");
		Menu.Press(button);
		Engine.Run(1f);
		Assert.Equal("LevelScene", Engine.ActiveScene);
	}

	/// <summary>Touches a star and a coin on the way, then the finish line, and lets the results count.</summary>
	public static void Finish()
	{
		Go();
		foreach (string tag in new[] { "Estrella", "Coin", "Meta" }) { Play.Do("move " + tag); Play.Do("move fondo"); }
		Engine.Run(1f);
		Play.Do("enter MetaResult");
		Engine.Run(4f);
		Play.Do("release");
		Engine.Run(0.1f);
	}

	/// <summary>An Adventure run lost and declined, to its result screen.</summary>
	public static void AdventureResults(params (string key, int value)[] prefs)
	{
		Run.Endless(null, prefs);
		LoseAndDecline();
	}

	/// <summary>The run started, lost and the revive declined, to its result screen.</summary>
	public static void LoseAndDecline()
	{
		Run.Go();
		Engine.Run(2f);
		// Lifting the finger loses the run. Two seconds later the revive offer must be up, because
		// its No button has to answer "pressed".
		Play.Do("release");
		Engine.Run(2f);
		Assert.StartsWith("pressed", Play.Do("press ControladorJuego.NoReviveButton"));
		// Four more seconds reach the result screen, where the reward and result tests read prefs
		// and chests.
		Engine.Run(4f);
	}

	/// <summary>Starts the run and lifts the finger at once: the run is lost.</summary>
	public static void Lose()
	{
		Go();
		Play.Do("release");
		Engine.Run(2f);
	}

	/// <summary>Holds the start pad until Go.</summary>
	public static void Go()
	{
		// 1.2 seconds is enough: the start-pad test shows that 0.7 s of holding has not yet
		// started the run and 1.2 s has.
		Play.Do("hold Inicio");
		Engine.Run(1.2f);
		Assert.True(Play.FM.Inicio);
	}
}

public class GameTests
{
	[Fact]
	public void HoldingTheStartPadGivesReadyThenGo()
	{
		Run.Endless();
		Play.Do("hold Inicio");
		Engine.Run(0.5f);
		Assert.False(Play.FM.Inicio);
		// Releasing early starts the count over. The second hold is still short at 0.7 s, and the
		// run starts only once it passes 1.2 s.
		Play.Do("release");
		Engine.Run(0.1f);
		Play.Do("hold Inicio");
		Engine.Run(0.7f);
		Assert.False(Play.FM.Inicio);
		Engine.Run(0.5f);
		Assert.True(Play.FM.Inicio);
		Assert.True(Play.FM.JuegoIniciadoEn);
	}

	[Fact]
	public void AWallEndsTheRun()
	{
		Run.Endless();
		Run.Go();
		// A second over fondo is harmless. A move onto Pared must end the run within half a
		// second.
		Play.Do("move fondo");
		Engine.Run(1f);
		Assert.False(Play.FM.GameOver);
		Play.Do("move Pared");
		Engine.Run(0.5f);
		Assert.True(Play.FM.GameOver);
	}

	[Fact]
	public void TurnTriggersTurnTheRig()
	{
		Run.Endless();
		Run.Go();
		Play.Do("enter TurnLeft");
		Engine.Run(0.5f);
		Assert.True(Play.FM.goingLeft);
		Assert.False(Play.FM.goingUp);
	}

	[Fact]
	public void PickupsRaiseTheirPrefs()
	{
		// Starting from 10 gems and 0 slows, each pickup adds one (10 → 11, 0 → 1), and neither
		// ends the run.
		Run.Endless(null, ("Gemas", 10), ("Slows", 0));
		Run.Go();
		Play.Do("move GetGem");
		Play.Do("move fondo");
		Play.Do("move GetSlow");
		Play.Do("move fondo");
		Assert.Equal(11, PlayerPrefs.GetInt("Gemas"));
		Assert.Equal(1, PlayerPrefs.GetInt("Slows"));
		Assert.False(Play.FM.GameOver);
	}

	[Fact]
	public void SlowIsSpentAndRefusedWithNoneInStock()
	{
		// One slow in stock: the first use spends it (1 → 0), counts it in SlowsUsed and lowers
		// Time.timeScale. The second use, three seconds later, finds none and changes neither
		// pref.
		Run.Endless(null, ("Slows", 1));
		Run.Go();
		Use("Ralentizar");
		Assert.Equal(0, PlayerPrefs.GetInt("Slows"));
		Assert.Equal(1, PlayerPrefs.GetInt("SlowsUsed"));
		Assert.True(Time.timeScale < 1f);
		Engine.Run(3f);
		Use("Ralentizar");
		Assert.Equal(0, PlayerPrefs.GetInt("Slows"));
		Assert.Equal(1, PlayerPrefs.GetInt("SlowsUsed"));
	}

	[Fact]
	public void SurvivingUnlocksLevelsAndTheFogComesAndGoes()
	{
		// With sound off, 11 s after Go Bloqueo01_11 reads 0 while Bloqueo01_12 reads 1. At 63 s
		// BlackFog is on and the space music stays disabled. By 75 s the fog is gone and the run
		// is still going.
		Run.Endless(null, ("Energy", 100), ("Sonido", 0));
		Run.Go();
		Engine.Run(11f);
		Assert.Equal(0, PlayerPrefs.GetInt("Bloqueo01_11"));
		Assert.Equal(1, PlayerPrefs.GetInt("Bloqueo01_12"));
		Engine.Run(52f);
		Assert.True(Play.FM.BlackFog);
		// Space is reached in silence with the sound off.
		Assert.False(Play.Script<ControladorJuego>().MusicaSpace.GetComponent<AudioSource>().enabled);
		Engine.Run(12f);
		Assert.False(Play.FM.BlackFog);
		Assert.False(Play.FM.GameOver);
	}

	[Fact]
	public void TheFirstGameOverTeachesTheReviveThenReviveSpendsOneAndTheRunGoesOn()
	{
		// FirstGameOverDone 0 makes the first loss show the revive tutorial. There, No followed by
		// back leaves the NoRevive panel up. The revive then costs one of three (3 → 2) and marks
		// the first game over done.
		Run.Endless(null, ("FirstGameOverDone", 0), ("Revives", 3));
		Run.Lose();
		Assert.True(Play.FM.GameOver);
		Assert.True(Play.FM.ShowingFirstGameOverTuto);
		Play.Do("press ControladorJuego.NoReviveButton");
		Play.Do("back");
		Assert.True(Play.Find("NoRevive").activeSelf);
		Play.Do("tap Revive");
		Assert.Equal("Use 1 Revive?", Menu.Text("TextoAviso"));
		Assert.StartsWith("pressed", Play.Do("press ControladorJuego.YesButton"));
		Assert.Equal(2, PlayerPrefs.GetInt("Revives"));
		Assert.Equal(1, PlayerPrefs.GetInt("FirstGameOverDone"));
		// Holding fondo after the revive keeps the run alive through four seconds, and RevivesUsed
		// counts the one spent.
		Play.Do("hold fondo");
		Engine.Run(4f);
		Assert.False(Play.FM.GameOver);
		Assert.Equal(1, PlayerPrefs.GetInt("RevivesUsed"));

		// The second loss no longer shows the tutorial, so No now closes the NoRevive panel.
		Play.Do("release");
		Engine.Run(2f);
		Assert.False(Play.FM.ShowingFirstGameOverTuto);
		Assert.True(Play.Find("NoRevive").activeSelf);
		Play.Do("press ControladorJuego.NoReviveButton");
		Assert.False(Play.Find("NoRevive").activeSelf);
	}

	[Fact]
	public void ExitReturnsToAWorkingMenu()
	{
		Run.Endless();
		Run.Lose();
		Play.Do("hold Salir");
		Play.Do("release");
		Assert.Equal("Exit to Main Menu?", Menu.Text("TextoAviso"));
		// After Yes, LoadingScene must be false again before Jugar, which is then shown to load
		// Adventure a second time.
		Play.Do("press ControladorJuego.YesButton");
		Engine.Run(3f);
		Assert.Equal("OBSANOMainMenu", Engine.ActiveScene);
		Assert.False(LoadingSceneManager.Instance.LoadingScene);
		Menu.Press("Jugar");
		Engine.Run(1f);
		Assert.Equal("Endless_01", Engine.ActiveScene);
	}

	[Fact]
	public void FinishingALevelPaysItsStarsAndCoinsAndRecordsThem()
	{
		// BotonNivel03 plays the level kept under the 01_04 keys. Starting from 0 coins, one star
		// at 20 and one coin at 10 pay 30, and Star01_04 and level0104 both become 1.
		Run.Level("BotonNivel03", ("Bloqueo01_04", 0), ("Monedas", 0), ("FirstRoulleteDone", 1));
		Run.Finish();
		Assert.Equal(20 * 1 + 10 * 1, PlayerPrefs.GetInt("Monedas"));
		Assert.Equal(1, PlayerPrefs.GetInt("Star01_04"));
		Assert.Equal(1, PlayerPrefs.GetInt("level0104"));
	}

	[Fact]
	public void NextLoadsTheNextUnlockedBoardAndExitAfterARefusedNextGoesToTheMenu()
	{
		// With 01_04 just finished and 01_06 unlocked, Next must show board 106 and hide board
		// 104.
		Run.Level("BotonNivel03", ("Bloqueo01_04", 0), ("Bloqueo01_06", 0), ("FirstRoulleteDone", 1));
		Run.Finish();
		Play.Do("hold NextButton");
		Play.Do("release");
		Engine.Run(2f);
		Assert.True(Play.Find("Tablero106").activeSelf);
		Assert.False(Play.Find("Tablero104").activeSelf);

		// Next to a locked level only says no, and Exit still goes to the menu.
		Run.Level("BotonNivel01", ("Bloqueo01_11", 0), ("FirstRoulleteDone", 1));
		Run.Finish();
		Play.Do("hold NextButton");
		Play.Do("release");
		Engine.Run(2f);
		// Board 101 is still shown, so Next to the locked level was refused.
		Assert.True(Play.Find("Tablero101").activeSelf);
		Play.Do("hold Salir");
		Play.Do("release");
		Play.Do("press ControladorJuego.YesButton");
		Engine.Run(3f);
		Assert.Equal("OBSANOMainMenu", Engine.ActiveScene);
	}

	[Fact]
	public void RestartAsksFirstAndIsRefusedWithTooLittleEnergy()
	{
		// Ten energy is enough for Run.Endless, but after that run ReStart is refused with the
		// need-10 message. In the second part, with default energy, ReStart first asks. Yes then
		// gives a new run that is neither over nor started, waiting for the start pad.
		Run.Endless(null, ("Energy", 10), ("FirstRoulleteDone", 1));
		Run.Go();
		Engine.Run(3f);
		Play.Do("release");
		Engine.Run(2f);
		Play.Do("hold ReStart");
		Play.Do("release");
		Assert.True(Play.FM.ShowingEnergySign);
		Assert.Equal("You need at least 10 points of Energy to be able to play.", Play.FM.TextLackEnergy);

		Run.Endless(null, ("FirstRoulleteDone", 1));
		Run.Lose();
		Play.Do("hold ReStart");
		Play.Do("release");
		Assert.Equal("Do you want to restart?", Menu.Text("TextoAviso"));
		Play.Do("press ControladorJuego.YesButton");
		Engine.Run(2f);
		Assert.False(Play.FM.GameOver);
		Assert.False(Play.FM.Inicio);
	}

	[Fact]
	public void ResultsScoreAdventureAndPayModesInCoinsAndSeconds()
	{
		// Adventure: the lost run leaves CurrentScore at 2 and sets DestroyNow. Hard mode: one
		// coin picked up and five seconds survived give End01hard 5 and, from 0, Monedas of 1 for
		// the coin plus 5 for the seconds.
		Run.AdventureResults(("FirstRoulleteDone", 1));
		Assert.Equal(2, PlayerPrefs.GetInt("CurrentScore"));
		Assert.True(Play.FM.DestroyNow);

		Run.Endless("HardButtonPress", ("FirstRoulleteDone", 1), ("Monedas", 0));
		Run.Go();
		Play.Do("move Coin");
		Play.Do("move fondo");
		Engine.Run(5f);
		Play.Do("release");
		Engine.Run(2f);
		Play.Do("press ControladorJuego.NoReviveButton");
		Engine.Run(4f);
		Assert.Equal(5, PlayerPrefs.GetInt("End01hard"));
		Assert.Equal(1 + 5, PlayerPrefs.GetInt("Monedas"));
		Assert.True(Play.Find("Awesome").GetComponent<Renderer>().enabled);
	}

	[Fact]
	public void TheAdventureMultiplierClimbsToFiveAndAHitLosesItInsteadOfTheRun()
	{
		// Twelve seconds after Go the multiplier reads 2, and after 32 it reads 5. An obstacle
		// then costs the bonus, bringing Multiplicador back to 1, instead of the run.
		Run.Endless(null, ("Energy", 100));
		Run.Go();
		Engine.Run(12f);
		Assert.Equal("2", Play.Script<MultiplierManager>().textMultiplier.text);
		Engine.Run(20f);
		Assert.Equal("5", Play.Script<MultiplierManager>().textMultiplier.text);
		Play.Do("move Obstaculo");
		Play.Do("move fondo");
		Assert.False(Play.FM.GameOver);
		Assert.Equal("BONUS LOST", Play.Script<MultiplierManager>().textEffect.text);
		Assert.Equal(1, ControladorJuego.Instance.Multiplicador);
	}

	[Fact]
	public void ThePuzzleStopGivesTheTreasureWhenSolvedInTimeAndTheRunGoesOnEitherWay()
	{
		// The same level is played twice, once with the puzzle solved and once not. Both times the
		// stop must end and the run must go on.
		foreach (bool solve in new[] { true, false })
		{
			Run.Level("BotonNivel03", ("Bloqueo01_04", 0));
			Run.Go();
			Play.Do("move Jump");
			Play.Do("enter StopVel3sec");
			Assert.False(Play.FM.Inicio);
			var stop = Play.Find("Puzzle").GetComponent<StopVel3sec>();
			// Each pad is a quarter-turn from solved: one pad turned four times solves nothing.
			Play.Do("move Pad1");
			Play.Do("release");
			// Solving: Pad1 was already turned by the move, and Pad2 to Pad4 get one tap each. Not
			// solving: Pad1 gets three more taps, four quarter-turns in all, and the other pads
			// stay unturned.
			foreach (string pad in solve ? new[] { "Pad2", "Pad3", "Pad4" } : new[] { "Pad1", "Pad1", "Pad1" }) Play.Do("tap " + pad);
			Engine.Run(0.1f);
			Assert.Equal(solve, stop.Star.activeSelf && stop.Treasure.activeSelf);
			// Just over five seconds later the stop is over: Inicio is back on and puzzle is reset
			// to 0.
			Engine.Run(5.1f);
			Assert.True(Play.FM.Inicio);
			Assert.Equal(0, Play.FM.puzzle);
			Assert.False(Play.FM.GameOver);
		}
	}

	/// <summary>Taps Next through the shown slide set, ticks "don't show again" if asked, and taps Ok.</summary>
	static void CloseSlides(string tutorial, bool dontShowAgain)
	{
		var slides = Play.Find(tutorial).GetComponent<TutoCont>();
		while (!slides.OkButton.activeSelf) Play.Do("tap NextButtonTuto");
		if (dontShowAgain) Play.Do("tap CheckTuto");
		Play.Do("tap OkButtonTuto");
		Assert.False(Play.FM.Tutorial);
		Assert.False(Play.Find(tutorial).activeSelf);
	}

	[Fact]
	public void SlideTutorialsBlockTheStartAndAreSavedOnlyWhenTicked()
	{
		// Level 02 shows Tuto0102EN at once, and a 1.5 s hold does not start the run while it is
		// up. Ticking the box saves Tutorial0102 as 1.
		Run.Level("BotonNivel02", ("Bloqueo01_12", 0));
		Assert.True(Play.Find("Tuto0102EN").activeSelf);
		Play.Do("hold Inicio");
		Engine.Run(1.5f);
		Assert.False(Play.FM.Inicio);
		Play.Do("release");
		CloseSlides("Tuto0102EN", true);
		Assert.Equal(1, PlayerPrefs.GetInt("Tutorial0102"));
		Run.Go();

		// In Adventure, with Tutorial0102 back at 0, the same slides appear at the StopVel reached
		// after 17 s, GenerarUp and a jump. Closing them unticked lets the run resume and leaves
		// the pref at 0.
		Run.Endless(null, ("Tutorial0102", 0), ("Energy", 100));
		Run.Go();
		Engine.Run(17f);
		Play.Do("enter GenerarUp");
		Play.Do("move Jump");
		Play.Do("enter StopVel");
		Assert.True(Play.Find("Tuto0102EN").activeSelf);
		Assert.False(Play.FM.Inicio);
		CloseSlides("Tuto0102EN", false);
		Assert.True(Play.FM.Inicio);
		Assert.Equal(0, PlayerPrefs.GetInt("Tutorial0102"));
	}

	static void Use(string powerUp)
	{
		// The press and the release each get their own frame, so the game sees them in separate
		// frames.
		Input.Press(powerUp, 1);
		Engine.Frame();
		Input.Release(1);
		Engine.Frame();
	}

	[Fact]
	public void TheFirstRunTutorialWalksItsStepsAndRestartsOnAMistake()
	{
		// Menu.Open alone leaves Tutorial0101 unset, so Jugar opens the first-run tutorial, which
		// stops the endless timer. One shield and one slow are given for its power-up steps.
		Menu.Open(("Shields", 1), ("Slows", 1));
		Menu.Press("Jugar");
		Engine.Run(2f);
		var tuto = Play.Script<FirstTuto>();
		Assert.True(Play.FM.StopTimerEndeless);
		Play.Do("hold Inicio");
		Assert.True(Play.FM.Inicio);
		Play.Do("move fondo");
		// Steps Done2 to Done4 are held in order. The fifth sign is shown until Use spends the
		// shield.
		foreach (string step in new[] { "Done2", "Done3", "Done4" }) Play.Do("hold " + step);
		Assert.True(tuto.Signs[4].activeSelf);
		Use("Escudo");
		Assert.False(tuto.Signs[4].activeSelf);
		Play.Do("hold Done5");
		Use("Ralentizar");
		Play.Do("hold Done6");
		Play.Do("hold TerminarTuto");
		Assert.Equal(1, PlayerPrefs.GetInt("Tutorial0101"));
		Assert.False(Play.FM.StopTimerEndeless);

		// A fresh player who lifts the finger right after the start makes a mistake: the run is
		// over and FirstBlackScreen shows. After 1.5 s GameOver is cleared and the tutorial is on
		// again.
		Menu.Open(("FirstShopDone", 1));
		Menu.Press("Jugar");
		Engine.Run(2f);
		tuto = Play.Script<FirstTuto>();
		Play.Do("hold Inicio");
		Play.Do("release");
		Engine.Run(1f);
		Assert.True(Play.FM.GameOver);
		Assert.True(tuto.FirstBlackScreen.activeSelf);
		Engine.Run(1.5f);
		Assert.False(Play.FM.GameOver);
		Assert.True(Play.FM.Tutorial0101);
	}
}
