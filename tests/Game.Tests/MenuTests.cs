/*
 * Checks the main menu of a freshly booted player opened through Menu.Open with chosen prefs. Each
 * test presses Main_Menu methods by name, runs the simulated clock, and asserts on texts, active
 * objects, FacebookManager fields, prefs and what the engine recorded (the output log for OpenURL,
 * NotificationManager.Sent, Engine.QuitRequested). The tests cover the energy check on play, level
 * locks and keys, mode unlocks, settings, help and credits, the rate prompt, quitting and the
 * energy refill clock. Each part starts from its own Menu.Open, so prefs set in one do not reach
 * the next.
 */
using Assets.SimpleAndroidNotifications;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void PlayLoadsAdventureAndIsRefusedWithLowEnergy()
	{
		// Nine energy is one short of the ten Adventure needs, so the prompt shows and the scene
		// stays the menu. With default prefs, Jugar loads Endless_01 in Adventure mode.
		Menu.Open(("Energy", 9));
		Menu.Press("Jugar");
		Assert.True(Play.FM.YesNoEnergy);
		Assert.Equal("You need at least 10 points of Energy to be able to play.", Menu.Text("TextLackEnergyPlay"));
		Engine.Run(2f);
		Assert.Equal("OBSANOMainMenu", Engine.ActiveScene);

		Menu.Open();
		Menu.Press("Jugar");
		Engine.Run(1f);
		Assert.Equal("Endless_01", Engine.ActiveScene);
		Assert.True(Play.FM.EsEndLess);
		Assert.NotNull(Play.Script<ControladorJuego>());
		Assert.False(LoadingSceneManager.Instance.LoadingScene);
	}

	[Fact]
	public void LevelButtonLoadsItsBoardAndIsRefusedWithLowEnergy()
	{
		// Level 02 needs 5 energy, so 4 is refused. Once unlocked through Bloqueo01_12 = 0, it
		// loads LevelScene with only board 102 shown, speed 4.5 and a 21 s limit.
		Menu.Open(("Bloqueo01_12", 0), ("Energy", 4));
		Menu.Press("Misiones");
		Menu.Press("BotonNivel02");
		Assert.Equal("Youn need 5 points of Energy at least to be able to play.", Menu.Text("TextLackEnergyPlay"));

		Menu.Open(("Bloqueo01_12", 0));
		Menu.Press("Misiones");
		Menu.Press("BotonNivel02");
		Engine.Run(1f);
		Assert.Equal("LevelScene", Engine.ActiveScene);
		Assert.True(Play.Find("Tablero102").activeSelf);
		Assert.False(Play.Find("Tablero101").activeSelf);
		Assert.Equal(4.5f, Play.FM.Velocidad);
		Assert.Equal(21f, Play.FM.TimeLevel);
	}

	[Fact]
	public void KeyUnlocksALockedLevelOrOffersToGetOne()
	{
		// With no key, a locked level only explains how to earn one, and after OK Bloqueo01_04
		// reads 1. With two keys, Yes spends one (2 → 1), unlocks the level (0) and shows the
		// Google Play reminder.
		Menu.Open(("Keys", 0));
		Menu.Press("Misiones");
		Menu.Press("BotonNivel03");
		Assert.Equal("You must last for 00:30", Menu.Text("MessKeyEn"));
		Menu.Press("OkButtonPress");
		Assert.Equal(1, PlayerPrefs.GetInt("Bloqueo01_04"));

		Menu.Open(("Keys", 2));
		Menu.Press("Misiones");
		Menu.Press("BotonNivel03");
		Menu.Press("YesUnlockPress");
		Assert.Equal(1, PlayerPrefs.GetInt("Keys"));
		Assert.Equal(0, PlayerPrefs.GetInt("Bloqueo01_04"));
		Assert.Equal("Remember to Log In to Google Play Games in order to save your progress.", Menu.Text("AvisosGoogle"));
	}

	[Theory]
	[InlineData("BotonRace", "EasyButtonPress", 20, "EasyMode", "MessGM")]
	[InlineData("BotonSpace", "NinjaButtonPress", 70, "NinjaMode", "MessSpaceMode")]
	public void ModesOpenFromTheirAdventureTime(string mode, string difficulty, int end01, string flag, string refusal)
	{
		// One second short of the needed Adventure time (Race 19 of 20, Space 69 of 70) is
		// refused. Race shows its refusal as soon as the mode menu opens, Space only when pressed.
		// At the needed time the difficulty button loads Endless_01 with its flag, read here by
		// reflection, set, and RaceMode set only for Race.
		Menu.Open(("End01", end01 - 1));
		Menu.Press("GameModePress");
		if (mode == "BotonSpace") Menu.Press(mode);
		Assert.True(Play.Find(refusal).activeSelf);

		Menu.Open(("End01", end01));
		Menu.Press("GameModePress");
		Menu.Press(mode);
		Menu.Press(difficulty);
		Engine.Run(1f);
		Assert.Equal("Endless_01", Engine.ActiveScene);
		Assert.True((bool)typeof(FacebookManager).GetField(flag).GetValue(Play.FM));
		Assert.Equal(mode == "BotonRace", Play.FM.RaceMode);
	}

	[Fact]
	public void SoundAndVibrationToggles()
	{
		Menu.Open();
		Menu.Press("SettingsButtonPressed");
		// Sonido reads 0 after SoundButtonPressed and 1 after NoSoundButtonPressed. Vibrate clears
		// Vibrar in prefs and in FacebookManager and hides VibrateLine.
		Menu.Press("SoundButtonPressed");
		Assert.Equal(0, PlayerPrefs.GetInt("Sonido"));
		Menu.Press("NoSoundButtonPressed");
		Assert.Equal(1, PlayerPrefs.GetInt("Sonido"));
		Menu.Press("VibrateButtonPressed");
		Assert.Equal(0, PlayerPrefs.GetInt("Vibrar"));
		Assert.Equal(0, Play.FM.Vibrar);
		Assert.False(Play.Find("VibrateLine").GetComponent<SpriteRenderer>().enabled);
	}

	[Fact]
	public void LanguageSwitchesTheMenuTexts()
	{
		Menu.Open();
		Menu.Press("SettingsButtonPressed");
		// Spanish is stored as Idioma 2, both in prefs and in FacebookManager. English brings the
		// English title back.
		Menu.Press("SpanishButtonPressed");
		Assert.Equal(2, PlayerPrefs.GetInt("Idioma"));
		Assert.Equal(2, Play.FM.Idioma);
		Assert.Equal("PROXIMAMENTE!!", Menu.Text("TitleComing"));
		Assert.False(Play.Find("LanguageLine").GetComponent<SpriteRenderer>().enabled);
		Menu.Press("EnglishButtonPressed");
		Assert.Equal("COMING SOON!!", Menu.Text("TitleComing"));
	}

	[Fact]
	public void HelpSlidesAndCreditLinks()
	{
		Menu.Open();
		Menu.Press("HelpButtonPressed");
		// RightHelpMenu moves from the first help slide to the second. LinkMoose goes through
		// Application.OpenURL, which here only writes the URL to the log checked below.
		Menu.Press("RightHelpMenu");
		Assert.False(Play.Script<Main_Menu>().SlidesHelpMenu[0].activeSelf);
		Assert.True(Play.Script<Main_Menu>().SlidesHelpMenu[1].activeSelf);
		Menu.Press("BackButtonPressed");
		Menu.Press("CreditsButtonPressed");
		Menu.Press("LinkMoose");
		Assert.Contains("Application.OpenURL: ", Play.Log.ToString());
		Assert.Contains("moose", Play.Log.ToString());
	}

	[Fact]
	public void RatePromptAfterFiveGames()
	{
		// Five games played bring up the rate prompt on opening. Rate Now stores RateAppDone 1 and
		// opens a market link. Later resets the game count to 0 and leaves RateAppDone at 0.
		Menu.Open(("GamePlayedTimes", 5));
		Assert.True(Play.FM.YesNoRate);
		Menu.Press("RateNowPress");
		Assert.Equal(1, PlayerPrefs.GetInt("RateAppDone"));
		Assert.False(Play.FM.YesNoRate);
		Assert.Contains("Application.OpenURL: market://details?id=", Play.Log.ToString());

		Menu.Open(("GamePlayedTimes", 5), ("RateAppDone", 0));
		Menu.Press("RateLaterPress");
		Assert.Equal(0, Play.FM.GamePlayedTimes);
		Assert.Equal(0, PlayerPrefs.GetInt("RateAppDone"));
	}

	[Fact]
	public void BackAtTheRootSendsNotificationsAndQuits()
	{
		Menu.Open(("Energy", 90));
		Menu.Press("SettingsButtonPressed");
		// Back from Settings returns to the root without quitting. Back at the root asks to quit
		// and leaves its notifications in NotificationManager.Sent, one of them due after 600 s.
		Play.Do("back");
		Assert.False(Engine.QuitRequested);
		Play.Do("back");
		Assert.True(Engine.QuitRequested);
		Assert.Contains(NotificationManager.Sent, n => n.title == "Let's Dash again!" && n.delay.TotalSeconds == 600);
		Assert.Contains(NotificationManager.Sent, n => n.message == "Can you get to the space?");
	}

	[Fact]
	public void EnergyBoughtToFullStopsTheBlinkingAndTheRefillClock()
	{
		// Ten energy starts the refill clock kept in HoraASeguirEnergy, and the low bar blinks.
		Menu.Open(("Energy", 10), ("Monedas", 3500), ("FirstShopDone", 1));
		Assert.True(PlayerPrefs.HasKey("HoraASeguirEnergy"));
		// The low bar blinks: it is bought full as soon as it goes off.
		var bar = Play.Script<EnergyBar>().StaticBar1.GetComponent<UnityEngine.UI.Image>();
		// The first loop waits up to 20 frames for the bar to show, the second up to 20 for it to
		// hide, so the purchase happens while it is off. Buying 100 must then show it for good and
		// drop the clock key.
		for (int frame = 0; frame < 20 && !bar.enabled; frame++) Engine.Frame();
		for (int frame = 0; frame < 20 && bar.enabled; frame++) Engine.Frame();
		Assert.False(bar.enabled);
		Menu.Press("ShopButtonPressed");
		Menu.Press("PressEnergyx100");
		Menu.Press("YesPurchase");
		Engine.Run(3f);
		Assert.Equal(100, Play.FM.Energy);
		Assert.True(bar.enabled);
		Assert.False(PlayerPrefs.HasKey("HoraASeguirEnergy"));
	}

	[Fact]
	public void EnergyRefillsInTheMenuAfterARunOnePointAMinuteWithCatchUp()
	{
		Run.Endless(null, ("Energy", 50));
		Run.Lose();
		Play.Do("hold Salir");
		Play.Do("release");
		Play.Do("press ControladorJuego.YesButton");
		Engine.Run(3f);
		Assert.Equal("OBSANOMainMenu", Engine.ActiveScene);
		int energy = Play.FM.Energy;
		Engine.Run(16f);
		Assert.True(PlayerPrefs.HasKey("HoraASeguirEnergy"));
		// Ten minutes go by on the clock.
		PlayerPrefs.SetString("HoraASeguirEnergy", System.DateTime.Now.AddMinutes(-10).ToBinary().ToString());
		Engine.Run(16f);
		Assert.Equal(energy + 11, Play.FM.Energy);
		Assert.Equal(energy + 11, PlayerPrefs.GetInt("Energy"));
	}
}
