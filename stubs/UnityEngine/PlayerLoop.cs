// Stand-in for Unity's player loop (not Unity API): scene loading, frames, messages by name and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		public const float FrameTime = 0.02f;

		/// <summary>The host's builder for each scene index.</summary>
		public static Action[] scenes;
		public static bool quit;
		internal static int pendingLevel = -1;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static bool building;
		static double clock;
		static int frame;
		static string lastError;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double until;
			public int frame;
		}

		/// <summary>A new launch: engine state as at start-up, then the first frame of the given scene.</summary>
		public static void Launch(int level)
		{
			quit = false;
			Time.timeScale = 1;
			AudioListener.pause = false;
			Input.held.Clear();
			Application.LoadLevel(level);
			Frame();
		}

		public static void Frame()
		{
			frame++;
			if (pendingLevel >= 0)
				Load();
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.timeSinceLevelLoad += Time.deltaTime;
			clock += Time.deltaTime;
			foreach (MonoBehaviour b in Live())
			{
				if (!b.started)
				{
					b.started = true;
					Send(b, "Start");
				}
			}
			foreach (MonoBehaviour b in Live())
			{
				if (b.started)
					Send(b, "Update");
			}
			foreach (Routine r in routines.ToArray())
			{
				if (r.frame < frame && r.until <= clock + 1e-5)
					Step(r);
			}
			Input.held.Clear();
		}

		static void Load()
		{
			Application.loadedLevel = pendingLevel;
			pendingLevel = -1;
			objects.Clear();
			routines.Clear();
			Time.timeSinceLevelLoad = 0;
			building = true;
			scenes[Application.loadedLevel]();
			building = false;
			foreach (GameObject o in objects.ToArray())
				Wake(o);
		}

		/// <summary>Enabled scripts of active objects, in the order they were made.</summary>
		public static List<MonoBehaviour> Live()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(b => b.enabled).ToList();
		}

		internal static void Wake(GameObject o)
		{
			foreach (MonoBehaviour b in o.GetComponents<MonoBehaviour>())
				Wake(b);
		}

		/// <summary>Awake the first time the script is live, then OnEnable.</summary>
		internal static void Wake(MonoBehaviour b)
		{
			if (building || !b.gameObject.activeInHierarchy)
				return;
			if (!b.awoken)
			{
				b.awoken = true;
				Send(b, "Awake");
			}
			if (b.enabled)
				Send(b, "OnEnable");
		}

		/// <summary>
		/// Calls a message by name, public or not, as Unity does; a message with an argument also reaches a method
		/// without one. An IEnumerator result runs as a coroutine. Returns whether the script has the method.
		/// </summary>
		public static bool Send(MonoBehaviour b, string message, params object[] args)
		{
			MethodInfo m = Method(b.GetType(), message, args.Length);
			if (m == null && args.Length > 0)
			{
				m = Method(b.GetType(), message, 0);
				args = new object[0];
			}
			if (m == null)
				return false;
			try
			{
				IEnumerator routine = m.Invoke(b, args) as IEnumerator;
				if (routine != null)
					StartCoroutine(b, routine);
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException, b, message);
			}
			return true;
		}

		static MethodInfo Method(Type type, string name, int count)
		{
			string key = type.FullName + "." + name + "/" + count;
			MethodInfo found;
			if (methods.TryGetValue(key, out found))
				return found;
			for (Type t = type; t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == count);
			return methods[key] = found;
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Step(r);
		}

		/// <summary>Runs a coroutine up to its next yield; a WaitForSeconds counts in scaled time.</summary>
		static void Step(Routine r)
		{
			r.frame = frame;
			bool more;
			try
			{
				more = r.body.MoveNext();
			}
			catch (Exception e)
			{
				Report(e, r.owner, "coroutine");
				more = false;
			}
			WaitForSeconds wait = more ? r.body.Current as WaitForSeconds : null;
			r.until = clock + (wait == null ? 0 : wait.seconds);
			if (!more)
				routines.Remove(r);
		}

		/// <summary>Prints a script's exception as Unity's console does, once for a run of the same error.</summary>
		static void Report(Exception e, MonoBehaviour b, string message)
		{
			string error = e.GetType().Name + ": " + e.Message + " (" + b.GetType().Name + "." + message + " on " + b.gameObject.name + ")";
			if (error != lastError)
				Console.WriteLine(error);
			lastError = error;
		}
	}
}
