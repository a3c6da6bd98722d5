using UnityEngine;
using Xunit;

static class Run
{
	/// <summary>From the menu into Adventure (or a mode), tutorials already seen.</summary>
	public static void Endless(string difficulty = null, params (string key, int value)[] prefs)
	{
		var all = new System.Collections.Generic.List<(string, int)> { ("Tutorial0101", 1), ("Tutorial0102", 1), ("Tutorial0103", 1), ("End01", 100) };
		all.AddRange(prefs);
		Menu.Open(all.ToArray());
		if (difficulty == null) Menu.Press("Jugar");
		else { Menu.Press("GameModePress"); Menu.Press("BotonRace"); Menu.Press(difficulty); }
		Engine.Run(2f);
		Assert.Equal("Endless_01", Engine.ActiveScene);
	}

	/// <summary>Holds the start pad until Go.</summary>
	public static void Go()
	{
		Play.Do("hold Inicio");
		Engine.Run(1.2f);
		Assert.True(Play.FM.Inicio);
	}
}

public class GameTests
{
	[Fact]
	public void J25_HoldingTheStartPadGivesReadyThenGo()
	{
		Run.Endless();
		Play.Do("hold Inicio");
		Engine.Run(0.5f);
		Assert.False(Play.FM.Inicio);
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
	public void J26_LiftingTheFingerEndsTheRunWithItsTime()
	{
		Run.Endless();
		Run.Go();
		Engine.Run(3f);
		Assert.False(Play.FM.GameOver);
		Play.Do("release");
		Engine.Run(1f);
		Assert.True(Play.FM.GameOver);
	}
}
