using UnityEngine;
using Xunit;

public class RewardTests
{
	static void AdventureResults(params (string key, int value)[] prefs)
	{
		Run.Endless(null, prefs);
		Run.Go();
		Engine.Run(2f);
		Play.Do("release");
		Engine.Run(2f);
		Assert.StartsWith("pressed", Play.Do("press ControladorJuego.NoReviveButton"));
		Engine.Run(1f);
		Play.Do("enter MetaResult");
		Engine.Run(4f);
	}

	[Fact]
	public void J08_FreeVideoRefillsEnergyAndClosesThePrompt()
	{
		Menu.Open(("Energy", 5));
		Menu.Press("Jugar");
		Assert.True(Play.FM.YesNoEnergy);
		Menu.Press("FreeEnergyPress");
		Engine.Run(3f);
		Assert.Equal(75, PlayerPrefs.GetInt("Energy"));
		Assert.False(Play.FM.YesNoEnergy);
	}

	[Fact]
	public void ShareFromTheResultScreenSendsTheMessageAndBringsTheButtonsBack()
	{
		AdventureResults(("FirstRoulleteDone", 1));
		Play.Do("tap ShareAndroid");
		Engine.Run(1f);
		Assert.Contains("Check out my new Score!!", ShareSheet.Shared);
		Assert.False(Play.FM.HideButtons);
	}
}
