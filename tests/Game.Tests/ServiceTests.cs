/*
 * Drives the game's shop, Google Play Games and Facebook flows end to end through the Menu, Play,
 * Run and Engine helpers, then reads the results from PlayerPrefs, object state and the fake
 * platform classes. Each test seeds preferences with Menu.Open or Run.Endless, presses buttons by
 * name and calls Engine.Run wherever the result only lands after simulated time. Most shop tests
 * seed FirstShopDone as 1; the one test that leaves it out gets the first-shop tutorial when it
 * presses the shop button.
 */
using System.IO;
using Facebook.Unity;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class ShopTests
{
	[Fact]
	public void BuyingSlowsCountsTheCoinsDownAndIsRefusedWithTooFew()
	{
		// Slows x2 costs 300 coins, traced as 1000 seeded and 700 three simulated seconds later,
		// while Slows and PurchasesDone are already updated right after YesPurchase, before the
		// coin total catches up.
		Menu.Open(("Monedas", 1000), ("Slows", 0), ("FirstShopDone", 1));
		Menu.Press("ShopButtonPressed");
		Menu.Press("PressSlowx2");
		Menu.Press("YesPurchase");
		Assert.Equal(2, PlayerPrefs.GetInt("Slows"));
		Assert.Equal(1, PlayerPrefs.GetInt("PurchasesDone"));
		Engine.Run(3f);
		Assert.Equal(700, PlayerPrefs.GetInt("Monedas"));

		// With only 100 coins the same item shows the not-enough warning straight away, and the
		// balance is left at 100.
		Menu.Open(("Monedas", 100), ("FirstShopDone", 1));
		Menu.Press("ShopButtonPressed");
		Menu.Press("PressSlowx2");
		Assert.True(Play.Find("AvisoNotEnough").activeSelf);
		Assert.Equal(100, PlayerPrefs.GetInt("Monedas"));
	}

	[Fact]
	public void CoinPacksAreCreditedOnlyWhenPaid()
	{
		// While UnityPurchasing.Paying is off, pressing a coin pack neither charges nor credits
		// anything, so the balance is still 500 after three seconds.
		Menu.Open(("Monedas", 500), ("FirstShopDone", 1));
		Menu.Press("ShopButtonPressed");
		Menu.Press("PressCoins1");
		Engine.Run(3f);
		Assert.Equal(500, PlayerPrefs.GetInt("Monedas"));

		// Once paying is on, the same pack adds 3000 coins, 500 to 3500.
		UnityPurchasing.Paying = true;
		Menu.Press("PressCoins1");
		Engine.Run(5f);
		Assert.Equal(3500, PlayerPrefs.GetInt("Monedas"));
	}

	[Fact]
	public void TheInGameShopOpensFromTheReviveSignAndSellsItemsAndCoins()
	{
		// Losing a run with no revives lets the revive sign open the in-game shop on
		// ControladorJuego instead of the menu shop.
		Run.Endless(null, ("FirstGameOverDone", 1), ("Revives", 0), ("Monedas", 1000), ("FirstShopDone", 1), ("FirstRoulleteDone", 1));
		Run.Lose();
		Play.Do("tap Revive");
		Play.Do("tap GetReviveButton");
		Assert.True(ControladorJuego.Instance.ShopMenu);
		Play.Do("press ControladorJuego.PressRevivex1");
		Assert.Equal("Do you want to buy 1 Revive?", Menu.Text("TextoCompra"));
		Play.Do("press ControladorJuego.YesPurchase");
		Assert.Equal(1, PlayerPrefs.GetInt("Revives"));
		Engine.Run(3f);
		// One revive costs 200 coins, 1000 to 800, and the key pressed next is refused at that
		// balance.
		Assert.Equal(800, PlayerPrefs.GetInt("Monedas"));
		Play.Do("press ControladorJuego.PressKeyx1");
		Assert.True(ControladorJuego.Instance.AvisoNotEnough.activeSelf);
		Play.Do("press ControladorJuego.OkEnough_Purchase");
		UnityPurchasing.Paying = true;
		Play.Do("press ControladorJuego.PressCoins1");
		// The pack adds 3000 again, 800 to 3800, checked only after a 21-second wait, and the
		// pack's back button then closes the in-game shop.
		Engine.Run(21f);
		Assert.Equal(3800, PlayerPrefs.GetInt("Monedas"));
		Play.Do("tap BackButton_Pack");
		Assert.False(ControladorJuego.Instance.ShopMenu);
	}

	[Fact]
	public void SkinBoughtWithGemsIsEquipped()
	{
		Menu.Open(("Gemas", 600), ("FirstShopDone", 1));
		Menu.Press("ShopButtonPressed");
		// Pressing the locked DoubleTrace skin asks for confirmation; buying it costs 500 gems,
		// 600 to 100, and sets DoubleTraceLock to 0.
		Assert.StartsWith("pressed", Play.Do("press TracesManager.DoubleTrace"));
		Menu.Press("YesPurchase");
		Assert.Equal(100, PlayerPrefs.GetInt("Gemas"));
		Assert.Equal(0, PlayerPrefs.GetInt("DoubleTraceLock"));
		// A second press on the now unlocked skin equips it, switching the single blue trace off
		// and saving DoubleTraceBlue as 1 and DoubleTraceRed as 0.
		Play.Do("press TracesManager.DoubleTrace");
		Engine.Run(1f);
		Assert.True(Play.FM.DoubleTraceBlue);
		Assert.False(Play.FM.TraceBlue);
		Assert.Equal(1, PlayerPrefs.GetInt("DoubleTraceBlue"));
		Assert.Equal(0, PlayerPrefs.GetInt("DoubleTraceRed"));
	}

	[Fact]
	public void TheRunDrawsOnlyTheChosenTrail()
	{
		// Only the red dog steps are chosen, so after 100 moves red clones must exist and blue
		// ones must not.
		Run.Endless(null, ("DogStepRed", 1));
		Run.Go();
		// Each check, about 14 a second while the finger moves, draws dog steps 30% of the time.
		for (int i = 0; i < 100; i++) Play.Do("move fondo");
		Assert.NotNull(Play.Find("DogStepRed(Clone)"));
		Assert.Null(Play.Find("DogStepBlue(Clone)"));
	}

	[Fact]
	public void SkinChestGivesDoubleTraceFirst()
	{
		// The chest costs 200 gems, 250 to 50, and the first skin it gives is DoubleTrace.
		Menu.Open(("Gemas", 250), ("FirstShopDone", 1));
		Menu.Press("ShopButtonPressed");
		Play.Do("press TracesManager.SkinChest");
		Menu.Press("YesPurchase");
		Engine.Run(3f);
		Assert.Equal(50, PlayerPrefs.GetInt("Gemas"));
		Assert.Equal(0, PlayerPrefs.GetInt("DoubleTraceLock"));
	}

	[Fact]
	public void FirstShopTutorialGivesAFreeSkin()
	{
		// Without FirstShopDone the shop button shows the tutorial, and stepping through four
		// slides grants 200 gems, 50 to 250, before the tutorial's skin purchase.
		Menu.Open(("Gemas", 50));
		Menu.Press("ShopButtonPressed");
		Assert.True(Play.FM.ShowingFirstShopTuto);
		for (int i = 0; i < 4; i++) Play.Do("press TutorialShop.NextSlide");
		Assert.Equal(250, PlayerPrefs.GetInt("Gemas"));
		Menu.Press("PurchaseSkinTuto");
		Engine.Run(3f);
		Assert.Equal(0, PlayerPrefs.GetInt("DoubleTraceLock"));
		// Finishing the tutorial stores FirstShopDone as 1 and removes the fifth slide.
		Assert.Equal(1, PlayerPrefs.GetInt("FirstShopDone"));
		Assert.Null(Play.Find("Slide5"));
	}
}

