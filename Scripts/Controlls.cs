/*
 * Runs one level of a Unity truck game and keeps most of its state in the shared
 * GameManager.Instance singleton. Start finds scene objects by name, hides the tutorial hints and
 * the animals, sets per-level values, and leaves the timer flags running. Each frame, Update polls
 * flags set elsewhere (Temp.youWin, CountAnimalScript.truckActive), runs the mode-2 fuel
 * countdown, and in mode 2 checks whether both wheels sit inside the dry port. Arriving there
 * stops the truck, moves a second camera to a per-level spot and sets that level's animals
 * walking; a later truckActive flag brings back the driving camera and HUD. Win, game over and
 * pause all end in showDialog, and the order of pauseStatus, startTimer and Time.timeScale changes
 * across these methods decides whether play is frozen.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class Controlls : MonoBehaviour
{
	private int val= 0;
	/// <summary>
	/// These tutorial hint objects are looked up by name in Start while still active, because
	/// GameObject.Find skips inactive objects, and are then hidden. toturialActive shows them again
	/// on level 1, and accelerate, reverse or settings presses hide them.
	/// </summary>
	private GameObject accel;
	private GameObject brake;
	private GameObject speedoMetter;
	private GameObject steering;
	private GameObject map;
	private GameObject setting;
	private GameObject levelFuel;
	private GameObject transmission;
	private GameObject dryport;
	private GameObject paddle;
	private GameObject speedText;

	public bool isAccelEnabled = false;
	public bool isBreakEnabled = false;
	public bool isDriveEnabled = false;

	/// <summary>
	/// Found in Start before being hidden, since it could not be found by name once inactive;
	/// settingDialog toggles it.
	/// </summary>
	private GameObject setDialog;
	private int randomPatch;
	/// <summary>
	/// 1 means the settings dialog is closed and 2 that it is open; Start sets 1 and settingDialog
	/// flips between the two.
	/// </summary>
	private int showSettings;

	public GameObject dashBoard;
	private GameObject dialogBox;
	private GameObject gameOverText;
	private GameObject winText;
	private GameObject pauseText;
	private GameObject nextLevelBtn;
	private GameObject resumeBtnObj;
	private GameObject gameStop;

	private GameObject frontWheel;
	private GameObject rearWheel;
	private GameObject helpDialog1;
	private GameObject helpScreen;

	private GameObject level;

	private GameObject Car1onTrailer;
	private GameObject Car2onTrailer;

	private GameObject timerObject;

	private GameObject ManualControls;

	/// <summary>
	/// While true, Update damps the truck's velocity every frame. It is set at the dry port and at
	/// fuel-out, and cleared by spotOk and buyFuelFree.
	/// </summary>
	private bool speedZero = false;
	private float initialTime;
	private float saveInitialTime;
	/// <summary>
	/// Countdown for mode 2 that starts at 120 and drops by a fixed 0.02 per frame, not per second.
	/// Its truncated value is copied into GameManager.Instance.timerTime.
	/// </summary>
	private float lapTime;
	private float seconds;
	private float fraction;
	/// <summary>
	/// Set the first time timerTime drops below 30, so the fuel warning sound is started only once.
	/// </summary>
	private bool isFuelReserve;
	
	/// <summary>
	/// Holds "gameover", "win" or "pause". showDialog picks its layout from it, and replayBtn reads
	/// "win" to undo the level increment.
	/// </summary>
	private string gameStatus;

	private GameObject mainCamera;
	private GameObject PlayerObj;
	private GameObject IceBlock;
	private GameObject IceBlockOnVeh;

	private int isFirstTime = 0;
	
	private GameObject rollerOne;
	private GameObject Forward;
	private GameObject Reverse;

	private float levelDivisor;

	
	
	private GameObject animationObj;
	/// <summary>
	/// Latches true the first time both wheels are inside the dry port. The arrival sequence in
	/// activeLevel therefore runs once per scene load, even though Update starts that coroutine
	/// every frame.
	/// </summary>
	private bool checkDryPort = false;


	public GameObject mapCamera;

	public GameObject[] playerCarsObjArray;
	public GameObject[] playerDemoCarsObjArray;
	public GameObject playerTruckObj;
	public GameObject[] backPlatesEnable;
	public GameObject[] playerParentArry;
	public GameObject[] carParkingArry;
	public GameObject[] loadNextLevelArry;
	public GameObject backPlate;
	/// <summary>
	/// Static fields keep their values when a scene is reloaded, which is why Start resets
	/// executeOneTime and startAnimation.
	/// </summary>
	public static bool executeOneTime=false;
	private bool moving = false;
	public GameObject[] animalsAnimation;
	
	public static bool startAnimation = false;
	
	public GameObject truckToHide;
	public GameObject wheelerToHide;

	/// <summary>
	/// Index 0 is the driving camera. Index 1 is the animal camera: it is off in Start, turned on
	/// at the dry port, and placed by AnimalCamera_Position.
	/// </summary>
	public GameObject[] camerasObj;
	/// <summary>
	/// All of these are hidden on start, and TruckActive_ActiveAnimalMethod shows a per-level
	/// subset. Level 10 reaches index 31.
	/// </summary>
	public GameObject[] hideAnimalObj_Start;
	/// <summary>
	/// One entry per level; the loop reads indices 0 to 9, so at least 10 are needed and only the
	/// current level's entry is shown.
	/// </summary>
	public GameObject[] enableDummyTruck;

	/// <summary>
	/// Index 0 is shown by pauseGame and hidden by resumeBtn, index 1 on game over and index 2 on
	/// win, so at least three entries are needed.
	/// </summary>
	public GameObject[] adArr;

	public int mytemp=5;

	public virtual void DisableGameObject(GameObject ObjToDisable)
	{
		ObjToDisable.SetActive(false);
	}
	
	public virtual void EnableGameObject( GameObject ObjToEnable)
	{
		ObjToEnable.SetActive(true);
	}
	
	/// <summary>
	/// Hides every parking object; CarParking_AccordingToLevels later shows only the current
	/// level's.
	/// </summary>
	public virtual void Car_Parking_Off_On_Start()
	{
		foreach(GameObject x in carParkingArry){x.SetActive(false);}
	}
	
	/// <summary>
	/// Shows only carParkingArry[currentLevel - 1], so level 3 shows index 2. The fixed range 0 to
	/// 9 needs at least 10 entries, and a level outside 1 to 10 hides them all.
	/// </summary>
	public virtual void CarParking_AccordingToLevels()
	{
		for(int i =0;i<=9;i++)
		{
		if(GameManager.Instance.currentLevel-1==i)carParkingArry[i].SetActive(true);
		else carParkingArry[i].SetActive(false);
		}
	}

	/// <summary>
	/// Activates the entry at index currentLevel - 1 and deactivates the rest, so level 4 shows
	/// index 3. A level of 0 or above the array length leaves every entry off.
	/// </summary>
	public virtual void LevelLoading_Method()
	{
		for(int i=0;i<=loadNextLevelArry.Length-1;i++)
		{
			if(GameManager.Instance.currentLevel == i+1)
			{
				loadNextLevelArry[i].SetActive(true);
			}
			else
			{
			loadNextLevelArry[i].SetActive(false);
			}
		}
	}


	/// <summary>
	/// Puts the four GameManager timer flags into the same running state that Start ends in:
	/// counting on, not paused, not game over, timer started.
	/// </summary>
	public virtual void EnableChecks_ToControls_TheCars()
	{
		GameManager.Instance.countingStatus=true;
		GameManager.Instance.pauseStatus=false;				//For Running timer
		GameManager.Instance.gameoverStatus=false;
		GameManager.Instance.startTimer=true;
	}

	/// <summary>
	/// Turns off each animal's splineMove component before Start runs, so the animals stay still
	/// until ActiveAnimal_WayPointSCript turns it back on at the dry port.
	/// </summary>
	public virtual void Awake()
	
	{
		
		for(int i=0;i<animalsAnimation.Length;i++)
		{(animalsAnimation[i].GetComponent("splineMove") as MonoBehaviour).enabled=false;}
	
	}



	
	/// <summary>
	/// The per-level subset of these objects is shown again in TruckActive_ActiveAnimalMethod once
	/// truckActive is set.
	/// </summary>
	public virtual void HideAnimals_OnStart_Method()
	{
		for(int i=0;i<hideAnimalObj_Start.Length;i++)
		{
			DisableGameObject(hideAnimalObj_Start[i]);
		}
		
	}
	
	public virtual void Start ()
	{ 

		 
		// This must run before the hint and dialog lookups below. Those lookups rely on their
		// objects being active when found, and each is hidden only after its reference is kept.
		HideAnimals_OnStart_Method();	// 1st Method to Invoke 
		Car_Parking_Off_On_Start();
		Debug.Log("Current Level is........."+GameManager.Instance.currentLevel);
		Enable_Truck_Dumy_According_to_Level();
		moving = false;
		GameManager.Instance.steeringStatus=true;
		// The animal camera stays off until activeLevel turns it on at the dry port.
		camerasObj[1].SetActive(false);
		startAnimation = false;
		TruckColor();

		checkDryPort=false;
		executeOneTime=false;
		accel = GameObject.Find("ToturialAcc");
		brake = GameObject.Find("ToturialBrake");
		speedoMetter = GameObject.Find("ToturialSpeedo");
		steering = GameObject.Find("ToturialSteering");
		map = GameObject.Find("ToturialMap");
		setting = GameObject.Find("ToturialSetting");
		levelFuel = GameObject.Find("ToturialFuel");
		transmission = GameObject.Find("ToturialTransmision");
		dryport = GameObject.Find("ToturialDryport");
		
		accel.SetActive(false);
		brake.SetActive(false);
		speedoMetter.SetActive(false);
		steering.SetActive(false);
		map.SetActive(false);
		setting.SetActive(false);
		levelFuel.SetActive(false);
		transmission.SetActive(false);
		dryport.SetActive(false);

		
		// The coroutine acts only on level 1; on other levels the hints stay hidden until
		// something else shows them.
		StartCoroutine(toturialActive());
		
		speedZero = false;
		GameManager.Instance.FuelEmpty = false;
		GameManager.Instance.pauseG = false;
		GameManager.Instance.winG = false;
		GameManager.Instance.overG = false;
		
		paddle = GameObject.Find("Paddle");
		speedText = GameObject.Find("SpeedMeter");
		rollerOne = GameObject.Find("MC fbx1");


		
		if (GameManager.Instance.selectedRoller == 1)
		{

		}

		if (GameManager.Instance.currentLevel == 1)
		{
			levelDivisor = 1.0f;
		}
		else if (GameManager.Instance.currentLevel == 2)
		{
			levelDivisor = 2.0f;
		}
		else if (GameManager.Instance.currentLevel == 3)
		{
			levelDivisor = 3.0f;
		}
		else if (GameManager.Instance.currentLevel == 4)
		{
			levelDivisor = 4.0f;
		}
		else if (GameManager.Instance.currentLevel == 5)
		{
			levelDivisor = 5.0f;
		}
		else if (GameManager.Instance.currentLevel == 6)
		{
			levelDivisor = 6.0f;
		}
		else if (GameManager.Instance.currentLevel == 7)
		{
			levelDivisor = 7.0f;
		}
		else if (GameManager.Instance.currentLevel == 8)
		{
			levelDivisor = 8.0f;
		}
		else if (GameManager.Instance.currentLevel == 9)
		{
			levelDivisor = 9.0f;
		}
		else if (GameManager.Instance.currentLevel == 10)
		{
			levelDivisor = 10.0f;
		}

		// levelDivisor equals currentLevel for levels 1 to 10. Level 1 gives life 230 and vanMove 2;
		// level 10 gives life 23 and vanMove 0.2. For any other level, levelDivisor keeps its default of
		// 0, and the float division gives Infinity.
		GameManager.Instance.life = 230 / levelDivisor;
		GameManager.Instance.vanMove = 2 / levelDivisor;

		
		setDialog= GameObject.Find("SettingDialog");
		setDialog.SetActive(false);
		showSettings = 1;
		
		// PlayerPrefs.GetInt returns 0 for a missing key, so this branch runs only when FirstTime
		// was never stored. It writes 2 as the marker along with an initial Rollerone value of
		// 230.
		isFirstTime = PlayerPrefs.GetInt("FirstTime");
		if (isFirstTime == 0)
		{
			PlayerPrefs.SetInt("FirstTime",2);
			PlayerPrefs.SetInt("Rollerone",230);
		}

		GameManager.Instance.activeLevels = false;

		animationObj = GameObject.Find("AnimationWheeler");
		GameManager.Instance.sulphateCounter = 0;
		// Time.timeScale is global and survives scene loads. Pause, win and fuel-out can leave it
		// at 0, so a reload or replay starts frozen without this reset.
		Time.timeScale = 1.0f;
		isAccelEnabled = false;
		isBreakEnabled = false;
		isDriveEnabled = true;
		AudioListener.pause = false;
		GameManager.Instance.currentCamera = 0;
		GameManager.Instance.numBoxes = 0;
		// Each of these names must belong to an object that is active when the scene loads,
		// because GameObject.Find returns only active objects.
		dashBoard = GameObject.Find("DashBoard");
		dialogBox = GameObject.Find("DialogBox");
		gameOverText = GameObject.Find("GameOverText");
		resumeBtnObj = GameObject.Find("ResumeBtn");
		winText = GameObject.Find("WinText");
		pauseText = GameObject.Find("PauseText");
		frontWheel = GameObject.Find("WheelFL");
		ManualControls = GameObject.Find("Manual");
		rearWheel = GameObject.Find("WheelRR");
		helpDialog1 = GameObject.Find("HelpDialog1");
		nextLevelBtn = GameObject.Find("NextButton");
		helpScreen = GameObject.Find("HelpScreen");
		timerObject = GameObject.Find("TimerTxt");
		mainCamera = GameObject.Find("Camera");
		PlayerObj = GameObject.Find("TruckPlayer1");

		// The manual controls panel starts hidden; Switchuser shows or hides it.
		ManualControls.SetActive(false);
		
		// Both values start at 120, but only mode 2 counts lapTime down in Update. In other modes
		// timerTime stays at 120 and fuel-out cannot trigger from the countdown.
		lapTime = 120;
		GameManager.Instance.timerTime = 120;
		isFuelReserve = false;
		
		// An x of -8 keeps the dashboard and dialog off screen. showDialog slides the dialog to x
		// 0, and resumeBtn and NextBtn move it back to -8.
		dashBoard.transform.localPosition = new Vector3(-8.0f , 0 , 6.0f);
		dialogBox.transform.localPosition = new Vector3(-8.0f , 0 , 6.0f);

		// The timer starts out paused here; the branch and the assignments below decide its final
		// state.
		GameManager.Instance.countingStatus = false;
		GameManager.Instance.pauseStatus = true;
		GameManager.Instance.gameoverStatus = false;
		GameManager.Instance.startTimer = false;
		GameManager.Instance.isThiefCaught = false;

		// With help enabled, this branch leaves the timer alone. Without help, it records the load
		// time and sets the timer flags to running.
		if (GameManager.Instance.helpEnable)
		{
		}
		else
		{
			
			initialTime = Time.timeSinceLevelLoad; 		//Checking at what time loaded
			saveInitialTime = Time.timeSinceLevelLoad;	//Checking at what time loaded

			GameManager.Instance.countingStatus = true;
			GameManager.Instance.pauseStatus = false;
			GameManager.Instance.gameoverStatus = false;
			GameManager.Instance.startTimer=true;
			NotificationEnabler();
		}

		// These run whichever branch was taken, so after Start the timer flags are always in the
		// running state and initialTime holds the load time.
		GameManager.Instance.countingStatus = true;
		GameManager.Instance.pauseStatus = false;				//For Running timer
		GameManager.Instance.gameoverStatus = false;
		GameManager.Instance.startTimer = true;
		initialTime = Time.timeSinceLevelLoad; 		//Checking at what time loaded

		// LevelLoading_Method shows the current level's entry; in mode 1 the loop below hides
		// every entry again.
		LevelLoading_Method();
		
		if(GameManager.Instance.selectedMode==1)
	{
	for(int i=0;i<=loadNextLevelArry.Length-1;i++)
	{

		loadNextLevelArry[i].SetActive(false);

	}
	}


	}

	/// <summary>
	/// On level 1 the hints appear one by one: the first at 2 s, then one every 0.2 s, the ninth at
	/// 3.6 s. The waits use scaled time, so they stall while timeScale is 0.
	/// </summary>
	public virtual IEnumerator toturialActive()
	{
		if (GameManager.Instance.currentLevel == 1)
		{
		
			yield return new WaitForSeconds(2);
			accel.SetActive(true);
			yield return new WaitForSeconds(0.2f);
			brake.SetActive(true);
			yield return new WaitForSeconds(0.2f);
			speedoMetter.SetActive(true);
			yield return new WaitForSeconds(0.2f);
			steering.SetActive(true);
			yield return new WaitForSeconds(0.2f);
			map.SetActive(true);
			yield return new WaitForSeconds(0.2f);
			setting.SetActive(true);
			yield return new WaitForSeconds(0.2f);
			levelFuel.SetActive(true);
			yield return new WaitForSeconds(0.2f);
			transmission.SetActive(true);
			yield return new WaitForSeconds(0.2f);
			dryport.SetActive(true);
		}
	}
	/// <summary>
	/// Empty. Start and hideHelpScreen call it, so anything placed here runs at those two points.
	/// </summary>
	public virtual void NotificationEnabler()
	{

	}

	/// <summary>
	/// Update calls this every frame. Clearing Temp.youWin after gameWin makes the win fire once
	/// per time the flag is set, and only levels 1 to 10 are handled.
	/// </summary>
	public virtual void NextLevel()
	{
		if (Temp.youWin)
		{
			if (GameManager.Instance.currentLevel == 1 && Temp.youWin == true)
			{
				gameWin();
				Temp.youWin = false;
			}
			else if (GameManager.Instance.currentLevel == 2 && Temp.youWin == true)	
			{
				gameWin();
				// Levels 2 to 7 also reset Temp.carCount; levels 1, 8, 9 and 10 leave it as it is.
				Temp.carCount = 0;
				Temp.youWin = false;
			}
			else if (GameManager.Instance.currentLevel == 3 && Temp.youWin == true)	
			{
				gameWin();
				Temp.carCount = 0;
				Temp.youWin = false;
			}
			else if (GameManager.Instance.currentLevel == 4 && Temp.youWin == true)
			{
				gameWin();
				Temp.carCount = 0;
				Temp.youWin = false;
			}
			else if (GameManager.Instance.currentLevel == 5 && Temp.youWin == true)
			{
				gameWin();
				Temp.carCount = 0;
				Temp.youWin = false;
			}
			else if (GameManager.Instance.currentLevel == 6 && Temp.youWin == true)
			{
				gameWin();
				Temp.carCount = 0;
				Temp.youWin = false;
			}
			else if (GameManager.Instance.currentLevel == 7 && Temp.youWin == true)
			{
				gameWin();
				Temp.carCount = 0;
				Temp.youWin = false;
			}
			else if (GameManager.Instance.currentLevel == 8 && Temp.youWin == true)
			{
				gameWin();
				Temp.youWin = false;
			}
			else if (GameManager.Instance.currentLevel == 9 && Temp.youWin == true)
			{
				gameWin();
				Temp.youWin = false;
			}
			else if (GameManager.Instance.currentLevel == 10 && Temp.youWin == true)
			{
				gameWin();
				Temp.youWin = false;
			}
		}
	}

	/// <summary>
	/// Update polls this every frame, and the body runs only after CountAnimalScript.truckActive
	/// has been set. It undoes the dry-port state from activeLevel and shows the current level's
	/// animals.
	/// </summary>
	public virtual void TruckActive_ActiveAnimalMethod()
	{
		if(CountAnimalScript.truckActive== true)
		{
			// The flag is cleared first, so the rest runs once each time the flag is set instead
			// of on every frame.
			CountAnimalScript.truckActive=false;
			GameManager.Instance.steeringStatus=true;
			Debug.Log("Current level TruckActive_ActiveAnimalMethod 1"+GameManager.Instance.currentLevel);

			
			// Hides the first child of the current level's entry; currentLevel - 1 must be a valid
			// index into loadNextLevelArry.
			loadNextLevelArry[GameManager.Instance.currentLevel-1].transform.GetChild(0).gameObject.SetActive(false);

			// Switches back from the animal camera to the driving camera. spotOk then restores the
			// HUD, the timer, the audio and normal truck speed that activeLevel turned off.
			DisableGameObject(camerasObj[1]);
			EnableGameObject(camerasObj[0]);

			spotOk();
			CarParking_AccordingToLevels();
			if(GameManager.Instance.currentLevel ==1)
			{
				EnableGameObject(hideAnimalObj_Start[0]);
				EnableGameObject(hideAnimalObj_Start[1]);
				EnableGameObject(hideAnimalObj_Start[2]);
				// On level 1 the third object is shown, but its animation is stopped.
				hideAnimalObj_Start[2].animation.Stop();
				CountAnimalScript.truckActive=false;
			}
			else if(GameManager.Instance.currentLevel ==2)
			{
				EnableGameObject(hideAnimalObj_Start[0]);
				EnableGameObject(hideAnimalObj_Start[3]);
				EnableGameObject(hideAnimalObj_Start[4]);
				CountAnimalScript.truckActive=false;
			}
			else if(GameManager.Instance.currentLevel ==3)
			{
				EnableGameObject(hideAnimalObj_Start[5]);
				EnableGameObject(hideAnimalObj_Start[6]);
				EnableGameObject(hideAnimalObj_Start[7]);
				CountAnimalScript.truckActive=false;
			}
			else if(GameManager.Instance.currentLevel ==4)
			{
				EnableGameObject(hideAnimalObj_Start[1]);
				EnableGameObject(hideAnimalObj_Start[3]);
				EnableGameObject(hideAnimalObj_Start[4]);
				EnableGameObject(hideAnimalObj_Start[13]);
				CountAnimalScript.truckActive=false;
			}
			else if(GameManager.Instance.currentLevel ==5)
			{
				EnableGameObject(hideAnimalObj_Start[0]);
				EnableGameObject(hideAnimalObj_Start[1]);
				EnableGameObject(hideAnimalObj_Start[3]);
				EnableGameObject(hideAnimalObj_Start[4]);
				CountAnimalScript.truckActive=false;
			}
			else if(GameManager.Instance.currentLevel ==6)
			{
				EnableGameObject(hideAnimalObj_Start[8]);
				EnableGameObject(hideAnimalObj_Start[9]);
				EnableGameObject(hideAnimalObj_Start[10]);
				CountAnimalScript.truckActive=false;
			}
			else if(GameManager.Instance.currentLevel ==7)
			{
				// Levels 7 to 10 use the consecutive index ranges 11-16, 17-21, 22-26 and 27-31,
				// so the array needs at least 32 entries.
				for(int i=11;i<=16;i++){EnableGameObject(hideAnimalObj_Start[i]);}
				CountAnimalScript.truckActive=false;
			}
			else if(GameManager.Instance.currentLevel ==8)
			{
				for(int i=17;i<=21;i++){EnableGameObject(hideAnimalObj_Start[i]);}
				CountAnimalScript.truckActive=false;
			}
			else if(GameManager.Instance.currentLevel ==9)
			{
				for(int i=22;i<=26;i++){EnableGameObject(hideAnimalObj_Start[i]);}
				CountAnimalScript.truckActive=false;
			}
			else if(GameManager.Instance.currentLevel ==10)
			{
				for(int i=27;i<=31;i++){EnableGameObject(hideAnimalObj_Start[i]);}
				CountAnimalScript.truckActive=false;
			}
			Debug.Log("Current level TruckActive_ActiveAnimalMethod 2"+GameManager.Instance.currentLevel);
			
			// Hides the current level's dummy truck, which Enable_Truck_Dumy_According_to_Level
			// showed in Start.
			enableDummyTruck[GameManager.Instance.currentLevel-1].SetActive(false);
		}
				
	}

	/// <summary>
	/// Order each frame: the win and truck flags are handled first, then the dry-port check, the
	/// fuel-out test, the countdown and finally the velocity damping.
	/// </summary>
	public virtual void Update ()
	{
		NextLevel(); // Code to call next level after taking completion of previous level..
	
	TruckActive_ActiveAnimalMethod();	//Active Truck and Hide Animals Script

		// In mode 2 a new activeLevel coroutine starts every frame. It runs synchronously up to
		// its first yield, so checkDryPort is already true before the next frame's copy tests it.
		if(GameManager.Instance.selectedMode==2)
			StartCoroutine(activeLevel());
		
		// The fuel-out test comes before the countdown. FuelEmpty keeps it from firing again until
		// buyFuelFree or SkipBuyFuel clears it.
		if (GameManager.Instance.timerTime < 1 && !GameManager.Instance.FuelEmpty)
		{
			speedZero = true;
			GameManager.Instance.FuelEmpty = true;
			GameObject.Find("FuelSound").audio.Stop();
			Debug.Log("Fuel RunOut................");
			gameOver();
			// gameOver ends in showDialog, which sets timeScale to 1, so the freeze has to come
			// after that call.
			GameManager.Instance.pauseStatus = true;
			Time.timeScale = 0.00f;
		}
		else if (GameManager.Instance.startTimer && !GameManager.Instance.pauseStatus)
		{
			
		if(GameManager.Instance.selectedMode==2)
		{
			// Fixed step per frame: after 50 frames lapTime goes from 120 to 119 and timerTime
			// reads 119. It reaches below 1, where the cast gives 0, after about 5950 frames.
			lapTime = lapTime - 0.02f;
			GameManager.Instance.timerTime = (int)lapTime;
			
			// For example, when lapTime drops to 29.98 the cast gives 29, and the reserve sound
			// starts on that frame only.
			if (GameManager.Instance.timerTime < 30 && !isFuelReserve)
			{
				isFuelReserve = true;
				GameObject.Find("FuelSound").audio.Play();
			}
		}
		}
		
		// Runs while speedZero is true. Each frame keeps 90% of the truck's velocity, so after 10
		// frames about 35% is left.
		if (speedZero)
		{
			PlayerObj.rigidbody.velocity = PlayerObj.rigidbody.velocity * .90f;
		}
		
	}
	
	/// <summary>
	/// Runs only while the thief is not caught, counting is on and checkDryPort is false. It stops
	/// the truck once both wheels are on the dry port, then plays the animal sequence.
	/// </summary>
	public virtual IEnumerator activeLevel()
	{ 
		
		Vector3 frontWheelPos = frontWheel.transform.position;
		Vector3 rearWheelPos = rearWheel.transform.position;

		if (!GameManager.Instance.isThiefCaught && GameManager.Instance.countingStatus && !checkDryPort)							//dont do anything if Thief is caught in level 7
		{
			// Bounds is the collider's axis-aligned box. The frontWheel and rearWheel positions
			// read above must both lie inside it.
			if (GameObject.Find("DryPort").collider.bounds.Contains(frontWheelPos))	//Front End On DryPort
			{
				if (GameObject.Find("DryPort").collider.bounds.Contains(rearWheelPos))  //Rear On Dryport
				{
					Debug.Log("Current Level DryPort"+GameManager.Instance.currentLevel);
					// Set before the first yield, so copies started on later frames skip this
					// block.
					checkDryPort = true;
					AudioListener.pause = true;
					// AccelUp releases the throttle, but only takes effect if isGamePaused is
					// false at this moment.
					AccelUp();
					speedZero = true;
					paddle.SetActive(false);
					speedText.SetActive(false);
					EnableGameObject(camerasObj[1]);
					DisableGameObject(camerasObj[0]);
					AnimalCamera_Position();
					GameManager.Instance.steeringStatus=false;
					
					ActiveAnimal_WayPointSCript();
					// Both waits use scaled time. enableLevels runs 1.8 s after arrival, and the
					// timer stops after the first second.
					yield return new WaitForSeconds (1);
					
					GameManager.Instance.startTimer = false;
					yield return new WaitForSeconds(.8f);
					
					enableLevels();
				
				}
			}
		}
	}
	
	
	 /// <summary>
	 /// Places camerasObj[1] at a fixed position and Euler rotation per level. Level 7 reuses level
	 /// 1's placement, and any level outside 1 to 10 leaves the camera where it was.
	 /// </summary>
	 public virtual void AnimalCamera_Position()
	{ 
		
		
		if(GameManager.Instance.currentLevel ==1)
		{
		camerasObj[1].transform.position= new Vector3 (310.0f,8f,554.4f);
		camerasObj[1].transform.rotation = Quaternion.Euler(12.3f,44.0f,0.0f);
		}
		
		else if(GameManager.Instance.currentLevel ==2)
		{
		camerasObj[1].transform.position= new Vector3 (150.4f,6.33f,554.4f);
		camerasObj[1].transform.rotation = Quaternion.Euler(2.34f,-43.7f,0.0f);
		}
		
		else if(GameManager.Instance.currentLevel ==3)
		{
		camerasObj[1].transform.position= new Vector3 (482.7f,3.6f,473.9f);
		camerasObj[1].transform.rotation = Quaternion.Euler(12.3f,-0.58f,0.0f);
		}
		
		else if(GameManager.Instance.currentLevel ==4)
		{
		camerasObj[1].transform.position= new Vector3 (449.0f,10.0f,151.0f);
		camerasObj[1].transform.rotation = Quaternion.Euler(12.3f,38.0f,0.0f);
		}
		
		else if(GameManager.Instance.currentLevel ==5)
		{
		camerasObj[1].transform.position= new Vector3 (305.5f,8.8f,94.2f);
		camerasObj[1].transform.rotation = Quaternion.Euler(12.3f,86.8f,0.0f);
		}
		
		else if(GameManager.Instance.currentLevel ==6)
		{
		camerasObj[1].transform.position= new Vector3 (219.6f,8.5f,403.0f);
		camerasObj[1].transform.rotation = Quaternion.Euler(12.3f,307.3f,0.0f);
		}
		
		else if(GameManager.Instance.currentLevel ==7)
		{
		camerasObj[1].transform.position= new Vector3 (310.0f,8f,554.4f);
		camerasObj[1].transform.rotation = Quaternion.Euler(12.3f,44.0f,0.0f);
		}
		else if(GameManager.Instance.currentLevel ==8)
		{
		camerasObj[1].transform.position= new Vector3 (226.0f,9.4f,387.4f);
		camerasObj[1].transform.rotation = Quaternion.Euler(8.4f,211.6f,0.0f);
		}
		
		else if(GameManager.Instance.currentLevel ==9)
		{
		camerasObj[1].transform.position= new Vector3 (444.2f,9.0f,120.8f);
		camerasObj[1].transform.rotation = Quaternion.Euler(8.4f,107.7f,0.0f);
		}
		
		else if(GameManager.Instance.currentLevel ==10)
		{
		camerasObj[1].transform.position= new Vector3 (-155.5f,8f,500.6f);
		camerasObj[1].transform.rotation = Quaternion.Euler(8.4f,114.1f,0.0f);
		}
		
	}
	
	/// <summary>
	/// Reverses the dry-port stop. It shows the speed HUD and paddle, restarts the timer, clears
	/// speedZero so Update stops damping velocity, and unpauses audio.
	/// </summary>
	public virtual void spotOk()
	{
		speedText.SetActive(true);
		paddle.SetActive(true);
		GameManager.Instance.startTimer = true;
		GameManager.Instance.pauseStatus = false;
		speedZero = false;
		AudioListener.pause = false;
	}
	
	/// <summary>
	/// Runs only when isGamePaused is false, so the toggle always takes pauseStatus from false to
	/// true. Leaving the pause is handled by resumeBtn.
	/// </summary>
	public virtual void pauseButton()
	{
		if (isGamePaused() == false)
		{
			GameManager.Instance.pauseStatus = !GameManager.Instance.pauseStatus;
			pauseGame();
		}
	}
	
	/// <summary>
	/// Throttle forward: isDriveEnabled true with isAccelEnabled true. The first press also hides
	/// every tutorial hint. Ignored while paused or after game over.
	/// </summary>
	public virtual void AccelDown()
	{
		if (isGamePaused() == false)
		{
			accel.SetActive(false);
			brake.SetActive(false);
			speedoMetter.SetActive(false);
			steering.SetActive(false);
			setting.SetActive(false);
			map.SetActive(false);
			levelFuel.SetActive(false);
			transmission.SetActive(false);
			dryport.SetActive(false);

			moving = true;
			isDriveEnabled = true;
			isAccelEnabled = true;
		}
	}
	
	/// <summary>
	/// Releases the throttle but leaves the direction flag as it was.
	/// </summary>
	public virtual void AccelUp()
	{
		if (isGamePaused() == false)
		{
			moving = false;
			isAccelEnabled = false;
		}
	}

	/// <summary>
	/// Reverse is isDriveEnabled false with isAccelEnabled true. This hides the same hints as
	/// AccelDown except the dry port hint.
	/// </summary>
	public virtual void ReverseDown()
	{
		if (isGamePaused() == false)
		{
			accel.SetActive(false);
			brake.SetActive(false);
			speedoMetter.SetActive(false);
			steering.SetActive(false);
			setting.SetActive(false);
			map.SetActive(false);
			levelFuel.SetActive(false);
			transmission.SetActive(false);

			moving = true;
			isDriveEnabled = false;
			isAccelEnabled = true;
		}
	}

	public virtual void ReverseUp()
	{
		if (isGamePaused() == false)
		{
			moving = false;
			isAccelEnabled = false;
		}
	}



	/// <summary>
	/// BreakDown and BreakUp only set the brake flag, and are ignored while isGamePaused is true.
	/// </summary>
	public virtual void BreakDown()
	{
		if (isGamePaused() == false)
		{
			isBreakEnabled = true;
		}
	}

	public virtual void BreakUp()
	{
		if (isGamePaused() == false)
		{
			isBreakEnabled = false;
		}
	}

	/// <summary>
	/// Unlike the other input handlers, this one is not gated by isGamePaused.
	/// </summary>
	public virtual void DriveBack()
	{
		isDriveEnabled = false;
	}

	/// <summary>
	/// Stops steering, the timer and counting, and sets gameoverStatus, which makes isGamePaused
	/// true and blocks input. It does not change timeScale itself; callers freeze or unfreeze after
	/// it.
	/// </summary>
	public virtual void gameOver()
	{
		GameManager.Instance.steeringStatus=false;
		GameManager.Instance.overG = true;
		GameManager.Instance.isThiefCaught = false;
		GameManager.Instance.startTimer = false;
		GameManager.Instance.gameoverStatus = true;
		GameManager.Instance.countingStatus  = false;
		gameStatus = "gameover";
		GameObject.Find("GameOverSound").audio.Play();
		showDialog();
	}

	/// <summary>
	/// Shows the win dialog, advances currentLevel and records progress, then freezes time. Update
	/// reaches it through NextLevel.
	/// </summary>
	public virtual void gameWin()
	{

		GameManager.Instance.steeringStatus=false;
		GameManager.Instance.winG = true;
		GameManager.Instance.pauseStatus = true;
		gameStatus = "win";
		Debug.Log("Before Increament GameManager.Instance.currentLevel" + GameManager.Instance.currentLevel);
		GameObject.Find("WinSound").audio.Play();
		// showDialog runs before the increment, so its check for level 10 sees the level just won.
		// Winning level 10 therefore hides the Next button.
		showDialog();

		GameManager.Instance.currentLevel = GameManager.Instance.currentLevel + 1;
		Debug.Log("After Increament GameManager.Instance.currentLevel"+GameManager.Instance.currentLevel);
		// The stored counter defaults to 0 and grows by one only when the new level exceeds it, up
		// to 10. For example, with a counter of 3, winning level 3 gives currentLevel 4 and stores
		// 4; replaying level 1 gives 2, and nothing changes.
		int trackCount = PlayerPrefs.GetInt("trackcounter" , 0);
		if(trackCount < 10)
		{
		if (GameManager.Instance.currentLevel > trackCount)
		{
			
			trackCount = trackCount + 1;
			PlayerPrefs.SetInt("trackcounter" , trackCount);	// Track counter added
		}
		}
		
		// Must come after showDialog, which sets timeScale to 1 at its end.
		Time.timeScale = 0;

		
	}

	/// <summary>
	/// Sets the pause flags, mutes audio and shows the pause dialog. The timeScale of 0 comes after
	/// showDialog, which would otherwise leave it at 1.
	/// </summary>
	public virtual void pauseGame()
	{
		GameManager.Instance.pauseG = true;
		GameManager.Instance.pauseStatus = true;
		gameStatus = "pause";
		AudioListener.pause = true;
		showDialog();
		Time.timeScale = 0;
		adArr[0].SetActive(true);
	}

	/// <summary>
	/// Picks the texts, buttons and ad object from gameStatus. It adds a FinalSceneAds component,
	/// slides the dialog on screen, and always ends with timeScale at 1.
	/// </summary>
	public virtual void showDialog()
	{
		mapCamera.SetActive(false);
		if (gameStatus == "gameover")
		{
			gameOverText.SetActive(true);
			winText.SetActive(false);
			pauseText.SetActive(false);
			resumeBtnObj.SetActive(false);
			nextLevelBtn.SetActive(false);
			adArr[1].SetActive(true);
			
		}
		else if (gameStatus == "win")
		{
			winText.SetActive(true);
			gameOverText.SetActive(false);
			pauseText.SetActive(false);
			resumeBtnObj.SetActive(false);
			nextLevelBtn.SetActive(true);
			// currentLevel is still the level just won here, because gameWin increments it after
			// this call.
			if(GameManager.Instance.currentLevel == 10)
			{
				nextLevelBtn.SetActive(false);
				
			}
			adArr[2].SetActive(true);
		}
		else if (gameStatus == "pause")
		{
			winText.SetActive(false);
			gameOverText.SetActive(false);
			nextLevelBtn.SetActive(false);
			GameManager.Instance.steeringStatus=false;
			// This 0 is replaced by the 1 at the end of this method, so the pause freeze comes
			// from pauseGame's own assignment afterwards.
			Time.timeScale = 0;
		}
		
		// A new FinalSceneAds component is added to ResettingObject on each call.
		GameObject.Find("ResettingObject").AddComponent("FinalSceneAds");
		
		dialogBox.transform.localPosition = new Vector3(0.0f , 0 , 6.0f);
		Time.timeScale = 1.0f;
	}

	/// <summary>
	/// Undoes pauseGame: unpauses the timer, time and audio, restores steering and the map camera,
	/// moves the dialog off screen and hides the pause ad.
	/// </summary>
	public virtual void resumeBtn()
	{
		mapCamera.SetActive(true);
		Debug.Log("Resume button clicked !");
		GameManager.Instance.pauseStatus = false;
		Time.timeScale = 1;
		AudioListener.pause = false;
		dialogBox.transform.localPosition = new Vector3(-8.0f , 0 , 6.0f);
		GameManager.Instance.steeringStatus=true;
		adArr[0].SetActive(false);
	}

	public virtual void mainMenuBtn()
	{
		Time.timeScale = 1;
		// Loads the scene at build index 1 after restoring timeScale, since timeScale is not reset
		// by a scene load.
		Application.LoadLevel(1);		// Change to Level SelectionS Scene
	}

	/// <summary>
	/// gameWin has already advanced currentLevel, so after a win it is lowered again before
	/// reloading the same scene.
	/// </summary>
	public virtual void replayBtn()
	{
		if (gameStatus == "win")
			GameManager.Instance.currentLevel = GameManager.Instance.currentLevel - 1;
		Time.timeScale = 1;
		Application.LoadLevel(Application.loadedLevel);
	}

	/// <summary>
	/// gameWin left timeScale at 0, so it is set to 1 first; otherwise the 5 s wait would never
	/// end. The reload then starts the already incremented level.
	/// </summary>
	public virtual IEnumerator NextBtn()
	{
		Time.timeScale = 1;

		GameManager.Instance.nextlevel = true;
		GameObject.Find("RestartBtn").transform.localPosition = new Vector3(7.0f , GameObject.Find("RestartBtn").transform.position.y, GameObject.Find("RestartBtn").transform.position.z);
		GameObject.Find("MainMenuBtn").transform.localPosition = new Vector3(-7.0f , GameObject.Find("MainMenuBtn").transform.position.y, GameObject.Find("MainMenuBtn").transform.position.z);
		GameObject.Find("NextButton").transform.localPosition = new Vector3(-7.0f , GameObject.Find("MainMenuBtn").transform.position.y, GameObject.Find("MainMenuBtn").transform.position.z);
		dialogBox.transform.localPosition = new Vector3(-8.0f , 0 , 6.0f);
		yield return new WaitForSeconds (5f);
		Application.LoadLevel(Application.loadedLevel);

	}

	/// <summary>
	/// Activates the win, game over and pause texts and the Next button all at once.
	/// </summary>
	public virtual void resetFinalDialog()
	{
		winText.SetActive(true);
		gameOverText.SetActive(true);
		pauseText.SetActive(true);
		nextLevelBtn.SetActive(true);
	}

	/// <summary>
	/// True when pauseStatus or gameoverStatus is set. The input handlers use it to ignore presses.
	/// </summary>
	public virtual bool isGamePaused()
	{
		if (GameManager.Instance.pauseStatus || GameManager.Instance.gameoverStatus  == true)
		{
			return true;
		}
		else
		{
			return false;
		}
	}

	/// <summary>
	/// Hides Luguage, clears the box count, shows the Loaded notice and plays the box sound.
	/// Luguage and Loaded must be active for GameObject.Find to locate them.
	/// </summary>
	public virtual void loadCars(int num)
	{
		Debug.Log("LoadCar");
		GameObject.Find("Luguage").SetActive(false);
		GameManager.Instance.numBoxes = 0;
		StartCoroutine(showNotification(GameObject.Find("Loaded")));
		GameObject.Find("BoxSound").audio.Play();

	}

	/// <summary>
	/// Holds pauseStatus true for 3 s: a 0.5 s slide-in, 2 s on screen, then a slide-out and 1 s
	/// more. Meanwhile Update's countdown stops and input is ignored.
	/// </summary>
	public virtual IEnumerator showNotification(GameObject gameObj)
	{
			GameManager.Instance.pauseStatus = true;
			animateDialog(gameObj , new Vector3(0 , 0 , 6.0f));
			yield return new WaitForSeconds(2.0f);
			animateDialog(gameObj , new Vector3(-8.0f , 0 , 6.0f));
			yield return new WaitForSeconds(1.0f);
			GameManager.Instance.pauseStatus = false;

	}
	
	/// <summary>
	/// Tweens the object's local position over 0.5 s with a bounce ease. ignoretimescale lets the
	/// move play even while timeScale is 0.
	/// </summary>
	public virtual void animateDialog(GameObject gameObj , Vector3 points)
	{
		iTween.MoveTo(gameObj ,iTween.Hash ("position", points , "islocal" ,true , "easeType" , iTween.EaseType.easeOutBounce , "time" , 0.5f , "ignoretimescale" , true));	
	}
		
	/// <summary>
	/// Opens only when not paused, and pauses the timer while open. The local position is also set
	/// directly, so the panel is on screen at once.
	/// </summary>
	public virtual void showHelpScreen()
	{
		if (GameManager.Instance.pauseStatus == false)
		{
			GameManager.Instance.helpEnable = false;
			GameManager.Instance.pauseStatus = true;
			animateDialog(GameObject.Find("HelpScreen") , new Vector3(0.0f , 0 , 6.0f));
			GameObject.Find("HelpScreen").transform.localPosition = new Vector3(0.0f , 0 , 6.0f);
			
		}
	}
	
	/// <summary>
	/// Moves the help panel off screen and puts the timer flags back to counting, unpaused, not
	/// game over.
	/// </summary>
	public virtual void hideHelpScreen()
	{
		GameObject.Find("HelpScreen").transform.localPosition = new Vector3(-8.0f , 0 , 6.0f);
		animateDialog(GameObject.Find("HelpScreen") , new Vector3(-8.0f , 0 , 6.0f));
		GameManager.Instance.countingStatus = true;
		GameManager.Instance.pauseStatus = false;
		GameManager.Instance.gameoverStatus = false;
		NotificationEnabler();
	}

	/// <summary>
	/// Mutes audio and freezes time; resumeEnvironment undoes both.
	/// </summary>
	public virtual IEnumerator stopEnvironment()
	{
		
		Debug.Log("Stop Environment called!");
		AudioListener.pause = true;
		Time.timeScale = 0;
		yield return new WaitForSeconds(1f);
		
	}
	public virtual void resumeEnvironment()
	{
		Time.timeScale = 1;
		AudioListener.pause = false;
	}

	public virtual void levelMapIndicator()
	{
		GameManager.Instance.ZoomInOutModifier(GameObject.Find("Pin"),0.5f, 15.0f , 1.0f ,15.0f);
	}

	/// <summary>
	/// The loop sets activeLevels to true for any currentLevel of 1 or more and leaves it unchanged
	/// for 0 or less. isGameActive is then set in every case.
	/// </summary>
	public virtual void enableLevels()
	{
		for (int i = 0; i < GameManager.Instance.currentLevel ; i++)
		{
			GameManager.Instance.activeLevels = true;
		}

		GameManager.Instance.isGameActive = true;
	}
	/// <summary>
	/// left, leftup, right and rightup hold the steering buttons' pressed state in GameManager.
	/// </summary>
	public virtual void left()
	{
		GameManager.Instance.left = true;
	}
	public virtual void leftup()
	{
		GameManager.Instance.left = false;
	}

	public virtual void right()
	{
		GameManager.Instance.right = true;
	}
	public virtual void rightup()
	{
		GameManager.Instance.right = false;
	}

	/// <summary>
	/// The parity of GameManager.controlls picks the mode, and the increment makes the next call
	/// switch. For example, 0 turns WheelRotate on and the panel off, then becomes 1; the next call
	/// shows the panel and turns WheelRotate off, then becomes 2.
	/// </summary>
	public virtual void Switchuser()
	{
		if (GameManager.Instance.controlls % 2 == 0)
		{
			ManualControls.SetActive(false);
			 (PlayerObj.GetComponent("WheelRotate") as MonoBehaviour).enabled=true;
			
		}
		else
		{
			(PlayerObj.GetComponent("WheelRotate") as MonoBehaviour).enabled=false;			
			ManualControls.SetActive(true);
		}

		GameManager.Instance.controlls = GameManager.Instance.controlls + 1;
	}

	/// <summary>
	/// Clears FuelEmpty, shows the speed text and restores timeScale before gameOver shows the game
	/// over dialog.
	/// </summary>
	public virtual void SkipBuyFuel()
	{
		speedText.SetActive(true);
		GameManager.Instance.FuelEmpty = false;
		Time.timeScale = 1;
		gameOver();
	}

	/// <summary>
	/// Refills the countdown after fuel-out. In mode 2, fuel-out leaves lapTime just under 1, so
	/// adding 120 puts it just under 121 and the next frame's cast shows 120 again.
	/// </summary>
	public virtual void buyFuelFree()
	{
		Debug.Log("Buy Fuel Triggered...");
		GameManager.Instance.timerTime = 120;
		GameManager.Instance.FuelEmpty = false;
		speedText.SetActive(true);

		lapTime += 120;
		GameManager.Instance.pauseStatus = false;
		
		speedZero=false;
		// Adds a FreeAds component to ResettingObject and unfreezes time.
		GameObject.Find("ResettingObject").AddComponent("FreeAds");
		Time.timeScale = 1;
	}
	
	/// <summary>
	/// Hides the tutorial hints, then opens or closes the settings dialog by showSettings. The
	/// dialog toggles only when not paused.
	/// </summary>
	public virtual void settingDialog()
	{
		accel.SetActive(false);
		brake.SetActive(false);
		speedoMetter.SetActive(false);
		steering.SetActive(false);
		setting.SetActive(false);
		map.SetActive(false);
		levelFuel.SetActive(false);
		transmission.SetActive(false);
		

		if (GameManager.Instance.pauseStatus == false)
		{
			 if (showSettings == 2)
		    {
				Debug.Log("False");
		        setDialog.SetActive(false);
		        showSettings = 1;
		    }
		    else if (showSettings == 1)
		    {
				Debug.Log("true");
		        setDialog.SetActive(true);
		        showSettings+=1;
		    }
		}
	}
	
	/// <summary>
	/// Sets the back plate's z scale to 2 and turns BackPlateTruck linearly over 2.3 s to fixed
	/// local Euler angles.
	/// </summary>
	public virtual void BackPlateRotate()
	{
			Vector3 scale=backPlate.transform.localScale;
			scale.z=2f;
			backPlate.transform.localScale = scale;
			
			iTween.RotateTo(GameObject.Find("BackPlateTruck"),iTween.Hash("x",159.0f, "y",-3.096322f, "z",0.0f,  "islocal",true, "easeType",iTween.EaseType.linear, "time", 2.3f));
	}
	
	/// <summary>
	/// Starts the current level's animals: plays a walk clip and turns on splineMove for a fixed
	/// index range. Level 10 uses indices 34 to 38, so the array needs at least 39 entries.
	/// </summary>
	public virtual void ActiveAnimal_WayPointSCript()
	{
		Debug.Log("Animal ActiveWayPoint currentLevel"+GameManager.Instance.currentLevel);
		if(GameManager.Instance.currentLevel ==1)
		{
			for (int i=0;i<=2;i++)
			{
				animalsAnimation[i].animation.Play("Walk");
				 (animalsAnimation[i].GetComponent("splineMove") as MonoBehaviour).enabled=true;
			}
			
		}
		else if(GameManager.Instance.currentLevel ==2)
		{
			for (int i=3;i<=5;i++)
			{
				// The clip is chosen by exact, case-sensitive object name: listed goat names play
				// "walk", listed horse names play "Horse_Walk", and all others play "Walk".
				if(animalsAnimation[i].name =="GOAT" || animalsAnimation[i].name=="GOAT2_Level4" || animalsAnimation[i].name=="GOAT_Level4"||animalsAnimation[i].name=="GOAT_level5"||animalsAnimation[i].name=="GOAT1_Level7" || animalsAnimation[i].name=="GOAT2_Level7" ||animalsAnimation[i].name=="GOAT3_Level7" ||animalsAnimation[i].name=="GOAT4_Level7" ||animalsAnimation[i].name=="GOAT1_Level8" || animalsAnimation[i].name=="GOAT1_Level9" || animalsAnimation[i].name=="GOAT2_Level9") animalsAnimation[i].animation.Play("walk");
				else if(animalsAnimation[i].name =="Horse" || animalsAnimation[i].name=="Horse_Level4" || animalsAnimation[i].name=="Horse_Level5" || animalsAnimation[i].name=="Horse_Level8" || animalsAnimation[i].name=="Horse1_Level10" || animalsAnimation[i].name=="Horse2_Level10") animalsAnimation[i].animation.Play("Horse_Walk");
				else animalsAnimation[i].animation.Play("Walk");
				 (animalsAnimation[i].GetComponent("splineMove") as MonoBehaviour).enabled=true;
				
			}
		}
		
		else if(GameManager.Instance.currentLevel ==3)
		{
			for (int i=6;i<=8;i++)
			{
				animalsAnimation[i].animation.Play("Walk");
				 (animalsAnimation[i].GetComponent("splineMove") as MonoBehaviour).enabled=true;
			}
		}
		
		else if(GameManager.Instance.currentLevel ==4)
		{
			for (int i=9;i<=12;i++)
			{
				if(animalsAnimation[i].name =="GOAT" || animalsAnimation[i].name=="GOAT2_Level4" || animalsAnimation[i].name=="GOAT_Level4"||animalsAnimation[i].name=="GOAT_level5"||animalsAnimation[i].name=="GOAT1_Level7" || animalsAnimation[i].name=="GOAT2_Level7" ||animalsAnimation[i].name=="GOAT3_Level7" ||animalsAnimation[i].name=="GOAT4_Level7" ||animalsAnimation[i].name=="GOAT1_Level8" || animalsAnimation[i].name=="GOAT1_Level9" || animalsAnimation[i].name=="GOAT2_Level9") animalsAnimation[i].animation.Play("walk");
				else if(animalsAnimation[i].name =="Horse" || animalsAnimation[i].name=="Horse_Level4" || animalsAnimation[i].name=="Horse_Level5" || animalsAnimation[i].name=="Horse_Level8" || animalsAnimation[i].name=="Horse1_Level10" || animalsAnimation[i].name=="Horse2_Level10") animalsAnimation[i].animation.Play("Horse_Walk");
				else animalsAnimation[i].animation.Play("Walk");
				 (animalsAnimation[i].GetComponent("splineMove") as MonoBehaviour).enabled=true;
			}
		}
		
		else if(GameManager.Instance.currentLevel ==5)
		{
			for (int i=13;i<=16;i++)
			{
				if(animalsAnimation[i].name =="GOAT" || animalsAnimation[i].name=="GOAT2_Level4" || animalsAnimation[i].name=="GOAT_Level4"||animalsAnimation[i].name=="GOAT_level5"||animalsAnimation[i].name=="GOAT1_Level7" || animalsAnimation[i].name=="GOAT2_Level7" ||animalsAnimation[i].name=="GOAT3_Level7" ||animalsAnimation[i].name=="GOAT4_Level7" ||animalsAnimation[i].name=="GOAT1_Level8" || animalsAnimation[i].name=="GOAT1_Level9" || animalsAnimation[i].name=="GOAT2_Level9") animalsAnimation[i].animation.Play("walk");
				else if(animalsAnimation[i].name =="Horse" || animalsAnimation[i].name=="Horse_Level4" || animalsAnimation[i].name=="Horse_level5" || animalsAnimation[i].name=="Horse_Level8" || animalsAnimation[i].name=="Horse1_Level10" || animalsAnimation[i].name=="Horse2_Level10") animalsAnimation[i].animation.Play("Horse_Walk");
				else animalsAnimation[i].animation.Play("Walk");
				 (animalsAnimation[i].GetComponent("splineMove") as MonoBehaviour).enabled=true;
			}
			
		}
		
		else if(GameManager.Instance.currentLevel ==6)
		{
			for (int i=17;i<=19;i++)
			{
				if(animalsAnimation[i].name =="GOAT" || animalsAnimation[i].name=="GOAT2_Level4" || animalsAnimation[i].name=="GOAT_Level4"||animalsAnimation[i].name=="GOAT_level5"||animalsAnimation[i].name=="GOAT1_Level7" || animalsAnimation[i].name=="GOAT2_Level7" ||animalsAnimation[i].name=="GOAT3_Level7" ||animalsAnimation[i].name=="GOAT4_Level7" ||animalsAnimation[i].name=="GOAT1_Level8" || animalsAnimation[i].name=="GOAT1_Level9" || animalsAnimation[i].name=="GOAT2_Level9") animalsAnimation[i].animation.Play("walk");
				else if(animalsAnimation[i].name =="Horse" || animalsAnimation[i].name=="Horse_Level4" || animalsAnimation[i].name=="Horse_Level5" || animalsAnimation[i].name=="Horse_Level8" || animalsAnimation[i].name=="Horse1_Level10" || animalsAnimation[i].name=="Horse2_Level10") animalsAnimation[i].animation.Play("Horse_Walk");
				else animalsAnimation[i].animation.Play("Walk");
				 (animalsAnimation[i].GetComponent("splineMove") as MonoBehaviour).enabled=true;
			}
			
		}
		
		else if(GameManager.Instance.currentLevel ==7)
		{
			for (int i=20;i<=25;i++)
			{
				if(animalsAnimation[i].name =="GOAT" || animalsAnimation[i].name=="GOAT2_Level4" || animalsAnimation[i].name=="GOAT_Level4"||animalsAnimation[i].name=="GOAT_level5"||animalsAnimation[i].name=="GOAT1_Level7" || animalsAnimation[i].name=="GOAT2_Level7" ||animalsAnimation[i].name=="GOAT3_Level7" ||animalsAnimation[i].name=="GOAT4_Level7" ||animalsAnimation[i].name=="GOAT1_Level8" || animalsAnimation[i].name=="GOAT1_Level9" || animalsAnimation[i].name=="GOAT2_Level9") animalsAnimation[i].animation.Play("walk");
				else if(animalsAnimation[i].name =="Horse" || animalsAnimation[i].name=="Horse_Level4" || animalsAnimation[i].name=="Horse_Level5" || animalsAnimation[i].name=="Horse_Level8" || animalsAnimation[i].name=="Horse1_Level10" || animalsAnimation[i].name=="Horse2_Level10") animalsAnimation[i].animation.Play("Horse_Walk");
				else animalsAnimation[i].animation.Play("Walk");
				 (animalsAnimation[i].GetComponent("splineMove") as MonoBehaviour).enabled=true;
			}
			
		}
		else if(GameManager.Instance.currentLevel ==8)
		{
			for (int i=26;i<=28;i++)
			{
				if(animalsAnimation[i].name =="GOAT" || animalsAnimation[i].name=="GOAT2_Level4" || animalsAnimation[i].name=="GOAT_Level4"||animalsAnimation[i].name=="GOAT_level5"||animalsAnimation[i].name=="GOAT1_Level7" || animalsAnimation[i].name=="GOAT2_Level7" ||animalsAnimation[i].name=="GOAT3_Level7" ||animalsAnimation[i].name=="GOAT4_Level7" ||animalsAnimation[i].name=="GOAT1_Level8" || animalsAnimation[i].name=="GOAT1_Level9" || animalsAnimation[i].name=="GOAT2_Level9") animalsAnimation[i].animation.Play("walk");
				else if(animalsAnimation[i].name =="Horse" || animalsAnimation[i].name=="Horse_Level4" || animalsAnimation[i].name=="Horse_Level5" || animalsAnimation[i].name=="Horse_Level8" || animalsAnimation[i].name=="Horse1_Level10" || animalsAnimation[i].name=="Horse2_Level10") animalsAnimation[i].animation.Play("Horse_Walk");
				else animalsAnimation[i].animation.Play("Walk");
				 (animalsAnimation[i].GetComponent("splineMove") as MonoBehaviour).enabled=true;
			}
		}
		
		else if(GameManager.Instance.currentLevel ==9)
		{
			for (int i=29;i<=33;i++)
			{
				if(animalsAnimation[i].name =="GOAT" || animalsAnimation[i].name=="GOAT2_Level4" || animalsAnimation[i].name=="GOAT_Level4"||animalsAnimation[i].name=="GOAT_level5"||animalsAnimation[i].name=="GOAT1_Level7" || animalsAnimation[i].name=="GOAT2_Level7" ||animalsAnimation[i].name=="GOAT3_Level7" ||animalsAnimation[i].name=="GOAT4_Level7" ||animalsAnimation[i].name=="GOAT1_Level8" || animalsAnimation[i].name=="GOAT1_Level9" || animalsAnimation[i].name=="GOAT2_Level9") animalsAnimation[i].animation.Play("walk");
				else if(animalsAnimation[i].name =="Horse" || animalsAnimation[i].name=="Horse_Level4" || animalsAnimation[i].name=="Horse_Level5" || animalsAnimation[i].name=="Horse_Level8" || animalsAnimation[i].name=="Horse1_Level10" || animalsAnimation[i].name=="Horse2_Level10") animalsAnimation[i].animation.Play("Horse_Walk");
				else animalsAnimation[i].animation.Play("Walk");
				 (animalsAnimation[i].GetComponent("splineMove") as MonoBehaviour).enabled=true;
			}
			 
		}
		
		else if(GameManager.Instance.currentLevel ==10)
		{
			for (int i=34;i<=38;i++)
			{
				if(animalsAnimation[i].name =="GOAT" || animalsAnimation[i].name=="GOAT2_Level4" || animalsAnimation[i].name=="GOAT_Level4"||animalsAnimation[i].name=="GOAT_level5"||animalsAnimation[i].name=="GOAT1_Level7" || animalsAnimation[i].name=="GOAT2_Level7" ||animalsAnimation[i].name=="GOAT3_Level7" ||animalsAnimation[i].name=="GOAT4_Level7" ||animalsAnimation[i].name=="GOAT1_Level8" || animalsAnimation[i].name=="GOAT1_Level9" || animalsAnimation[i].name=="GOAT2_Level9") animalsAnimation[i].animation.Play("walk");
				else if(animalsAnimation[i].name =="Horse" || animalsAnimation[i].name=="Horse_Level4" || animalsAnimation[i].name=="Horse_Level5" || animalsAnimation[i].name=="Horse_Level8" || animalsAnimation[i].name=="Horse1_Level10" || animalsAnimation[i].name=="Horse2_Level10") animalsAnimation[i].animation.Play("Horse_Walk");
				else animalsAnimation[i].animation.Play("Walk");
				 (animalsAnimation[i].GetComponent("splineMove") as MonoBehaviour).enabled=true;
				
			}
		}
		
		Debug.Log("Current Level Animal WayPointMethod"+GameManager.Instance.currentLevel);
	}
		
	/// <summary>
	/// Shows only enableDummyTruck[currentLevel - 1] and hides the others;
	/// TruckActive_ActiveAnimalMethod hides it again after the dry port.
	/// </summary>
	public virtual void Enable_Truck_Dumy_According_to_Level()
	{
	for(int i=0;i<=9;i++)
		{
		if(GameManager.Instance.currentLevel-1==i)enableDummyTruck[i].SetActive(true);
		else enableDummyTruck[i].SetActive(false);
		}
		Debug.Log("Current Level Enable_Truck_Dumy_According_to_Level "+GameManager.Instance.currentLevel);
	}
	
	/// <summary>
	/// Empty. Start calls it before the hint lookups.
	/// </summary>
	public virtual void TruckColor()
	{
	}
	
	/// <summary>
	/// Resets isFirstTime; Start overwrites it from PlayerPrefs.
	/// </summary>
	public virtual void Main()
	{ 
	isFirstTime = 0;
	}
	}
