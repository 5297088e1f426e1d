using UnityEngine;

/// <summary>
/// State shared by every scene. It is a plain object, not a component, so it lives across scene loads.
/// </summary>
public class GameManager
{
	static GameManager instance;

	public static GameManager Instance
	{
		get
		{
			if (instance == null)
				instance = new GameManager();
			return instance;
		}
	}

	// Choices made in the menus.
	public int selectedMode;
	public int currentLevel;
	public int truckColor;
	public int truckSpeed;
	public int selectedRoller;
	public string RateUsUrl;

	// Level state.
	public int timerTime;
	public int controlls;
	public int numBoxes;
	public int currentCamera;
	public int sulphateCounter;
	public float life;
	public float vanMove;
	public float beforelife;
	public float beforevan;
	public bool pauseStatus;
	public bool gameoverStatus;
	public bool countingStatus;
	public bool startTimer;
	public bool steeringStatus;
	public bool FuelEmpty;
	public bool pauseG;
	public bool winG;
	public bool overG;
	public bool helpEnable;
	public bool isThiefCaught;
	public bool activeLevels;
	public bool isGameActive;
	public bool setProgress;
	public bool nextlevel;
	public bool left;
	public bool right;

	/// <summary>
	/// Zooms obj in to the scale (x, y, z) over time seconds and back out, again and again.
	/// </summary>
	public void ZoomInOutModifier(GameObject obj, float time, float x, float y, float z)
	{
		iTween.ScaleTo(obj, iTween.Hash("scale", new Vector3(x, y, z), "time", time, "looptype", "pingPong", "easeType", iTween.EaseType.linear));
	}
}
