/*
 * Checks the rewards around a run: free energy from a video, sharing, the chests on the result
 * screen, and the roulette with its tutorial. Advertisement.Ads chooses how the next video ends.
 * As the assertions show, null gives a whole video, while "skipped" or "none" give no reward, and
 * "none" also hides the gem chest. Play.Do presses methods of ChestsManager, ControladorJuego and
 * TutorialRoullette by name. Items and Prizes sum item prefs so that random rewards can be checked
 * as ranges.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class RewardTests
{
	/// <summary>
	/// GetInt gives 0 for a key never set, so missing items add nothing.
	/// </summary>
	static int Items() { return new[] { "Revives", "Shields", "Slows", "Gemas", "Keys" }.Sum(PlayerPrefs.GetInt); }

	[Theory]
	[InlineData(null, 75)]
	[InlineData("skipped", 5)]
	[InlineData("none", 5)]
	public void OnlyAWholeFreeVideoRefillsEnergyAndClosesThePrompt(string ads, int energy)
	{
		// Five energy is refused at Jugar. A whole video raises it to 75 (70 more) and closes the
		// prompt. A skipped video or no ad leaves 5 and the prompt open.
		Menu.Open(("Energy", 5));
		Advertisement.Ads = ads;
		Menu.Press("Jugar");
		Assert.True(Play.FM.YesNoEnergy);
		Menu.Press("FreeEnergyPress");
		Engine.Run(3f);
		Assert.Equal(energy, PlayerPrefs.GetInt("Energy"));
		Assert.Equal(ads != null, Play.FM.YesNoEnergy);
	}

	[Fact]
	public void ShareFromTheResultScreenSendsTheMessageAndBringsTheButtonsBack()
	{
		Run.AdventureResults(("FirstRoulleteDone", 1));
		// ShareSheet.Shared records the shared text. HideButtons must be false again a second
		// later.
		Play.Do("tap ShareAndroid");
		Engine.Run(1f);
		Assert.Contains("Check out my new Score!!", ShareSheet.Shared);
		Assert.False(Play.FM.HideButtons);
	}

	[Fact]
	public void TheScoreChestPaysOnceAndIsThenEmpty()
	{
		// Either the gold or the big chest is shown. Pressing it twice must pay only once: gold
		// gives 150 to 299 coins and at least four items, big gives 80 to 150 coins and at least
		// two. Exit then shows the empty chest with no Yes_No prompt left.
		Run.AdventureResults(("FirstRoulleteDone", 1), ("Monedas", 0));
		var chests = Play.Script<ChestsManager>();
		bool gold = chests.GoldChest.activeSelf;
		Assert.True(gold || chests.BigChest.activeSelf);
		int items = Items();
		string press = "press ChestsManager." + (gold ? "GoldChestPressed" : "BigChestPressed");
		Play.Do(press);
		Play.Do(press);
		Engine.Run(6f);
		Assert.InRange(PlayerPrefs.GetInt("Monedas"), gold ? 150 : 80, gold ? 299 : 150);
		Assert.True(Items() >= items + (gold ? 4 : 2));
		Play.Do("press ChestsManager.ExitChestUp");
		Assert.True(chests.EmptyChest.activeSelf);
		Assert.False(ControladorJuego.Instance.Yes_No);
	}

	[Fact]
	public void TheGemChestOpensOnlyAfterAWholeVideo()
	{
		foreach (string ads in new[] { "skipped", null })
		{
			Run.AdventureResults(("FirstRoulleteDone", 1), ("Gemas", 0));
			var chests = Play.Script<ChestsManager>();
			Assert.True(chests.GemChest.activeSelf);
			// A skipped video leaves Gemas at 0. A whole one gives 50 to 69 gems.
			Advertisement.Ads = ads;
			Play.Do("press ChestsManager.PlayVideo");
			Engine.Run(6f);
			if (ads == null) Assert.InRange(PlayerPrefs.GetInt("Gemas"), 50, 69);
			else Assert.Equal(0, PlayerPrefs.GetInt("Gemas"));
		}

		// With no ad to be had, the gem chest is not offered.
		Run.Endless(null, ("FirstRoulleteDone", 1));
		Advertisement.Ads = "none";
		Run.LoseAndDecline();
		Assert.False(Play.Script<ChestsManager>().GemChest.activeSelf);
	}

	/// <summary>Roulette prizes held: items, plus coins in 200s once the count-up is settled by a tap.</summary>
	static int Prizes()
	{
		Play.Do("tap fondo");
		// Coins count by integer division: 399 coins are one prize, 400 are two.
		return new[] { "Revives", "Slows", "Shields", "Keys" }.Sum(PlayerPrefs.GetInt) + PlayerPrefs.GetInt("Monedas") / 200;
	}

	[Fact]
	public void OneFreeSpinAnHourThenPaidSpinsForTwentyGems()
	{
		// 25 gems pay for one 20-gem spin, leaving 5, which is too few for a second.
		Run.AdventureResults(("FirstRoulleteDone", 1), ("Monedas", 0), ("Gemas", 25));
		var juego = ControladorJuego.Instance;
		Play.Do("tap RouletteButton");
		Engine.Run(0.2f);
		Assert.True(juego.RouletteMenu);
		Assert.True(juego.GoFree.activeSelf);
		// While a free spin is available, GoPaid asks nothing: Yes_No stays false.
		Play.Do("tap GoPaid");
		Assert.False(juego.Yes_No);
		int prizes = Prizes();
		// Pressed twice, the free spin must count once: SpinsDone 1 and one or two prizes more.
		// The button then shows 59 minutes to the next free spin.
		Play.Do("press ControladorJuego.SpinForFree");
		Play.Do("press ControladorJuego.SpinForFree");
		Engine.Run(9f);
		Assert.InRange(Prizes(), prizes + 1, prizes + 2);
		Assert.Equal(1, PlayerPrefs.GetInt("SpinsDone"));
		Assert.False(juego.GoFree.activeSelf);
		Assert.Equal("59", Play.Script<ControladorBotonGratis>().AvisoTiempoMin.text);

		Play.Do("tap GoPaid");
		Assert.True(juego.Aviso20GemasRuleta.activeSelf);
		Play.Do("press ControladorJuego.GemRuleta_Yes");
		Engine.Run(9f);
		Assert.Equal(5, PlayerPrefs.GetInt("Gemas"));
		Assert.Equal(2, PlayerPrefs.GetInt("SpinsDone"));
		Play.Do("tap GoPaid");
		Assert.True(juego.AvisoNotEnoughGems.activeSelf);
		Assert.Equal(5, PlayerPrefs.GetInt("Gemas"));
	}

	[Fact]
	public void TheRouletteTutorialBlocksTheChestsAndEndsOnTheFirstSpin()
	{
		// Without FirstRoulleteDone the result screen shows the roulette tutorial, and both chest
		// presses are ignored, raising no Yes_No prompt.
		Run.AdventureResults(("Monedas", 0));
		var tutorial = Play.Script<TutorialRoullette>();
		Assert.True(tutorial.Slide1End.activeSelf);
		Play.Do("press ChestsManager.BigChestPressed");
		Play.Do("press ChestsManager.GoldChestPressed");
		Assert.False(ControladorJuego.Instance.Yes_No);
		Play.Do("tap RouletteButton");
		Assert.True(tutorial.Slide1AEnd.activeSelf);
		// Five NextSlide presses step from Slide1AEnd to Slide6, where the free spin ends the
		// tutorial and saves FirstRoulleteDone.
		for (int i = 0; i < 5; i++) Play.Do("press TutorialRoullette.NextSlide");
		Assert.True(tutorial.Slide6.activeSelf);
		Play.Do("press ControladorJuego.SpinForFree");
		Engine.Run(1f);
		Assert.Equal(1, PlayerPrefs.GetInt("FirstRoulleteDone"));
		// tutorial is not reassigned, so this holds only through UnityEngine.Object equality,
		// which treats a destroyed object as null.
		Assert.True(tutorial == null);
		// The free-spin badge and notice go on without the tutorial: the next spin is an hour away.
		Assert.False(Play.Script<FreeSpinsNumber>().NumberGameOver.gameObject.activeSelf);
		Assert.Equal("Free Spin available in:", Play.Script<AvisoGiroGratis>().Aviso_EN.text);
	}
}