public class GoogleTests
{
	[Fact]
	public void SignInShowsTheGoogleButtonsAndSignOutForgetsAutoSignIn()
	{
		// Sign-in completes within a simulated second and clears the connecting flag; signing out
		// also stores LogInGoogleAuto as 0, the flag SplashTests uses to resume sign-in at start.
		Menu.Open();
		Menu.Press("GpgInButtonPressed");
		Engine.Run(1f);
		Assert.True(Social.localUser.authenticated);
		Assert.False(Play.FM.ConectandoAGoogle);
		Menu.Press("GpgOutButtonPressed");
		Assert.False(Social.localUser.authenticated);
		Assert.Equal(0, PlayerPrefs.GetInt("LogInGoogleAuto"));

		// No Google account on the device: the sign-in fails, and Play still works.
		PlayGamesPlatform.PlayerId = "";
		Menu.Press("GpgInButtonPressed");
		Assert.Equal("Unable to connect to Google Play Games.", Menu.Text("AvisosGoogle"));
		Assert.False(Play.FM.ConectandoAGoogle);
		Menu.Press("Jugar");
		Engine.Run(1f);
		Assert.Equal("Endless_01", Engine.ActiveScene);
	}

	[Fact]
	public void ARecordReachesTheLeaderboardOnlyWhenSignedIn()
	{
		// The same run is played signed out and then signed in; both passes save a high score of
		// 2, but only the signed-in pass reports 2 to the best-score leaderboard.
		foreach (bool signedIn in new[] { false, true })
		{
			Menu.Open(("Tutorial0101", 1), ("FirstGameOverDone", 1), ("FirstRoulleteDone", 1), ("HighScore", 0));
			if (signedIn)
			{
				Menu.Press("GpgInButtonPressed");
				Menu.Press("LeaderboradPressed");
				Assert.Contains("leaderboards screen", Play.Log.ToString());
			}
			Menu.Press("Jugar");
			Engine.Run(2f);
			Run.LoseAndDecline();
			Assert.Equal(2, PlayerPrefs.GetInt("HighScore"));
			Assert.Equal(signedIn, PlayGamesPlatform.Reported.TryGetValue(OBSANOResources.leaderboard_best_score, out double score) && score == 2);
		}
	}

