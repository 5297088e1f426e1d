// Stand-in for the Unity engine's runtime services (UnityEngine): time, application, input, saved preferences, log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
		public static float timeSinceLevelLoad;
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static int loadedLevel;

		/// <summary>The scene is replaced at the start of the next frame.</summary>
		public static void LoadLevel(int index)
		{
			PlayerLoop.pendingLevel = index;
		}

		public static void OpenURL(string url)
		{
			// Only prints the address, unlike Unity, which opens it in the device's browser.
			Console.WriteLine("OpenURL " + url);
		}

		public static void Quit()
		{
			Console.WriteLine("Quit");
			PlayerLoop.quit = true;
		}
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key)
		{
			return held.Contains(key);
		}
	}

	/// <summary>Kept in a file in the working folder, as a device keeps them between launches.</summary>
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, string> prefs;

		internal static Dictionary<string, string> All
		{
			get
			{
				if (prefs == null)
					prefs = File.Exists(FileName) ? File.ReadAllLines(FileName).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
				return prefs;
			}
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			string value;
			return All.TryGetValue(key, out value) ? int.Parse(value) : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			string value;
			return All.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			SetString(key, value.ToString());
		}

		public static void SetString(string key, string value)
		{
			All[key] = value;
			// Every change is written to the file at once, unlike Unity, which keeps changes in
			// memory until PlayerPrefs.Save or quitting.
			Save();
		}

		public static void DeleteAll()
		{
			All.Clear();
			Save();
		}

		static void Save()
		{
			File.WriteAllLines(FileName, All.Select(p => p.Key + "\t" + p.Value));
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public static class WWW
	{
		/// <summary>Escapes as a form does: spaces become '+'.</summary>
		public static string EscapeURL(string s)
		{
			return WebUtility.UrlEncode(s);
		}
	}
}
