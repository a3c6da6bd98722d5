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

	[Fact]
	public void J26_WallsAndObstaclesEndTheRun()
	{
		Run.Endless();
		Run.Go();
		Play.Do("move fondo");
		Engine.Run(1f);
		Play.Do("move Pared");
		Engine.Run(0.5f);
		Assert.True(Play.FM.GameOver);

		Run.Endless();
		Run.Go();
		Play.Do("move Obstaculo");
		Engine.Run(0.5f);
		Assert.True(Play.FM.GameOver);
	}

	[Fact]
	public void J26_TurnTriggersTurnTheRig()
	{
		Run.Endless();
		Run.Go();
		Play.Do("enter TurnLeft");
		Engine.Run(0.5f);
		Assert.True(Play.FM.goingLeft);
		Assert.False(Play.FM.goingUp);
	}

	[Fact]
	public void J27_PickupsRaiseTheirPrefs()
	{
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
	public void J29_SlowIsSpentAndRefusedWithNoneInStock()
	{
		Run.Endless(null, ("Slows", 1));
		Run.Go();
		Input.Press("Ralentizar", 1);
		Engine.Frame();
		Input.Release(1);
		Engine.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("Slows"));
		Assert.Equal(1, PlayerPrefs.GetInt("SlowsUsed"));
		Assert.True(Time.timeScale < 1f);
		Engine.Run(3f);
		Input.Press("Ralentizar", 1);
		Engine.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("Slows"));
		Assert.Equal(1, PlayerPrefs.GetInt("SlowsUsed"));
	}

	[Fact]
	public void J33_SurvivingUnlocksLevelsAndTheFogComesAndGoes()
	{
		Run.Endless(null, ("Energy", 100));
		Run.Go();
		Engine.Run(11f);
		Assert.Equal(0, PlayerPrefs.GetInt("Bloqueo01_11"));
		Assert.Equal(1, PlayerPrefs.GetInt("Bloqueo01_12"));
		Engine.Run(52f);
		Assert.True(Play.FM.BlackFog);
		Engine.Run(12f);
		Assert.False(Play.FM.BlackFog);
		Assert.False(Play.FM.GameOver);
	}

	[Fact]
	public void J34_ReviveSpendsOneAndTheRunGoesOn()
	{
		Run.Endless(null, ("FirstGameOverDone", 1), ("Revives", 1));
		Run.Go();
		Play.Do("release");
		Engine.Run(2f);
		Assert.True(Play.FM.GameOver);
		Play.Do("tap Revive");
		Assert.Equal("Use 1 Revive?", Menu.Text("TextoAviso"));
		Assert.StartsWith("pressed", Play.Do("press ControladorJuego.YesButton"));
		Assert.Equal(0, PlayerPrefs.GetInt("Revives"));
		Play.Do("hold fondo");
		Engine.Run(4f);
		Assert.False(Play.FM.GameOver);
		Assert.Equal(1, PlayerPrefs.GetInt("RevivesUsed"));
	}

	[Fact]
	public void J35_ExitReturnsToAWorkingMenu()
	{
		Run.Endless();
		Run.Go();
		Play.Do("release");
		Engine.Run(2f);
		Play.Do("hold Salir");
		Play.Do("release");
		Assert.Equal("Exit to Main Menu?", Menu.Text("TextoAviso"));
		Play.Do("press ControladorJuego.YesButton");
		Engine.Run(3f);
		Assert.Equal("OBSANOMainMenu", Engine.ActiveScene);
		Assert.False(LoadingSceneManager.Instance.LoadingScene);
		Menu.Press("Jugar");
		Engine.Run(1f);
		Assert.Equal("Endless_01", Engine.ActiveScene);
	}
}
