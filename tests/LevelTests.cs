/*
 * Plays the race scene, index 3, level by level. StartLevel walks from the menu to a track. The
 * tests then send messages to named objects, set the truck's position or speed, fire trigger
 * enters and exits, and advance simulated time with waits. Assertions read the shared GameManager
 * instance, object activity and transforms, audio state, Time.timeScale, AudioListener.pause,
 * PlayerPrefs and the lines printed for ads. Waits add up within a test, so each timing counts on
 * from the 0.2 seconds StartLevel already waits.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	/// <summary>
	/// The nine tutorial hint objects, spelled as the scene names them; all of them appear only on
	/// level 1.
	/// </summary>
	static readonly string[] hints = { "ToturialAcc", "ToturialBrake", "ToturialSpeedo", "ToturialSteering", "ToturialMap", "ToturialSetting", "ToturialFuel", "ToturialTransmision", "ToturialDryport" };

	/// <summary>
	/// Looked up on every read, so it reaches the Controlls of the current launch, not one from an
	/// earlier level.
	/// </summary>
	static Controlls Controls { get { return Obj("Controller").GetComponent<Controlls>(); } }

	/// <summary>
	/// Local x tells a panel's place in these tests: -8 where it is moved away and 0 where it is
	/// shown, as the DialogBox checks before and after a win or pause show.
	/// </summary>
	static float X(string name)
	{
		return Obj(name).transform.localPosition.x;
	}

	/// <summary>
	/// Level 1 in mode 2 and level 7 in mode 1 cover both modes and a later level.
	/// </summary>
	[Theory]
	[InlineData(1, 2)]
	[InlineData(7, 1)]
	public void TheLevelStartsForItsNumberAndMode(int level, int mode)
	{
		StartLevel(level, mode);
		Assert.Equal(3, Application.loadedLevel);
		for (int i = 1; i <= 10; i++)
		{
			// Only the chosen level's dummy truck shows, its loading set only in mode 2, and no
			// level starts parked.
			Assert.Equal(i == level, Active("DummyTruck" + i));
			Assert.Equal(i == level && mode == 2, Active("LevelLoading" + i));
			Assert.False(Active("Parking" + i));
		}
		Assert.DoesNotContain(Enumerable.Range(1, 32), i => Active("LoadedAnimal" + i));
		// Life and vanMove fall with the level as float quotients: level 1 gives 230 and 2, level
		// 7 about 32.86 and 0.286, compared exactly.
		Assert.Equal(230f / level, Game.life);
		Assert.Equal(2f / level, Game.vanMove);
		// After StartLevel's 0.2 second wait, mode 1 reads 120 and mode 2 reads 119.
		Assert.Equal(mode == 1 ? 120 : 119, Game.timerTime);
		Assert.Equal(-8, X("DashBoard"));
		Assert.Equal(-8, X("DialogBox"));
		Assert.True(Game.startTimer && !Game.pauseStatus);
	}

	[Fact]
	public void TutorialHintsAppearOneByOneFromTwoSeconds_OnLevelOneOnly()
	{
		// None shows at 0.2 s, only the first at 2.1 s, and all nine at 3.7 s.
		StartLevel(1, 1);
		Assert.DoesNotContain(hints, Active);
		Play("wait 1.9");
		Assert.True(Active("ToturialAcc"));
		Assert.False(Active("ToturialBrake"));
		Play("wait 1.6");
		Assert.All(hints, h => Assert.True(Active(h)));

		StartLevel(2, 1);
		Play("wait 4");
		Assert.DoesNotContain(hints, Active);
	}

	[Fact]
	public void HudShowsFuelTimeBarSpeedArrowAndSpinner()
	{
		// Mode 2 starts the count at 119, so a second later it reads 118, which the text and the
		// bar width both follow.
		StartLevel(2, 2);
		// At 4.1 along x the speed text must read 13, the arrow 45 degrees of yaw to three
		// decimals, and the spinner more than 100 degrees about z.
		Play("speed TruckPlayer1 4.1 0 0", "wait 1");
		Assert.Equal(118, Game.timerTime);
		Assert.Equal("118", Obj("Timetext").GetComponent<tk2dTextMesh>().text);
		Assert.Equal(118, Obj("UpperBar").GetComponent<tk2dSlicedSprite>().dimensions.x);
		Assert.Equal("13", Obj("SpeedText").GetComponent<tk2dTextMesh>().text);
		Assert.Equal(45, Obj("Arrow").transform.rotation.eulerAngles.y, 3);
		Assert.True(Obj("Spinner").transform.rotation.eulerAngles.z > 100);
	}

	[Fact]
	public void FuelRunsDown_ReserveSoundUnderThirty_EmptyEndsTheGameAndSlowsTheTruck()
	{
		// From 119, 88 more seconds leave the count just above 30 with the reserve sound silent;
		// two more bring it under 30 and start the sound.
		StartLevel(1, 2);
		Play("wait 88");
		Assert.False(Obj("FuelSound").audio.isPlaying);
		Play("wait 2");
		Assert.True(Game.timerTime < 30 && Obj("FuelSound").audio.isPlaying);

		// Thirty more seconds empty the tank; a speed of 10 set after that reads back as 9 while
		// the game is over and time is stopped.
		string printed = Play("wait 30", "speed TruckPlayer1 10 0 0");
		Assert.True(Game.FuelEmpty && Game.gameoverStatus && Game.pauseStatus);
		Assert.True(Active("GameOverText") && Active("AdPanel2") && Obj("GameOverSound").audio.isPlaying);
		Assert.False(Obj("FuelSound").audio.isPlaying || Active("WinText") || Active("NextButton"));
		Assert.Contains("ads: interstitial 1", printed);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(9, Obj("TruckPlayer1").rigidbody.velocity.x, 3);

		// Free fuel asks for interstitial 0, where game over asked for 1, and refills the count to
		// 120; the second speed of 10 then stays 10.
		Assert.Contains("ads: interstitial 0", Play("send Controller buyFuelFree"));
		Assert.Equal(120, Game.timerTime);
		Assert.True(Time.timeScale == 1 && !Game.FuelEmpty && !Game.pauseStatus);
		Play("speed TruckPlayer1 10 0 0");
		Assert.Equal(10, Obj("TruckPlayer1").rigidbody.velocity.x);

		// Skipping the purchase ends the game with overG set and the speed meter shown again.
		Play("send Controller SkipBuyFuel");
		Assert.True(Game.overG && Game.gameoverStatus && Active("SpeedMeter"));
	}

	[Fact]
	public void BothWheelsInTheDryPortStopTheTruck_TheLevelsAnimalsWalk()
	{
		// At (100, 0, 106) the truck is not yet in the dry port; at (100, 0, 100) it is, so the
		// animal camera takes over with audio paused and the driving HUD hidden.
		StartLevel(2, 2);
		Play("move TruckPlayer1 100 0 106");
		Assert.False(Active("AnimalCamera"));

		Play("speed TruckPlayer1 10 0 0", "move TruckPlayer1 100 0 100");
		Assert.True(Active("AnimalCamera") && AudioListener.pause);
		Assert.False(Active("MainCamera") || Active("SpeedMeter") || Active("Paddle"));
		// Compared through ToString, which prints at most two decimals.
		Assert.Equal("(150.4, 6.33, 554.4)", Obj("AnimalCamera").transform.position.ToString());
		Assert.True(Obj("TruckPlayer1").rigidbody.velocity.x < 10);
		// Each of level 2's walking animals plays its own clip name, case included; the bull stays
		// still with its splineMove off.
		Assert.Equal(new[] { "Walk", "Horse_Walk", "walk" }, new[] { "Camel_msh_Level2", "Horse", "GOAT" }.Select(a => Obj(a).animation.clip));
		Assert.True(((MonoBehaviour)Obj("GOAT").GetComponent("splineMove")).enabled);
		Assert.False(Obj("Bull").GetComponent<SWS.splineMove>().enabled || Obj("Bull").animation.isPlaying);

		// Counted from the dry port entry: the timer still runs at 0.9 s, stops with activeLevels
		// cleared by 1.1 s, and activeLevels returns by 1.9 s with the fuel count unchanged in
		// between.
		Play("wait 0.9");
		Assert.True(Game.startTimer);
		Play("wait 0.2");
		int fuel = Game.timerTime;
		Assert.False(Game.startTimer || Game.activeLevels);
		Play("wait 0.8");
		Assert.True(Game.activeLevels);
		Assert.Equal(fuel, Game.timerTime);
	}

	[Fact]
	public void TheLevelsAnimalsAreCountedByNameOnce_AtTheTotalTheTruckGoesOn()
	{
		StartLevel(1, 2);
		// GOAT and Bull count once each; Bull's exit and second entry add nothing, and Camel_msh
		// is not counted here, so the count is 2.
		Play("move TruckPlayer1 100 0 100", "wait 2", "enter LoadTrigger GOAT", "enter LoadTrigger Bull", "exit LoadTrigger Bull", "enter LoadTrigger Bull", "enter LoadTrigger Camel_msh");
		Assert.Equal(2, CountAnimalScript.countAnimals);
		Assert.False(Obj("Bull").animation.isPlaying);
		Assert.True(Active("AnimalCamera"));

		// A third animal completes level 1's load: the driving view and audio return, and the
		// truck shows parked with loaded animals 1 and 3 but not 4.
		Play("enter LoadTrigger Bull2_Level1");
		Assert.True(Active("MainCamera") && Active("SpeedMeter") && Active("Paddle") && Game.startTimer && !AudioListener.pause);
		Assert.False(Active("AnimalCamera"));
		Assert.True(Active("Parking1") && Active("LoadedAnimal1") && Active("LoadedAnimal3"));
		Assert.False(Active("LoadedAnimal4") || Active("DummyTruck1") || Active("LevelLoading1Animals"));
	}

	[Fact]
	public void LevelsSevenToTenCountTheirTag()
	{
		// On level 7 the dry port entry starts GOAT1_Level7's walk and its own trigger entry stops
		// it.
		StartLevel(7, 2);
		Play("move TruckPlayer1 100 0 100", "wait 2");
		Assert.True(Obj("GOAT1_Level7").animation.isPlaying);
		Play("enter LoadTrigger GOAT1_Level7");
		Assert.False(Obj("GOAT1_Level7").animation.isPlaying);

		// Level 8 counts without driving into the dry port first: five entries, one of them named
		// for level 7, leave the dummy truck shown, and Cow3_Level8 as the sixth completes the
		// load.
		StartLevel(8, 2);
		Play("enter LoadTrigger GOAT1_Level7", "enter LoadTrigger GOAT1_Level8", "enter LoadTrigger Horse_Level8", "enter LoadTrigger Cow1_Level8", "enter LoadTrigger Cow2_Level8");
		Assert.True(Active("DummyTruck8"));
		Play("enter LoadTrigger Cow3_Level8");
		Assert.False(Active("DummyTruck8"));
		Assert.True(Active("LoadedAnimal18") && Active("LoadedAnimal22") && Active("Parking8"));
	}

	[Fact]
	public void WinningTalliesProgress_ShowsTheWinDialog_UnlocksTheNextTrack()
	{
		StartLevel(2, 1);
		// WinPoint ignores the Bull and reacts only to the truck.
		string printed = Play("enter WinPoint Bull", "enter WinPoint TruckPlayer1");
		// beforelife keeps the fuel count at the win, 117 here.
		Assert.Equal(117, Game.beforelife);
		Assert.Equal(0, Game.beforevan);
		Assert.True(Active("WinText") && Active("NextButton") && Obj("WinSound").audio.isPlaying);
		Assert.False(Active("GameOverText") || Active("MapCamera"));
		// Winning moves the dialog to x 0, advances currentLevel from 2 to 3, saves trackcounter
		// 3, stops time and asks for interstitial 2.
		Assert.Equal(0, X("DialogBox"));
		Assert.Equal(3, Game.currentLevel);
		Assert.Equal(3, PlayerPrefs.GetInt("trackcounter"));
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("ads: interstitial 2", printed);
	}

	[Fact]
	public void AfterLevelTenThereIsNoNext_AndTheCounterStaysAtTen()
	{
		// Level 10 is the last: its win shows no next button and trackcounter stays at 10.
		StartLevel(10, 2);
		Play("enter WinPoint TruckPlayer1", "wait 0.1");
		Assert.True(Active("WinText"));
		Assert.False(Active("NextButton"));
		Assert.Equal(10, PlayerPrefs.GetInt("trackcounter"));
	}

	[Fact]
	public void NextShowsTheLoadingScreenWithAGrowingBar_ThenTheNextLevel()
	{
		StartLevel(1, 1);
		// Next moves the restart and menu buttons to x 7 and -7, hides the dialog and shows the
		// loading screen with level 2's preview.
		Play("enter WinPoint TruckPlayer1", "send Controller NextBtn");
		Assert.Equal(7, X("RestartBtn"));
		Assert.Equal(-7, X("MainMenuBtn"));
		Assert.Equal(-8, X("DialogBox"));
		Assert.True(Active("LoadingNextLevel") && Active("LevelPre2"));
		float width = Obj("LoadingUppers").GetComponent<tk2dSlicedSprite>().dimensions.x;
		Play("wait 1");
		Assert.True(Obj("LoadingUppers").GetComponent<tk2dSlicedSprite>().dimensions.x > width);

		// Five seconds after Next, level 2 runs with life 230 / 2 = 115.
		Play("wait 4");
		Assert.False(Active("LoadingNextLevel"));
		Assert.True(Active("DummyTruck2"));
		Assert.Equal(115, Game.life);
	}

	[Fact]
	public void ReplayReloadsTheLevel_AfterAWinTheOneWon_MainMenuGoesToTruckSelection()
	{
		StartLevel(3, 1);
		Play("send Controller pauseButton", "send Controller replayBtn");
		Assert.Equal(3, Game.currentLevel);
		// A win advances currentLevel, here to 4, as the win test shows for 2 to 3; replay still
		// restores level 3, time and winG.
		Play("enter WinPoint TruckPlayer1", "send Controller replayBtn");
		Assert.Equal(3, Game.currentLevel);
		Assert.True(Active("DummyTruck3") && Time.timeScale == 1 && !Game.winG);
		// Main menu from a level opens scene 1, the truck selection, not scene 0.
		Play("send Controller mainMenuBtn");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void PauseStopsTimeAudioAndInputs_ResumeUndoesIt()
	{
		StartLevel(1, 2);
		// AccelDown while paused leaves the accelerator off, and a second of waiting leaves the
		// fuel count unchanged.
		Play("send Controller pauseButton", "send Controller AccelDown");
		Assert.True(Game.pauseStatus && AudioListener.pause && Time.timeScale == 0 && Active("AdPanel1"));
		Assert.False(Controls.isAccelEnabled || Active("NextButton"));
		Assert.Equal(0, X("DialogBox"));
		int fuel = Game.timerTime;
		Play("wait 1");
		Assert.Equal(fuel, Game.timerTime);

		// Resume clears each paused state, shows the map camera and moves the dialog away, so
		// AccelDown takes effect again.
		Play("send Controller resumeBtn", "send Controller AccelDown");
		Assert.True(Controls.isAccelEnabled && Time.timeScale == 1 && Active("MapCamera"));
		Assert.False(Game.pauseStatus || AudioListener.pause || Active("AdPanel1"));
		Assert.Equal(-8, X("DialogBox"));
	}

	[Fact]
	public void DrivingInputsSetTheirFlagsAndHideHints_SwitchuserFlipsTheSteering()
	{
		StartLevel(1, 1);
		Play("wait 4", "send Controller AccelDown");
		Assert.DoesNotContain(hints, Active);
		Assert.True(Controls.isAccelEnabled && Controls.isDriveEnabled);
		Play("send Controller DriveBack");
		Assert.False(Controls.isDriveEnabled);
		// ReverseDown clears drive and brake while the accelerator stays on, and ReverseUp then
		// clears the accelerator too.
		Play("send Controller AccelUp", "send Controller BreakDown");
		Assert.True(Controls.isBreakEnabled && !Controls.isAccelEnabled);
		Play("send Controller BreakUp", "send Controller AccelDown", "send Controller ReverseDown");
		Assert.True(Controls.isAccelEnabled && !Controls.isDriveEnabled && !Controls.isBreakEnabled);
		Play("send Controller ReverseUp", "send Controller left", "send Controller right");
		// Left and right can be held at once; each up clears its own.
		Assert.True(Game.left && Game.right && !Controls.isAccelEnabled);
		Play("send Controller leftup", "send Controller rightup");
		Assert.False(Game.left || Game.right);

		// After two presses the WheelRotate steering is off and Manual shows; a third press swaps
		// them back.
		Play("send Controller Switchuser", "send Controller Switchuser");
		Assert.False(Obj("TruckPlayer1").GetComponent<WheelRotate>().enabled);
		Assert.True(Active("Manual"));
		Play("send Controller Switchuser");
		Assert.True(Obj("TruckPlayer1").GetComponent<WheelRotate>().enabled);
		Assert.False(Active("Manual"));
	}

	[Fact]
	public void SettingsHelpMapPinBackPlateNoticesAndEnvironment()
	{
		StartLevel(1, 1);
		Play("send Controller settingDialog");
		Assert.True(Active("SettingDialog"));
		Play("send Controller settingDialog");
		Assert.False(Active("SettingDialog"));
		// The help screen pauses while it sits at (0, 0, 6) and moves away to x -8 when hidden.
		Play("send Controller showHelpScreen");
		Assert.True(Game.pauseStatus && Obj("HelpScreen").transform.localPosition.ToString() == "(0, 0, 6)");
		Play("send Controller hideHelpScreen");
		Assert.True(!Game.pauseStatus && X("HelpScreen") == -8);

		Play("send Controller levelMapIndicator", "send Controller BackPlateRotate");
		Assert.Equal("(15, 1, 15)", Obj("Pin").transform.localScale.ToString());
		Assert.Equal(2, Obj("BackPlate").transform.localScale.z);
		// Compared through the stub's text of Euler angles, so the rotation reads in degrees.
		Assert.Equal("(159, -3.1, 0)", Obj("BackPlateTruck").transform.rotation.ToString());

		// loadCars 1 hides Luguage, plays the box sound and pauses under the Loaded notice; three
		// seconds later the pause ends and the notice moves away.
		Play("send Controller loadCars 1");
		Assert.False(Active("Luguage"));
		Assert.True(Obj("BoxSound").audio.isPlaying && Game.pauseStatus && Obj("Loaded").transform.localPosition.ToString() == "(0, 0, 6)");
		Play("wait 3");
		Assert.True(!Game.pauseStatus && X("Loaded") == -8);

		// resetFinalDialog shows all four result items at once, NextButton included.
		Play("send Controller pauseButton", "send Controller resumeBtn", "send Controller resetFinalDialog");
		Assert.True(Active("WinText") && Active("GameOverText") && Active("PauseText") && Active("NextButton"));
		Play("send Controller stopEnvironment");
		Assert.True(Time.timeScale == 0 && AudioListener.pause);
		Play("send Controller resumeEnvironment");
		Assert.True(Time.timeScale == 1 && !AudioListener.pause);
	}

	[Fact]
	public void TheMusicZoneFadesTheMusicInAndOut()
	{
		StartLevel(1, 1);
		AudioSource music = Obj("Music").audio;
		// The fade-in takes about a second: at 0.5 s the volume is between 0.3 and 0.7, at 1.1 s
		// full; after leaving, the music is silent and stopped 1.1 s later.
		Play("enter MusicZone TruckPlayer1", "wait 0.5");
		Assert.True(music.isPlaying && music.volume > 0.3f && music.volume < 0.7f);
		Play("wait 0.6");
		Assert.Equal(1, music.volume);
		Play("exit MusicZone TruckPlayer1", "wait 1.1");
		Assert.Equal(0, music.volume);
		Assert.False(music.isPlaying);

		// Back in while the music still fades out: the later fade wins.
		Play("enter MusicZone TruckPlayer1", "wait 1.2", "exit MusicZone TruckPlayer1", "wait 0.5", "enter MusicZone TruckPlayer1", "wait 1.2");
		// Enter, full at 1.2 s, exit, 0.5 s of fading out, enter again: 1.2 s later the music
		// plays at full volume.
		Assert.True(music.isPlaying && music.volume == 1);
		Play("exit MusicZone TruckPlayer1", "wait 1.2");
		Assert.True(!music.isPlaying && music.volume == 0);
	}

	[Fact]
	public void AdPanelsAndResultDialogsShowAdsUnlessRemoved_RateUsAndWaypointLog()
	{
		StartLevel(1, 1);
		// Pausing asks for interstitial 0, then resuming shows the banner, in that order.
		Assert.Contains("ads: interstitial 0\nads: banner shown", Play("send Controller pauseButton", "send Controller resumeBtn"));
		Assert.Contains("OpenURL https://example.com/rate-us", Play("send LoadingScreen RateUsBtn"));
		// animationMove is a static set by the test; within one 0.02 s step the waypoint script
		// prints its log line.
		AccessSWS_Script.animationMove = true;
		Assert.Contains("SWS....", Play("wait 0.02"));

		// With the remove-ads pref saved, the same pause and resume print no ad line at all.
		PlayerPrefsX.SetBool("cowcattle_unlock_remove_ads", true);
		Assert.DoesNotContain("ads: ", Play("send Controller pauseButton", "send Controller resumeBtn"));
	}
}
