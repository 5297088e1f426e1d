/*
 * Covers the truck carousel in scene 1 and the track list in scene 2. Navigation messages to
 * TruckSelection change the shown truck, its stat rows, its buttons and GameManager.truckSpeed,
 * while Selection picks a track or goes back. ToTruckSelection reaches scene 1 by choosing mode 2
 * and going back from track selection.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SelectionTests : GameTest
{
	string ToTruckSelection()
	{
		Launch();
		return Play("send MainObject RaceBtnUp", "send MainObject SelectModeUp 2", "send Selection BackButton");
	}

	[Fact]
	public void CarouselMovesTrucksRowsButtonsAndSpeed_BackStepShowsBothButtons()
	{
		ToTruckSelection();
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(Active("ForwardBtn"));
		Assert.False(Active("BackwardBtn"));
		Assert.True(Active("Speed1") && Active("Control1") && Active("Endurance1"));

		// There are three trucks with speeds 30, 35 and 40. Forward hides on the last truck and
		// Backward on the first; the shown image sits at x -0.21 and a hidden one at -8.
		Play("send TruckSelection Right_Navigate");
		Assert.Equal(35, Game.truckSpeed);
		Play("send TruckSelection Right_Navigate");
		Assert.Equal(40, Game.truckSpeed);
		Assert.False(Active("ForwardBtn"));
		Assert.Equal(-0.21f, Obj("TruckImage3").transform.localPosition.x);

		Play("send TruckSelection Left_Navigate");
		Assert.Equal(35, Game.truckSpeed);
		Assert.Equal(-0.21f, Obj("TruckImage2").transform.localPosition.x);
		Assert.Equal(-8, Obj("TruckImage3").transform.localPosition.x);
		Assert.True(Active("Speed2") && Active("Control2") && Active("Endurance2"));
		Assert.False(Active("Speed3") || Active("Control3") || Active("Endurance3"));
		Assert.True(Active("ForwardBtn"));
		Assert.True(Active("BackwardBtn"));

		Play("send TruckSelection Left_Navigate");
		Assert.Equal(30, Game.truckSpeed);
		Assert.False(Active("BackwardBtn"));
	}

	[Fact]
	public void ForwardSelectStoresTheTruckAndGoesOn_BackGoesToTheMenu()
	{
		ToTruckSelection();
		Play("send TruckSelection Right_Navigate", "send TruckSelection forwardselect");
		// truckColor counts from 0, so one step right stores 1; Back then goes to scene 1 and
		// BackBtn to scene 0.
		Assert.Equal(1, Game.truckColor);
		Assert.Equal(2, Application.loadedLevel);

		Play("send Selection BackButton", "send TruckSelection BackBtn");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void TrackSelectionOpensWithLoadingHidden_LocksAboveTheCounter_Ads()
	{
		// With trackcounter 3, tracks 1 to 3 have no child and tracks 4 to 10 each carry one child
		// sprite with id 1.
		Launch(3);
		string printed = Play("send MainObject RaceBtnUp", "send MainObject SelectModeUp 1");
		Assert.False(Active("LoadingBar") || Active("BackLoading"));
		Assert.All(Enumerable.Range(1, 10), i => Assert.False(Active("LevelPre" + i)));
		Assert.Equal(0, Obj("LoadingUppers").GetComponent<tk2dSlicedSprite>().dimensions.x);
		Assert.Contains("ads: banner shown\nads: interstitial 1\nanalytics: screen TrackSelect", printed);
		for (int i = 1; i <= 10; i++)
		{
			Transform track = Obj("Track" + i).transform;
			Assert.Equal(i > 3 ? 1 : 0, track.childCount);
			if (i > 3)
				Assert.Equal(1, track.GetChild(0).GetComponent<tk2dSprite>().spriteId);
		}
	}

	[Fact]
	public void AnUnlockedPickShowsLoadingAndLoadsTheLevelAfterATenth_OthersAreIgnored()
	{
		Launch(2);
		Play("send MainObject RaceBtnUp", "send MainObject SelectModeUp 1");
		// Track 3 is above counter 2, so the pick only hides the banner.
		Assert.Contains("ads: banner hidden", Play("send Selection SelectTrack 3"));
		Assert.False(Active("LoadingBar") || Active("LevelPre3"));

		// Once track 2 is picked, the later pick and Back are ignored; currentLevel is set within
		// 0.04 s and scene 3 loads by 0.06 s.
		Play("send Selection SelectTrack 2", "send Selection SelectTrack 1", "send Selection BackButton");
		Assert.True(Active("LoadingBar") && Active("BackLoading") && Active("LevelPre2"));
		Assert.False(Active("LevelPre1"));
		Assert.Equal(2, Application.loadedLevel);
		Play("wait 0.04");
		Assert.Equal(2, Game.currentLevel);
		Play("wait 0.02");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void BackGoesToTruckSelection_AndroidBackToTheMenu()
	{
		Launch();
		// Escape leaves for scene 0 after a short wait; BackButton goes to scene 1 at once.
		Play("send MainObject RaceBtnUp", "send MainObject SelectModeUp 1", "key Escape", "wait 0.02");
		Assert.Equal(0, Application.loadedLevel);
		Play("send MainObject RaceBtnUp", "send MainObject SelectModeUp 1", "send Selection BackButton");
		Assert.Equal(1, Application.loadedLevel);
	}
}
