// Stand-in for the iTween plug-in: each tween puts its target in place at once.
using System.Collections;
using UnityEngine;

public class iTween
{
	public enum EaseType { linear, easeOutBounce }

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Vector3 position = (Vector3)args["position"];
		if (args["islocal"] is bool && (bool)args["islocal"])
			target.transform.localPosition = position;
		else
			target.transform.position = position;
	}

	/// <summary>Angles left out keep their value. Local and world rotation are one here: parents don't rotate.</summary>
	public static void RotateTo(GameObject target, Hashtable args)
	{
		Vector3 angles = target.transform.rotation.eulerAngles;
		target.transform.rotation = Quaternion.Euler(Angle(args, "x", angles.x), Angle(args, "y", angles.y), Angle(args, "z", angles.z));
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		target.transform.localScale = (Vector3)args["scale"];
	}

	static float Angle(Hashtable args, string axis, float current)
	{
		return args.ContainsKey(axis) ? (float)args[axis] : current;
	}
}
