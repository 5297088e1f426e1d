using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test is a new device and a new launch of the game, played through the host's commands.</summary>
public abstract class GameTest
{
	readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		PlayerPrefs.DeleteAll();
		typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Console.SetOut(output);
	}

	protected static GameManager Game { get { return GameManager.Instance; } }

	protected static GameObject Obj(string name)
	{
		return Host.Object(name);
	}

	protected static bool Active(string name)
	{
		return Obj(name).activeSelf;
	}

	/// <summary>Launches with the progress a player has saved: the first launch done and tracks unlocked.</summary>
	protected string Launch(int trackcounter = 0)
	{
		if (trackcounter > 0)
		{
			PlayerPrefsX.SetBool("isFirstTime", true);
			PlayerPrefs.SetInt("trackcounter", trackcounter);
		}
		return Play(Host.Launch);
	}

	/// <summary>Plays the commands and returns what they printed; no script may throw.</summary>
	protected string Play(params string[] commands)
	{
		return Play(() => Array.ForEach(commands, Host.Command));
	}

	string Play(Action play)
	{
		int from = output.GetStringBuilder().Length;
		play();
		string printed = output.ToString().Substring(from);
		Assert.DoesNotContain("Exception", printed);
		return printed;
	}

	/// <summary>From the menu to the level, as a player goes: Race, mode, track.</summary>
	protected string StartLevel(int level, int mode)
	{
		Launch(level);
		return Play("send MainObject RaceBtnUp", "send MainObject SelectModeUp " + mode, "send Selection SelectTrack " + level, "wait 0.2");
	}
}
