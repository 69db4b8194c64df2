/*
 * Builds the main menu (scene 1), presses its buttons by name with one input line and frame each,
 * and checks which objects are on, the coins and guns saved in PlayerPrefs, and the lines written
 * for ads, links and quitting. Screen checks work because SetActive writes "NAME on" or "NAME off"
 * and Holder names each object after its field.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class MenuTests : GameTest
{
	static MainMenu1 Menu()
	{
		return Build<MainMenu1>(1);
	}

	static int Coins()
	{
		return PlayerPrefs.GetInt("coins");
	}

	[Fact]
	public void OpeningHidesTheLocksOfSavedProgressAndOwnedGuns()
	{
		// Progress is saved before Menu() so that Start sees it: levels 1, 3, 4 and 6 are saved
		// one above their number, and 2, 5 and 7 at it.
		foreach (int level in new[] { 1, 3, 4, 6 })
		{
			PlayerPrefs.SetInt("Level " + level, level + 1);
		}
		foreach (int level in new[] { 2, 5, 7 })
		{
			PlayerPrefs.SetInt("Level " + level, level);
		}
		foreach (string gun in new[] { "Gun1", "Gun3", "Gun5" })
		{
			PlayerPrefs.SetString(gun, "unlock");
		}
		MainMenu1 menu = Menu();
		// Read in order, the expected flags are off exactly for levels 1, 3, 4 and 6, the ones
		// saved one above their number.
		Assert.Equal(new[] { false, true, false, false, true, false, true }, menu.LockImages.Select(image => image.activeSelf));
		GameObject[] gunLocks = { menu.iimage2, menu.image2, menu.image3, menu.image4, menu.image5, menu.image6,
			menu.image7, menu.image8, menu.image9, menu.image10, menu.image11 };
		// The off pairs image2/image3, image6/image7 and image10/image11 match the unlocked Gun1,
		// Gun3 and Gun5, while iimage2 stays on.
		Assert.Equal(new[] { true, false, false, true, true, false, false, true, true, false, false },
			gunLocks.Select(image => image.activeSelf));
	}

	[Theory]
	[InlineData(false, 0)]
	[InlineData(true, 9)]
	public void OpeningShowsLevelSelectionAfterALevelAndTheBannerUnlessAdsAreRemoved(bool nex, int isAdsRemove)
	{
		Gameplay.nex = nex;
		PlayerPrefs.SetInt("IsAdsRemove", isAdsRemove);
		string shown = Shown(() => Menu());
		Assert.Equal(nex, shown.Contains("LevelSelecction on"));
		// Only IsAdsRemove 9 is expected to leave out the banner; 0 shows it.
		Assert.Equal(isAdsRemove != 9, shown.Contains("Ad: banner at top"));
	}

	[Fact]
	public void EachFrameShowsTheSavedCoins()
	{
		MainMenu1 menu = Menu();
		// The coins are saved after Start, so the frame's Update must put 1234 on the coins text.
		PlayerPrefs.SetInt("coins", 1234);
		Engine.Frame();
		Assert.Equal("1234", menu.coins.text);
	}

	[Fact]
	public void EscapeOnTheMainMenuOpensTheQuitDialogAndYesQuits()
	{
		MainMenu1 menu = Menu();
		string shown = Press("Escape");
		Assert.Contains("Ad: AppLovin", shown);
		Assert.Contains("quit on", shown);
		Assert.False(menu.Main_Menu.activeSelf);
		Assert.Contains("Application.Quit", Press("Yes"));
	}

	[Fact]
	public void NoReturnsToTheMenuAndEscapeElsewhereDoesNothing()
	{
		MainMenu1 menu = Menu();
		Press("Escape", "No");
		Assert.False(menu.quit.activeSelf);
		Assert.True(menu.Main_Menu.activeSelf);
		Press("Play");
		// With the level selection open instead of the main menu, Escape is expected not to open
		// the quit dialog.
		Assert.DoesNotContain("quit on", Press("Escape"));
	}

	[Fact]
	public void PlayOpensLevelSelectionAndBackReturns()
	{
		MainMenu1 menu = Menu();
		Assert.Contains("Ad: interstitial", Press("Play"));
		Assert.False(menu.Main_Menu.activeSelf);
		Press("Back");
		Assert.True(menu.Main_Menu.activeSelf);
		Assert.False(menu.LevelSelecction.activeSelf);
		PlayerPrefs.SetInt("IsAdsRemove", 9);
		Assert.DoesNotContain("Ad: interstitial", Press("Play"));
	}

	[Fact]
	public void EachPreviewShowsItsImageAndButtonAndHidesTheOthers()
	{
		MainMenu1 menu = Menu();
		string[] previews = { "lev", "lev1", "lev2", "lev3", "lev4", "lev5", "lev6" };
		GameObject[] images = { menu.img, menu.img1, menu.img2, menu.img3, menu.img4, menu.img5, menu.img6 };
		GameObject[] buttons = { menu.btn, menu.btn1, menu.btn2, menu.btn3, menu.btn4, menu.btn5, menu.btn6 };
		for (int i = 0; i < previews.Length; i++)
		{
			// buttons[i].name is its field name, so this is the line SetActive(true) writes for
			// that preview's button; the images must then be on at index i only.
			Assert.Contains(buttons[i].name + " on", Press(previews[i]));
			Assert.Equal(images.Select(image => image == images[i]), images.Select(image => image.activeSelf));
		}
	}

	[Fact]
	public void Level1LoadsWithoutAGun()
	{
		Menu();
		// Level1 needs no gun: one press reaches scene 2 and sets levelselect to 1.
		Press("Level1");
		Assert.Equal(1, MainMenu1.levelselect);
		Assert.Equal(2, Engine.sceneIndex);
	}

	[Theory]
	[InlineData("Level2", "Gun1", "poppap", 3)]
	[InlineData("Level3", "Gun3", "popap1", 4)]
	[InlineData("Level4", "Gun4", "poppap2", 5)]
	[InlineData("Level5", "Gun4", "poppap2", 6)]
	[InlineData("Level6", "Gun5", "poppap3", 7)]
	[InlineData("Level7", "Gun5", "poppap3", 8)]
	public void LevelWithoutItsGunShowsItsPopupAndWithItLoads(string button, string gun, string popup, int scene)
	{
		Menu();
		string shown = Press(button);
		Assert.Contains(popup + " on", shown);
		Assert.Contains("STORE on", shown);
		Assert.Equal(1, Engine.sceneIndex);
		PlayerPrefs.SetString(gun, "unlock");
		// With the gun, the press builds the loading screen, whose frames Load runs until it asks
		// for the level's scene, for example 3 for Level2.
		Assert.Contains("Scene 0", Press(button));
		Assert.Equal(scene, Engine.sceneIndex);
	}

	[Fact]
	public void GunStoreTurnsItsPagesAndContinueReturnsToTheMenu()
	{
		MainMenu1 menu = Menu();
		Assert.Contains("GunsPennal on", Press("GunStore"));
		Assert.False(menu.Main_Menu.activeSelf);
		GameObject[] guns = { menu.M4, menu.Sniper, menu.Ak47, menu.mp5, menu.shotgun, menu.M1911 };
		// NextButton is expected to show M4, Sniper and Ak47 and hide the rest, and BackButton
		// does the reverse.
		Press("NextButton");
		Assert.Equal(new[] { true, true, true, false, false, false }, guns.Select(gun => gun.activeSelf));
		Press("BackButton");
		Assert.Equal(new[] { false, false, false, true, true, true }, guns.Select(gun => gun.activeSelf));
		Press("ContinueButton");
		Assert.True(menu.Main_Menu.activeSelf);
		Assert.False(menu.GunsPennal.activeSelf);
	}

	[Theory]
	[InlineData("gun1", "Gun1", 10000, "image2")]
	[InlineData("gun2", "Gun2", 20000, "image4")]
	[InlineData("gun3", "Gun3", 50000, "image6")]
	[InlineData("gun4", "Gun4", 75000, "image8")]
	[InlineData("gun5", "Gun5", 100000, "image10")]
	public void GunTakesItsPriceOnceAndTooFewCoinsOpenTheVideoPanel(string button, string gun, int price, string lockImage)
	{
		Menu();
		// One coin short, the press opens the video panel and changes neither the coins nor the
		// gun.
		PlayerPrefs.SetInt("coins", price - 1);
		Assert.Contains("watchvideos on", Press(button));
		Assert.Equal(price - 1, Coins());
		Assert.Equal("", PlayerPrefs.GetString(gun));
		PlayerPrefs.SetInt("coins", 2 * price);
		Assert.Contains(lockImage + " off", Press(button));
		Assert.Equal("unlock", PlayerPrefs.GetString(gun));
		// Buying with 2 × price leaves price, for example 20000 − 10000 = 10000 for gun1, and a
		// press on an owned gun is expected not to charge again.
		Press(button);
		Assert.Equal(price, Coins());
	}

	[Fact]
	public void OnlyAFinishedVideoAddsCoins()
	{
		Menu();
		// The prefs start empty, so a finished video takes the coins from 0 to 10000;
		// Advertisement.Show calls the callback at once.
		Press("Watch_Video");
		Assert.Equal(10000, Coins());
		Advertisement.result = ShowResult.Skipped;
		Press("Watch_Video");
		Advertisement.result = ShowResult.Failed;
		Press("Watch_Video");
		Advertisement.result = ShowResult.Finished;
		Advertisement.ready = false;
		// Skipped, Failed and an unready ad are each expected to add nothing.
		Press("Watch_Video");
		Assert.Equal(10000, Coins());
	}

	[Theory]
	[InlineData("cash", "cancel", "watchvideos")]
	[InlineData("More", "cancelMoreDlg", "moreDlg")]
	[InlineData("setting", "setting_cancel", "sound")]
	[InlineData("info", "Continue11", "infopage")]
	public void ButtonsOpenAndCloseTheirPanel(string open, string close, string panel)
	{
		Menu();
		Assert.Contains(panel + " on", Press(open));
		Assert.Contains(panel + " off", Press(close));
	}

	[Theory]
	[InlineData("moreLink", "dev?id=")]
	[InlineData("gamelinkone", "details?id=com.example.gameone")]
	[InlineData("gamelinktwo", "details?id=com.example.gametwo")]
	public void LinksOpenTheirStoreAddress(string button, string address)
	{
		Menu();
		// Application.OpenURL writes "OpenURL " followed by the address, so each button is matched
		// by its full store address.
		Assert.Contains("OpenURL https://play.google.com/store/apps/" + address, Press(button));
	}
}
