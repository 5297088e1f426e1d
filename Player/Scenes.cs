// The host's scenes 0-3 (Unity's part, not the game's): the objects, components and inspector values that Unity's scene files would hold.
using System.Linq;
using UnityEngine;

static class Scenes
{
	/// <summary>
	/// The index is the scene number that Application.LoadLevel takes: 0 is MainMenu, 1
	/// TruckSelection, 2 TrackSelection and 3 Level.
	/// </summary>
	public static readonly System.Action[] All = { MainMenu, TruckSelection, TrackSelection, Level };

	/// <summary>
	/// The GameObject constructor registers the object with PlayerLoop. While a scene is being
	/// built, scripts added here wait for Awake until the whole builder has run.
	/// </summary>
	static GameObject Make(string name, float x = 0, float y = 0, float z = 0)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	/// <summary>Objects named prefix1, prefix2 ...</summary>
	static GameObject[] Row(string prefix, int count)
	{
		// Names are numbered from 1, so Row("Speed", 3) makes Speed1, Speed2 and Speed3.
		return Enumerable.Range(1, count).Select(i => Make(prefix + i)).ToArray();
	}

	static GameObject[] Named(params string[] names)
	{
		return names.Select(n => Make(n)).ToArray();
	}

	static T Make<T>(string name) where T : Component, new()
	{
		return Make(name).AddComponent<T>();
	}

	static void MainMenu()
	{
		// First, so that the first launch's values exist before the menu counts its visit.
		Make<LockInApps>("LockInApps");
		GameObject main = Make("MainObject");
		// PlayerLoop runs scripts in the order they were added, so on each frame MainMenuScript
		// gets Start and Update before Main_Object does.
		main.AddComponent<MainMenuScript>();
		main.AddComponent<Main_Object>();
		// These are bare objects with only a Transform, reachable by name through GameObject.Find
		// or Host.Object.
		Named("HelpScreen", "ModeSelect", "ExitDialog", "RateUsDialog", "RestoreBtn", "NewUpdate", "Player");
	}

	static void TruckSelection()
	{
		TruckSelectionScript trucks = Make<TruckSelectionScript>("TruckSelection");
		trucks.myTurckImage = Row("TruckImage", 3);
		trucks.forwardbtn = Make("ForwardBtn");
		trucks.bacwardbtn = Make("BackwardBtn");
		trucks.TruckSpeedObj = Row("Speed", 3);
		trucks.truckControlObj = Row("Control", 3);
		trucks.truckEnduranceObj = Row("Endurance", 3);
	}

	static void TrackSelection()
	{
		// With these two names, GetSpriteIdByName gives 0 for "track", 1 for "level_lock" and -1
		// for any other name.
		Make<SelectionScript>("Selection").collection = new tk2dSpriteCollectionData { spriteNames = new[] { "track", "level_lock" } };
		Make<tk2dSlicedSprite>("LoadingUppers");
		Named("LoadingBar", "BackLoading");
		Row("LevelPre", 10);
		for (int i = 1; i <= 10; i++)
			Make("Track" + i, (i - 1) % 5 * 1.5f - 3, i <= 5 ? 1 : -1, 0);
	}

	// The animals of each level, in the order of Controlls.ActiveAnimal_WayPointSCript's index ranges, named as
	// CountAnimalScript and the walk clips know them; levels 7 to 10 are counted by tag.
	static readonly string[][] animals =
	{
		new[] { "Bull", "Camel_msh", "Bull2_Level1" },
		new[] { "Camel_msh_Level2", "Horse", "GOAT" },
		new[] { "Camel_msh_Level3", "Camel_msh_Level3", "Camel_msh_Level3" },
		new[] { "GOAT_Level4", "Bull_Level4", "Horse_Level4", "GOAT2_Level4" },
		new[] { "Bull_level5", "Horse_level5", "GOAT_level5", "Camel_msh__level5" },
		new[] { "Bull_level6_1", "Bull_level6_2", "Bull_level6_3" },
		new[] { "GOAT1_Level7", "GOAT2_Level7", "GOAT3_Level7", "GOAT4_Level7", "Cow1_Level7", "Cow2_Level7" },
		new[] { "GOAT1_Level8", "Horse_Level8", "Cow1_Level8" },
		new[] { "GOAT1_Level9", "GOAT2_Level9", "Cow1_Level9", "Cow2_Level9", "Cow3_Level9" },
		new[] { "Horse1_Level10", "Horse2_Level10", "Cow1_Level10", "Cow2_Level10", "Cow3_Level10" },
	};

	/// <summary>
	/// Each animal gets an Animation, a splineMove and a Collider. From level 7 on it is also
	/// tagged, so level 9's animals carry "Animal_Level9".
	/// </summary>
	static GameObject Animal(string name, int level)
	{
		GameObject animal = Make(name);
		animal.AddComponent<Animation>();
		animal.AddComponent<SWS.splineMove>();
		animal.AddComponent<Collider>();
		if (level >= 7)
			animal.tag = "Animal_Level" + level;
		return animal;
	}

