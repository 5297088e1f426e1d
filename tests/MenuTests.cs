/*
 * Drives the main menu, scene 0, through messages to MainObject and key or pause commands. The
 * checks cover saved PlayerPrefs, which panels show or block others, the scene each choice loads,
 * and the lines printed for links, ads, store and analytics. Each launch reads and updates the
 * saved prefs, so a test that launches twice sees the first launch's values.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void FirstLaunchSavesItsValues_LaterLaunchesKeepSavedOnes()
	{
		// A first launch saves isFirstTime, the remove-ads flag as false, trackcounter 1 and
		// rating_dialog 1; the remove-ads read defaults to true, so only a saved false passes.
		Launch();
		Assert.True(PlayerPrefsX.GetBool("isFirstTime"));
		Assert.False(PlayerPrefsX.GetBool("cowcattle_unlock_remove_ads", true));
		Assert.Equal(1, PlayerPrefs.GetInt("trackcounter"));
		Assert.Equal(1, PlayerPrefs.GetInt("rating_dialog"));

		// A later launch keeps a changed trackcounter and raises rating_dialog by one, from 1 to
		// 2.
		PlayerPrefs.SetInt("trackcounter", 4);
		Launch();
		Assert.Equal(4, PlayerPrefs.GetInt("trackcounter"));
		Assert.Equal(2, PlayerPrefs.GetInt("rating_dialog"));
	}

	[Fact]
	public void MenuOpensWithPanelsHidden_ShowsAdsAndLogsTheScreen()
	{
		string printed = Launch();
		foreach (string panel in new[] { "HelpScreen", "ModeSelect", "ExitDialog", "RateUsDialog", "RestoreBtn" })
			Assert.False(Active(panel), panel);
		Assert.Contains("ads: banner shown\nads: interstitial 0\nanalytics: screen MainMenu Screen", printed);
	}

	[Fact]
	public void EveryThirdVisitShowsRateUs_WhichBlocksTheMenuUntilClosed()
	{
		// rating_dialog 2 becomes 3 on this launch, a visit that shows the dialog; Launch(1) marks
		// the first launch done.
		PlayerPrefs.SetInt("rating_dialog", 2);
		Launch(1);
		Assert.True(Active("RateUsDialog"));
		// While the dialog shows, Race and Help open nothing.
		Play("send MainObject RaceBtnUp", "send MainObject HelpBtnUp");
		Assert.False(Active("ModeSelect"));
		Assert.False(Active("HelpScreen"));

		Play("send MainObject hideRateUs", "send MainObject RaceBtnUp");
		Assert.False(Active("RateUsDialog"));
		Assert.True(Active("ModeSelect"));
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	public void RaceOpensModes_AModeIsStoredAndLoadsTrackSelection(int mode)
	{
		Launch();
		Play("send MainObject RaceBtnUp");
		// Race slides the mode panel to this position; the chosen mode lands in selectedMode and
		// scene 2 loads.
		Assert.Equal("(-0.23, -0.19, -11.04)", Obj("ModeSelect").transform.localPosition.ToString());
		Play("send MainObject SelectModeUp " + mode);
		Assert.Equal(mode, Game.selectedMode);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void HideModeScreenMovesThePanelAwayAndFreesTheMenu()
	{
		Launch();
		// With help open, HideModeScreen still lets Race open the mode panel; a second
		// HideModeScreen moves it to x -8.
		Play("send MainObject HelpBtnUp", "send MainObject HideModeScreen", "send MainObject RaceBtnUp");
		Assert.True(Active("ModeSelect"));
		Play("send MainObject HideModeScreen");
		Assert.Equal(-8, Obj("ModeSelect").transform.localPosition.x);
	}

	[Fact]
	public void HelpOpensAndCloses_UpdateScreenSlidesAway()
	{
		Launch();
		Play("send MainObject HelpBtnUp");
		Assert.True(Active("HelpScreen"));
		Play("send MainObject HideHelpScreen", "send MainObject HideUpdateScreen");
		Assert.False(Active("HelpScreen"));
		Assert.Equal(-8, Obj("NewUpdate").transform.localPosition.x);
	}

	[Fact]
	public void AndroidBackOpensExitDialog_NoClosesIt_YesQuits()
	{
		Launch();
		// Escape opens the exit dialog, which blocks Race; No closes it, and Yes prints Quit and
		// sets the loop's quit flag.
		Play("key Escape");
		Assert.True(Active("ExitDialog"));
		Play("send MainObject RaceBtnUp");
		Assert.False(Active("ModeSelect"));
		Play("send MainObject NoButtonUp");
		Assert.False(Active("ExitDialog"));
		Assert.Contains("Quit", Play("send MainObject YesButtonUp"));
		Assert.True(PlayerLoop.quit);
	}

	[Fact]
	public void RateUsFromTheMenuWithAnyValue_FromTheDialogOnlyWithOne()
	{
		Launch();
		// From the menu any value opens the rating link and saves a RatingDate.
		Assert.Contains("OpenURL https://example.com/rate-us", Play("send MainObject RateUsBtn 0"));
		Assert.NotEqual("", PlayerPrefs.GetString("RatingDate"));

		// On the third visit the dialog is up: value 0 leaves it open with no link, and value 1
		// opens the link and closes it.
		PlayerPrefs.SetInt("rating_dialog", 2);
		Launch();
		Assert.DoesNotContain("OpenURL", Play("send MainObject RateUsBtn 0"));
		Assert.True(Active("RateUsDialog"));
		Assert.Contains("OpenURL https://example.com/rate-us", Play("send MainObject RateUsBtn 1"));
		Assert.False(Active("RateUsDialog"));
	}

	[Fact]
	public void FeedbackMailIsEscaped_MoreFunOpensItsAddress()
	{
		Launch();
		// The subject is percent-escaped, spaces as %20, the colon as %3A and bars as %7C, and the
		// body is empty.
		Assert.Contains("OpenURL mailto:support@example.com?subject=Feedback%3A%20Transporter%20Truck%20Cow%20Cattle%20%7C%201.0.5%20%7C%20Android&body=\n", Play("send MainObject SendEmail"));
		Assert.Contains("OpenURL https://example.com/more-fun", Play("send MainObject MoreFun"));
	}

	[Fact]
	public void UnpaidPurchaseChangesNothing_RemoveAdsHidesThemFromLaterScreens()
	{
		Launch();
		// An unpaid purchase and an empty restore each print their outcome and leave the flag
		// unset.
		Assert.Contains("store: purchase of remove_ads not paid", Play("send MainObject RemoveAdsUp"));
		Assert.False(PlayerPrefsX.GetBool("cowcattle_unlock_remove_ads"));
		Assert.Contains("store: restore found nothing bought", Play("send MainObject RestoreBtnUp"));

		// The remove_ads message hides the banner and saves the flag; track selection and the
		// Escape back to scene 0 then show no ads.
		Assert.Contains("ads: banner hidden", Play("send MainObject remove_ads"));
		Assert.True(PlayerPrefsX.GetBool("cowcattle_unlock_remove_ads"));
		string later = Play("send MainObject RaceBtnUp", "send MainObject SelectModeUp 1", "key Escape", "wait 0.02");
		Assert.Equal(0, Application.loadedLevel);
		Assert.DoesNotContain("ads: banner shown", later);
		Assert.DoesNotContain("ads: interstitial", later);
	}

	[Fact]
	public void GoingToTheBackgroundLogsTheExit()
	{
		Launch();
		// The pause command sends the app to the background, which logs the exit event.
		Assert.Contains("analytics: event ExitGame / MainMenuScene / Game is Exit", Play("pause"));
	}
}
