/*
 * Runs the track selection screen. At start it hides the previews LevelPre1 to LevelPre10 and puts
 * a lock sprite over each TrackN whose number exceeds trackcounter. SelectTrack accepts only
 * unlocked tracks, shows the loading visuals and that track's preview, then after 0.1 s stores the
 * track in GameManager and loads scene 3. Once loading starts, the Loadinglevel flag blocks
 * further selections and the back button.
 */
using UnityEngine;
using System.Collections;

public class SelectionScript: MonoBehaviour {
	GameObject progressDialog;
	bool Loadinglevel;
	public tk2dSpriteCollectionData collection;
	GameObject[] levelpre;
	GameObject LoadingBack,LoadingBar;
	GameObject UpperBarLoading;

	// Use this for initialization
	void Start () {
		Loadinglevel = false;
		levelpre = new GameObject[10];
		UpperBarLoading=GameObject.Find("LoadingUppers");
		LoadingBar = GameObject.Find("LoadingBar");
		LoadingBack = GameObject.Find("BackLoading");
		LoadingBar.SetActive(false);
		LoadingBack.SetActive(false);
		LoadingBack.SetActive(false);
		UpperBarLoading.GetComponent<tk2dSlicedSprite>().dimensions = new Vector2(0,20);
		// Tracks are numbered 1 to 10, so each sits at index i-1.
		for(int i=1;i<=10;i++)
		{
			levelpre[i-1] = GameObject.Find("LevelPre"+i);
			levelpre[i-1].SetActive(false);
			// With trackcounter 1, tracks 2 to 10 get locks; a missing key reads as 0 here, which
			// locks all ten.
			if(i > PlayerPrefs.GetInt("trackcounter",0))
			{
				GameObject levelLock=new GameObject("level_lock"); 
				tk2dSprite lockkey=levelLock.AddComponent<tk2dSprite>();
				lockkey.Collection=collection;
				lockkey.transform.parent=GameObject.Find("Track"+i).transform;
				lockkey.SetSprite(lockkey.Collection.GetSpriteIdByName("level_lock"));
				lockkey.transform.localScale = new Vector3(1,1,0);
				// The lock sits 0.4 below the track's centre, and sorting order 10 draws it above
				// the track.
				lockkey.transform.position=new Vector3(GameObject.Find("Track"+i).transform.position.x +0.01f,GameObject.Find("Track"+i).transform.position.y - 0.4f,0);
				lockkey.SortingOrder=10;
			}
		}
		if (!PlayerPrefsX.GetBool("cowcattle_unlock_remove_ads"))
		{
			ConsoliAds.Instance.ShowBanner(0);
			ConsoliAds.Instance.ShowInterstitial(1); 
		}
		ConsoliAds.Instance.LogScreen("TrackSelect");
	}

	void Update () {

		if (Application.platform == RuntimePlatform.Android) {
			if (Input.GetKey(KeyCode.Escape)) { 
				Application.LoadLevel(0);
			} 
		}
	}
		

	public void SelectTrack(int trackNum) {
		Debug.Log("Selected Track ="+trackNum);
		// trackNum must be 1 to 10 to index levelpre. With trackcounter 3, SelectTrack(4) loads
		// nothing, yet the banner is still hidden.
		if(trackNum <= PlayerPrefs.GetInt("trackcounter",0) && !Loadinglevel)
		{
			Debug.Log(""+trackNum);
			Loadinglevel = true;
			LoadingBar.SetActive(true);
			LoadingBack.SetActive(true);
			levelpre[trackNum-1].SetActive(true);
			StartCoroutine(NewScene(trackNum));
		}
		ConsoliAds.Instance.HideBanner();
	} 

	public void BackButton() {
		if(!Loadinglevel)
		{
			Application.LoadLevel(1);
			ConsoliAds.Instance.LogEvent("ButtonClick","SelectionScreenScne","BackButton");
		}
	}

	public IEnumerator LoadingWait(int i)
	{
		yield return new WaitForSeconds(0.1f);
		// Sets the bar's width to i after 0.1 s; the height stays 20.
		UpperBarLoading.GetComponent<tk2dSlicedSprite>().dimensions = new Vector2(i,20);
	}
	public IEnumerator NewScene(int trackNum)
	{
		// The wait lets the loading visuals turned on by SelectTrack show before the scene switch.
		yield return new WaitForSeconds(0.1f);
		Debug.Log("Enter");
		GameManager.Instance.currentLevel =trackNum;
		Application.LoadLevel(3);
	}

	void OnApplicationPause(bool pauseStatus) {
		Debug.Log("Game is exit from Selection  scene****************************************************************");
	}

}
