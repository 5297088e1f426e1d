// Stand-in for the ConsoliAds ad and analytics SDK: prints each call; its addresses and e-mail are settings.
using System;

public class ConsoliAds
{
	public static readonly ConsoliAds Instance = new ConsoliAds();
	public string rateUsURL = "";
	public string moreFunURL = "";
	public string supportEmail = "";

	public void ShowInterstitial(int sceneIndex)
	{
		Console.WriteLine("ads: interstitial " + sceneIndex);
	}

	public void ShowBanner(int sceneIndex)
	{
		Console.WriteLine("ads: banner shown");
	}

	public void HideBanner()
	{
		Console.WriteLine("ads: banner hidden");
	}

	public void LogEvent(string category, string action, string label, int value = 0)
	{
		Console.WriteLine("analytics: event " + category + " / " + action + " / " + label);
	}

	public void LogScreen(string screenName)
	{
		Console.WriteLine("analytics: screen " + screenName);
	}

	public string RateUsURL()
	{
		return rateUsURL;
	}

	public string MoreFunURL()
	{
		return moreFunURL;
	}
}
