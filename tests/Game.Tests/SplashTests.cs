/*
 * Checks the splash scene's first-run language choice, the defaults written into a fresh
 * preferences file, and the resumption of Google sign-in at start. Tests that need a first run
 * point Play.Start at a deleted temporary file, start again on the same file to see what
 * persisted, and delete it at the end.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class SplashTests
{
	[Fact]
	public void FirstRunChoosesLanguageThenLaterStartsGoOnByThemselves()
	{
		// GetTempFileName creates the file, so deleting it leaves a path with no saved
		// preferences, which makes the start a first run.
		string prefs = Path.GetTempFileName();
		File.Delete(prefs);
		Play.Start(prefsFile: prefs);
		Assert.True(Play.Find("SpanishButton").activeSelf);

		Play.Do("press SplashScreen.SpanishPressed");
		Assert.False(Play.Find("SpanishButton").activeSelf);
		Assert.True(Play.Find("EntranceScreen").GetComponent<Animation>().IsPlaying("Entrada"));
		// The entrance animation plays first, the logo after 1.1 seconds, and the main menu by 2.6
		// seconds, with Idioma saved as 2 and PrimeraVezJuego as 1.
		Engine.Run(1.1f);
		Assert.True(Play.Find("OBSANOLogo").GetComponent<Animation>().IsPlaying("OBSANOLogo"));
		Engine.Run(1.5f);
		Assert.Equal("OBSANOMainMenu", Engine.ActiveScene);
		Assert.Equal(2, PlayerPrefs.GetInt("Idioma"));
		Assert.Equal(1, PlayerPrefs.GetInt("PrimeraVezJuego"));
		Assert.Equal(2, Play.FM.Idioma);

		// Starting again on the same file skips the language buttons and reaches the menu without
		// input.
		Play.Start(prefsFile: prefs);
		Assert.False(Play.Find("SpanishButton").activeSelf);
		Assert.Equal(2, Play.FM.Idioma);
		Engine.Run(3f);
		Assert.Equal("OBSANOMainMenu", Engine.ActiveScene);
		File.Delete(prefs);
	}

	[Fact]
	public void SplashWaitsForTheLanguageChoice()
	{
		Play.Start();
		// Without a language choice, the first scene is still active after ten seconds.
		Engine.Run(10f);
		Assert.Equal(SceneTable.FirstScene, Engine.ActiveScene);
	}

	[Fact]
	public void DefaultsAreWrittenOnce()
	{
		string prefs = Path.GetTempFileName();
		File.Delete(prefs);
		Play.Start(prefsFile: prefs);
		Assert.Equal(50, PlayerPrefs.GetInt("Gemas"));
		Assert.Equal(500, PlayerPrefs.GetInt("Monedas"));
		Assert.Equal(3, PlayerPrefs.GetInt("Revives"));
		Assert.Equal(100, PlayerPrefs.GetInt("Energy"));
		Assert.Equal(1, PlayerPrefs.GetInt("Bloqueo01_03"));
		Assert.Equal(1, PlayerPrefs.GetInt("OneTraceBlue"));
		Assert.Equal(1, PlayerPrefs.GetInt("DoubleTraceLock"));
		Assert.Contains("Hello World", Play.Log.ToString());
		Assert.Contains("500.456", Play.Log.ToString());
		// A frame runs before restarting, and the changed coin total must survive the restart, so
		// the defaults are not written over it.
		PlayerPrefs.SetInt("Monedas", 123);
		Engine.Frame();

		Play.Start(prefsFile: prefs);
		Assert.Equal(123, PlayerPrefs.GetInt("Monedas"));
		File.Delete(prefs);
	}

	[Fact]
	public void AutoSignInIsResumedAtStartAndTheSplashDoesNotHang()
	{
		Play.Boot();
		// Both flags are stored before the first scene loads, so one frame is enough to be
		// authenticated and the splash still reaches the menu.
		PlayerPrefs.SetInt("LogInGoogleAuto", 1);
		PlayerPrefs.SetInt("PrimeraVezJuego", 1);
		Engine.LoadFirstScene(SceneTable.FirstScene);
		Engine.Frame();
		Assert.True(Play.FM.Authenticated);
		Assert.False(Play.FM.ConectandoAGoogle);
		Engine.Run(3f);
		Assert.Equal("OBSANOMainMenu", Engine.ActiveScene);
	}
}