	static void Level()
	{
		Controlls controls = Make<Controlls>("Controller");
		// The SelectMany index is the 0-based row, so i + 1 is the level. Flattened, the 39
		// animals take indices 0-2 for level 1, 3-5 for level 2 and 9-12 for level 4. Level 3's
		// three objects share one name, so a lookup by name finds only the first active one.
		controls.animalsAnimation = animals.SelectMany((names, i) => names.Select(n => Animal(n, i + 1))).ToArray();
		// Level 8 loads five animals; two of them walk in from outside the path list.
		Animal("Cow2_Level8", 8);
		// Both are tagged Animal_Level8 like the rest of that level, though they are not in
		// animalsAnimation.
		Animal("Cow3_Level8", 8);
		controls.hideAnimalObj_Start = Row("LoadedAnimal", 32);
		foreach (GameObject loaded in controls.hideAnimalObj_Start)
			loaded.AddComponent<Animation>();
		controls.carParkingArry = Row("Parking", 10);
		controls.enableDummyTruck = Row("DummyTruck", 10);
		controls.loadNextLevelArry = Row("LevelLoading", 10);
		foreach (GameObject loading in controls.loadNextLevelArry)
			Make(loading.name + "Animals").transform.parent = loading.transform;
		// Index 0 is MainCamera and index 1 is AnimalCamera.
		controls.camerasObj = Named("MainCamera", "AnimalCamera");
		controls.adArr = Row("AdPanel", 3);
		for (int i = 0; i < controls.adArr.Length; i++)
		{
			// adSeq matches the panel's index, 0 to 2.
			controls.adArr[i].AddComponent<myScript>().adSeq = i;
			// The panels are hidden while the scene is built, so Load's wake pass skips them.
			// Their myScript gets Awake and OnEnable only when SetActive(true) wakes it later.
			controls.adArr[i].SetActive(false);
		}
		controls.mapCamera = Make("MapCamera");
		controls.backPlate = Make("BackPlate");

		Named("ToturialAcc", "ToturialBrake", "ToturialSpeedo", "ToturialSteering", "ToturialMap", "ToturialSetting", "ToturialFuel", "ToturialTransmision", "ToturialDryport");
		Named("Paddle", "SpeedMeter", "MC fbx1", "SettingDialog", "AnimationWheeler", "DashBoard", "DialogBox", "GameOverText", "ResumeBtn", "WinText", "PauseText");
		Named("Manual", "HelpDialog1", "NextButton", "RestartBtn", "MainMenuBtn", "TimerTxt", "ResettingObject", "Pin", "BackPlateTruck", "Luguage");
		// Off screen, where Controlls parks its panels.
		Make("HelpScreen", -8, 0, 6);
		Make("Loaded", -8, 0, 6);
		foreach (GameObject sound in Named("FuelSound", "GameOverSound", "WinSound", "BoxSound"))
			sound.AddComponent<AudioSource>();
		// A 10 × 4 × 10 collider centred at (100, 0, 100), so its bounds run from 95 to 105 in x
		// and z and from -2 to 2 in y.
		Make("DryPort", 100, 0, 100).AddComponent<Collider>().size = new Vector3(10, 4, 10);

		GameObject truck = Make("TruckPlayer1");
		// The Rigidbody lets the speed command set the truck's velocity, and the Collider lets
		// enter and exit pass the truck as the other object.
		truck.AddComponent<Rigidbody>();
		truck.AddComponent<Collider>();
		truck.AddComponent<WheelRotate>();
		truck.AddComponent<UpdateText>();
		// The truck sits at the origin, so each wheel's local position equals the world position
		// given here.
		Make("WheelFL", 1, 0, 2).transform.parent = truck.transform;
		Make("WheelRR", -1, 0, -2).transform.parent = truck.transform;
		Make<CountAnimalScript>("LoadTrigger");
		Make("WinPoint", 0, 0, 300).AddComponent<Temp>();
		Make<SoundToggler>("MusicZone");
		GameObject music = Make("Music");
		// The music starts silent and stopped, so SoundController.ControlSound(true, t) starts it
		// and fades it up from 0.
		music.AddComponent<AudioSource>().volume = 0;
		music.AddComponent<SoundController>();

		Make<tk2dTextMesh>("SpeedText");
		Make<tk2dTextMesh>("Timetext");
		Make<tk2dSlicedSprite>("UpperBar");
		GameObject hud = Make("HUD");
		hud.AddComponent<Testing>();
		hud.AddComponent<TimeBarManager>();
		// Target1 to Target10 lie on z = 100 at x = 50 × i, from (50, 0, 100) to (500, 0, 100).
		Make<Look>("Arrow").directionalArrow = Enumerable.Range(1, 10).Select(i => Make("Target" + i, i * 50, 0, 100)).ToArray();
		Make<RotateW>("Spinner");

		Make<LoadingNextLevel>("LoadingScreen");
		// Loading a scene clears scene 2's objects, so these names are made again for this scene.
		Row("LevelPre", 10);
		Make("LoadingNextLevel");
		Make<tk2dSlicedSprite>("LoadingUppers");
		Make<AccessSWS_Script>("Waypoints");
		Make<MyCamera>("Camera");
	}
}