	[Fact]
	public void ASecondDeviceLoadsTheCloudProgress()
	{
		// Progress from the first device, a Sun_Trace bought with 900 coins left and a level
		// unlocked after signing in, must end up in the cloud folder captured here.
		Menu.Open(("Keys", 1), ("Monedas", 900), ("Gemas", 2000), ("FirstShopDone", 1));
		string cloud = PlayGamesPlatform.StoreFolder;
		Menu.Press("ShopButtonPressed");
		Play.Do("press TracesManager.Sun_Trace");
		Menu.Press("YesPurchase");
		Engine.Run(3f);
		Play.Do("back");
		Menu.Press("GpgInButtonPressed");
		Menu.Press("Misiones");
		Menu.Press("BotonNivel03");
		Menu.Press("YesUnlockPress");
		Engine.Run(1f);

		// The second device starts with 10 coins and points at that folder, so signing in offers
		// save or load, and loading returns to the main menu with 900 coins and both locks
		// cleared.
		Menu.Open(("Monedas", 10));
		PlayGamesPlatform.StoreFolder = cloud;
		Menu.Press("GpgInButtonPressed");
		Engine.Run(1f);
		Assert.True(Play.FM.SaveOrLoadSign);
		Play.Do("tap LoadButton");
		Engine.Run(2f);
		Assert.Equal("OBSANOMainMenu", Engine.ActiveScene);
		Assert.Equal(900, PlayerPrefs.GetInt("Monedas"));
		Assert.Equal(0, PlayerPrefs.GetInt("Bloqueo01_04"));
		Assert.Equal(0, PlayerPrefs.GetInt("SunLock"));
	}

	[Fact]
	public void AnotherAccountOnThisDeviceAsksToChangeUser()
	{
		// Runs twice, once accepting and once declining the change of user.
		foreach (bool change in new[] { true, false })
		{
			// Bea's progress is in the cloud, saved from her own device.
			Menu.Open(("Monedas", 900));
			string cloud = PlayGamesPlatform.StoreFolder;
			PlayGamesPlatform.PlayerId = "bea";
			Menu.Press("GpgInButtonPressed");
			Engine.Run(1f);

			// This device holds Ana's progress; then Bea signs in on it.
			Menu.Open(("Monedas", 10));
			PlayGamesPlatform.StoreFolder = cloud;
			PlayGamesPlatform.PlayerId = "ana";
			Menu.Press("GpgInButtonPressed");
			Engine.Run(1f);
			// The first sign-in on this device raises no change-user sign; after signing out, the
			// other account's sign-in raises it.
			Assert.False(Play.FM.ChangeUserSign);
			Menu.Press("GpgOutButtonPressed");
			PlayGamesPlatform.PlayerId = "bea";
			Menu.Press("GpgInButtonPressed");
			Engine.Run(1f);
			Assert.True(Play.FM.ChangeUserSign);
			Play.Do(change ? "tap YesButton" : "tap No");
			Engine.Run(2f);
			Assert.False(Play.FM.ChangeUserSign);
			// Accepting loads the cloud's 900 coins, keeps auto sign-in on and stays signed in;
			// declining keeps the local 10 coins, leaves auto sign-in at 0 and signs out.
			Assert.Equal(change ? 900 : 10, PlayerPrefs.GetInt("Monedas"));
			Assert.Equal(change ? 1 : 0, PlayerPrefs.GetInt("LogInGoogleAuto"));
			Assert.Equal(change, Social.localUser.authenticated);
		}
	}
}

public class FacebookTests
{
	[Fact]
	public void LoginShowsTheGreetingAndLogoutClearsIt()
	{
		Menu.Open();
		// The fake account's first name is what fills the greeting text after login.
		FB.AccountFirstName = "Ana";
		Play.Do("press FBScript.EnaFBMenu");
		Menu.Press("FBLogInTo");
		Engine.Run(0.5f);
		Assert.Equal("Hello, Ana!", Menu.Text("UserNameText"));
		Assert.True(Play.Find("Profile_Pic").activeSelf);
		Menu.Press("FBInviteFace");
		Assert.Contains("Facebook share", Play.Log.ToString());
		// Logging out swaps the panel back, hiding the greeting and logout button and showing the
		// login button.
		Menu.Press("FBLogOutOf");
		Assert.False(Play.FM.IsLoggedIn);
		Assert.False(Play.Find("UserNameText").activeSelf);
		Assert.False(Play.Find("FBLogOut").activeSelf);
		Assert.True(Play.Find("FBLogIn").activeSelf);

		// No Facebook account on the device: the login answers an error and the panel stays logged out.
		FB.AccountFirstName = "";
		Menu.Press("FBLogInTo");
		Assert.Contains("no Facebook account", Play.Log.ToString());
		Assert.False(FB.IsLoggedIn);
		Assert.True(Play.Find("FBLogIn").activeSelf);
	}
}
