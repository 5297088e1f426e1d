/*
 * Acts as a win trigger: when the object named TruckPlayer1 enters, it sets the static youWin flag
 * and turns on GameManager progress.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Temp : MonoBehaviour
{

	[NonSerialized]
	public static bool youWin;
	[NonSerialized]
	public static int carCount;
	[NonSerialized]
	public static int tempp;
	[NonSerialized]
	public static int carActiveCount;


	public virtual void Start()
	{
		// Static counters outlive scene loads, so each Temp resets them when it starts.
		Temp.carCount = 0;
		Temp.carActiveCount = 1;
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		// Matches the exact object name, so only that truck counts.
		if(other.gameObject.name == "TruckPlayer1")
		{
			GameManager.Instance.setProgress = true; 
			Debug.Log("Enter in the Win Collider**************************************");
			youWin = true;
		}
	}

	public virtual void Main()
	{
	}

	static Temp()
	{
	}
}
