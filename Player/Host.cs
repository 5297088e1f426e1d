// The host (Unity's part, not the game's): starts the game in scene 0 and plays it from typed commands, one a line.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// Launches once, then runs each input line as a command until input ends or PlayerLoop.quit is
	/// set, by the quit command or by a script calling Application.Quit. The quit check comes
	/// first, so no line is read after quitting.
	/// </summary>
	public static void Main()
	{
		Launch();
		string line;
		while (!PlayerLoop.quit && (line = Console.ReadLine()) != null)
			Command(line);
	}

	/// <summary>Starts the game as the device does: Android, the ad SDK's inspector settings, scene 0.</summary>
	public static void Launch()
	{
		// These are set before PlayerLoop.Launch because that call already builds scene 0 and runs
		// its first frame, so any Awake or Start that reads the platform or these ad settings sees
		// them.
		Application.platform = RuntimePlatform.Android;
		ConsoliAds.Instance.rateUsURL = "https://example.com/rate-us";
		ConsoliAds.Instance.moreFunURL = "https://example.com/more-fun";
		ConsoliAds.Instance.supportEmail = "support@example.com";
		// This must come before PlayerLoop.Launch, whose frame builds the scene by calling
		// scenes[0] and would throw if this array were still unset.
		PlayerLoop.scenes = Scenes.All;
		PlayerLoop.Launch(0);
	}

	/// <summary>Runs one command; each but wait is followed by one frame. A wrong command is reported.</summary>
	public static void Command(string line)
	{
		// Text after '#' is dropped and runs of spaces collapse, so "move Truck 1 2 3  # go" gives
		// five words. A blank or comment-only line returns without running a frame.
		string[] w = line.Split('#')[0].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		try
		{
			switch (w[0])
			{
				case "send":
					// Words after the third become int arguments, so "send A B 1 2" sends B(1, 2)
					// to every script on A. A word that is not an int throws, and the command is
					// reported rather than run.
					object[] args = w.Skip(3).Select(a => (object)int.Parse(a)).ToArray();
					bool found = false;
					foreach (MonoBehaviour b in Scripts(w[1]))
						found |= PlayerLoop.Send(b, w[2], args);
					if (!found)
						Console.WriteLine("no " + w[2] + " on " + w[1]);
					break;
				case "key":
					// Frame clears held keys at its end, so the key counts as held only during the
					// one frame this command runs.
					Input.held.Add((KeyCode)Enum.Parse(typeof(KeyCode), w[1]));
					break;
				case "enter":
				case "exit":
					// The second word names the object that receives the trigger message and the
					// third the one whose collider is passed. An object without a Collider passes
					// null.
					Collider other = Object(w[2]).collider;
					foreach (MonoBehaviour b in Scripts(w[1]))
						PlayerLoop.Send(b, w[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", other);
					break;
				case "move":
					// Sets the world position from the three words after the name. Fewer than
					// three numbers throw, and the command is reported.
					Object(w[1]).transform.position = Vector(w);
					break;
				case "speed":
					Object(w[1]).rigidbody.velocity = Vector(w);
					break;
				case "wait":
					// The seconds become frames of FrameTime, rounded: "wait 1" runs 1 / 0.02 = 50
					// frames and "wait 0.005" runs none. The count ignores timeScale, so game time
					// moves by seconds × timeScale. The loop stops early once quit is set.
					for (int i = (int)Math.Round(float.Parse(w[1], CultureInfo.InvariantCulture) / PlayerLoop.FrameTime); i > 0 && !PlayerLoop.quit; i--)
						PlayerLoop.Frame();
					return;
				case "pause":
				case "resume":
					// Every enabled script of an active object gets OnApplicationPause, with true
					// for pause and false for resume.
					foreach (MonoBehaviour b in PlayerLoop.Live())
						PlayerLoop.Send(b, "OnApplicationPause", w[0] == "pause");
					break;
				case "show":
					Show(Object(w[1]));
					break;
				case "state":
					State();
					break;
				case "quit":
					// Returns before the frame, and Main's loop stops on the flag.
					PlayerLoop.quit = true;
					return;
				default:
					Console.WriteLine("unknown command: " + w[0]);
					return;
			}
		}
		catch (Exception e)
		{
			// Catches parse errors, missing objects and missing words, while exceptions thrown
			// inside a script's message are reported by PlayerLoop.Send instead. No frame runs
			// after a failed command.
			Console.WriteLine("bad command: " + line.Trim() + " (" + e.Message + ")");
			return;
		}
		// Only commands that break out of the switch reach this line. Wait, quit, unknown and
		// failed commands and blank lines return before it.
		PlayerLoop.Frame();
	}

	/// <summary>An object by name, active ones first.</summary>
	public static GameObject Object(string name)
	{
		// Find sees only objects active in the hierarchy. The fallback takes the first object of
		// that name in creation order, inactive or not, and no match throws, which Command
		// reports.
		GameObject o = GameObject.Find(name) ?? PlayerLoop.objects.FirstOrDefault(x => x.name == name);
		if (o == null)
			throw new ArgumentException("no object " + name);
		return o;
	}

	static MonoBehaviour[] Scripts(string name)
	{
		return Object(name).GetComponents<MonoBehaviour>();
	}

	static Vector3 Vector(string[] w)
	{
		// Words 2 to 4 are parsed with the invariant culture, so "1.5" means one and a half
		// whatever the machine's locale.
		return new Vector3(float.Parse(w[2], CultureInfo.InvariantCulture), float.Parse(w[3], CultureInfo.InvariantCulture), float.Parse(w[4], CultureInfo.InvariantCulture));
	}

	static void Show(GameObject o)
	{
		string text = o.name + ": active " + o.activeSelf + ", position " + o.transform.position + ", scale " + o.transform.localScale + ", rotation " + o.transform.rotation;
		if (o.GetComponent<tk2dTextMesh>() != null)
			text += ", text \"" + o.GetComponent<tk2dTextMesh>().text + "\"";
		if (o.GetComponent<tk2dSlicedSprite>() != null)
			text += ", dimensions " + o.GetComponent<tk2dSlicedSprite>().dimensions;
		if (o.animation != null)
			text += ", animation " + (o.animation.clip ?? "none") + (o.animation.isPlaying ? " playing" : " stopped");
		if (o.audio != null)
			text += ", audio " + (o.audio.isPlaying ? "playing" : "stopped") + " volume " + o.audio.volume.ToString("0.##", CultureInfo.InvariantCulture);
		// Disabled scripts are left out of the list.
		Console.WriteLine(text + ", scripts: " + string.Join(" ", o.GetComponents<MonoBehaviour>().Where(b => b.enabled).Select(Flags)));
	}

	/// <summary>A script's name and its public bool fields with their values.</summary>
	static string Flags(MonoBehaviour b)
	{
		// DeclaredOnly lists only the bool fields declared by the script's own class, so inherited
		// ones such as Behaviour.enabled never show.
		FieldInfo[] bools = b.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Where(f => f.FieldType == typeof(bool)).ToArray();
		return string.Join(" ", new[] { b.GetType().Name }.Concat(bools.Select(f => f.Name + " " + f.GetValue(b))));
	}

	static void State()
	{
		// Reads the public instance fields of the shared GameManager by reflection, so fields
		// added to that class appear here with no change to this method.
		Console.WriteLine("GameManager: " + string.Join(", ", typeof(GameManager).GetFields().Where(f => !f.IsStatic).Select(f => f.Name + " " + f.GetValue(GameManager.Instance))));
		Console.WriteLine("timeScale " + Time.timeScale + ", AudioListener.pause " + AudioListener.pause + ", loadedLevel " + Application.loadedLevel);
		Console.WriteLine("PlayerPrefs: " + string.Join(", ", PlayerPrefs.All.Select(p => p.Key + " " + p.Value)));
	}
}
