/*
 * Drives the loading screen and level scenes through Engine and checks script fields, saved coins
 * and which objects are on; the GameTest constructor resets the shared statics before each case.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	[Fact]
	public void LoadingBarFillsByFramesThenAsksForTheMenu()
	{
		// Build runs only Start, unlike Engine.Load, so the test counts frames itself; the loop
		// ends when Frame sees the loading screen's request and builds scene 1.
		Loading loading = Build<Loading>(0);
		int frames = 0;
		while (Engine.sceneIndex == 0)
		{
			Engine.Frame();
			frames++;
		}
		Assert.Equal(124, frames);
		Assert.True(loading.loading.value >= 99);
		Assert.Equal(1, Engine.sceneIndex);
	}

	[Theory]
	[InlineData(0, true)]
	[InlineData(9, false)]
	public void LoadingShowsTheLargeNativeAdUnlessAdsAreRemoved(int isAdsRemove, bool ad)
	{
		PlayerPrefs.SetInt("IsAdsRemove", isAdsRemove);
		Assert.Equal(ad, Shown(() => Engine.Build(0)).Contains("Ad: large native"));
	}

	[Theory]
	[InlineData(50f, 25000)]
	[InlineData(49.9f, 15000)]
	public void RewardScreenAddsCoinsByHitPoints(float hitpoints, int reward)
	{
		scr.hitpoints = hitpoints;
		PlayerPrefs.SetInt("coins", 1000);
		Engine.Build(2);
		// Build sends only Start, so OnEnable is sent as a pressed line before the coins are read.
		Press("OnEnable");
		Assert.Equal(1000 + reward, PlayerPrefs.GetInt("coins"));
	}

	[Theory]
	[InlineData("Cube", true)]
	[InlineData("Player", false)]
	public void OnlyACubeEnteringTheTriggerOpensTheGate(string tag, bool opens)
	{
		GameObject gate = Build<OpenDoor>(3).gate;
		Press("enter " + tag);
		Assert.Equal(opens, gate.GetComponent<Animation>().enabled);
		Assert.Equal(opens, gate.GetComponent<Animator>().enabled);
	}

	[Fact]
	public void SelectGunsShowsFlaggedGunsAndLeavesTheOthers()
	{
		PPlayer player = Build<PPlayer>(2);
		GameObject[] guns = { player.gun0, player.gun1, player.gun2, player.gun3, player.gun4, player.gun5 };
		foreach (GameObject gun in guns)
		{
			gun.SetActive(false);
		}
		// These gun flags are statics that the GameTest constructor does not reset, so all six are
		// set here.
		PPlayer.guns0 = PPlayer.guns2 = PPlayer.guns4 = false;
		PPlayer.guns1 = PPlayer.guns3 = PPlayer.guns5 = true;
		Press("SelectGuns");
		Assert.Equal(new[] { false, true, false, true, false, true }, guns.Select(gun => gun.activeSelf));
	}
}
