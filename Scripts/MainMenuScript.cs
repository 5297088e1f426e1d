/*
 * Drives the main menu. At start it finds its dialogs by name and hides them, and on every third
 * visit, counted in PlayerPrefs, it shows the rating prompt. The isMainMenuEnable flag gates the
 * menu buttons: opening a dialog clears it and the dismiss handlers set it back, so buttons under
 * an open dialog do nothing. Ads are shown at start only while the remove-ads flag is unset.
 * Choosing a mode stores it in GameManager and loads scene 2.
 */
using UnityEngine;

public class MainMenuScript : MonoBehaviour {
	GameObject helpScreen, ExitDialog;
	bool isMainMenuEnable;
	GameObject RateUs, ModeSelect;
	GameObject mainMenuObj;

	// Use this for initialization
	void Start () {
		mainMenuObj = GameObject.Find("MainObject");
		helpScreen = GameObject.Find("HelpScreen");
		// Each dialog is found before it is deactivated, because GameObject.Find does not return
		// inactive objects.
		ModeSelect = GameObject.Find("ModeSelect");
		ModeSelect.SetActive(false);
		helpScreen.SetActive(false);
		ExitDialog = GameObject.Find("ExitDialog");
		RateUs = GameObject.Find("RateUsDialog");
		isMainMenuEnable = true;
		ExitDialog.SetActive(false);
		RateUs.SetActive(false);

		// The counter is raised before the test, so the prompt shows on visits 3, 6, 9 and so on;
		// for example, a stored 2 becomes 3, and 3 % 3 == 0.
		int visits = PlayerPrefs.GetInt("rating_dialog",0);
		PlayerPrefs.SetInt("rating_dialog",visits+1);
		
		if (PlayerPrefs.GetInt("rating_dialog",0) % 3 == 0)
		{
			RateUs.SetActive(true);
			isMainMenuEnable = false;
		}
		
		// The banner is hidden before the remove-ads check, so it ends up visible only when the
		// flag is unset.
		ConsoliAds.Instance.HideBanner();
		GameManager.Instance.RateUsUrl = ConsoliAds.Instance.RateUsURL();
		
		GameObject.Find("RestoreBtn").SetActive(false);
	
		if (!PlayerPrefsX.GetBool("cowcattle_unlock_remove_ads"))
		{
			ConsoliAds.Instance.ShowBanner(0);
			ConsoliAds.Instance.ShowInterstitial(0);
		
		}
		ConsoliAds.Instance.LogScreen("MainMenu Screen");
	}

	void Update () {
		if (Application.platform == RuntimePlatform.Android) {
			// GetKey is true on every frame the key is held, so the exit dialog is re-shown each
			// frame until it is released.
			if (Input.GetKey(KeyCode.Escape)) { 
				Debug.Log("Exeit button active");
			 	ExitDialog.SetActive(true); 
				isMainMenuEnable = false;
			} 
   		} 
	}

	public void hideRateUs() {
		RateUs.SetActive(false);
		isMainMenuEnable = true;
	}

	/// <summary>
	/// Slides the mode dialog into place; the flag stays set, so SelectModeUp can still act on that
	/// dialog's buttons.
	/// </summary>
	public void RaceBtnUp() {
		if (isMainMenuEnable) { 
			isMainMenuEnable = true;
			ModeSelect.SetActive(true);
			animateDialog(ModeSelect,new Vector3(-0.23f,-0.19f,-11.04f));
			ConsoliAds.Instance.LogEvent("ButtonClick","MainMenuScene","RaceButtonUp");
		}
	}

	/// <summary>
	/// Any mode value is stored; 1 and 2 differ here only in logging. Clearing the flag makes
	/// repeat taps before the load do nothing.
	/// </summary>
	public void SelectModeUp(int mode) { // 1 for free & 2 for career.
		if (isMainMenuEnable) {
			isMainMenuEnable = false;
			GameManager.Instance.selectedMode = mode;
			if (mode == 1)
			{
				Debug.Log("Free mode is______ " + mode);
				
			}
			else if (mode == 2)
			{
				Debug.Log("Career mode is______ " + mode);
				
			}
			Application.LoadLevel(2);
		}
	}

	public void HelpBtnUp() {
		if (isMainMenuEnable) {
			isMainMenuEnable = false;
			helpScreen.SetActive(true);
			ConsoliAds.Instance.LogEvent("ButtonClick","MainMenuScene","HelpButtonUp");
		}
	}

	public void HideHelpScreen() {
		isMainMenuEnable = true;
		helpScreen.SetActive(false);
	}

	/// <summary>
	/// The dialog stays active and is only moved to local (-8,0,0).
	/// </summary>
	public void HideModeScreen() {
		isMainMenuEnable = true;
		animateDialog(ModeSelect,new Vector3(-8,0,0));
	}

	public void YesButtonUp() {
		Application.Quit();
	}   

	public void NoButtonUp() {
		ExitDialog.SetActive(false);
		isMainMenuEnable = true;
	}
	
	public void HideUpdateScreen()
	{
		// NewUpdate is looked up at call time, so it must be active when this runs.
		animateDialog(GameObject.Find("NewUpdate"),new Vector3(-8,0,0));
		isMainMenuEnable = true;
	}

	public void SendEmail() {
		isMainMenuEnable = true;
		RateUs.SetActive(false);
		string email = ConsoliAds.Instance.supportEmail;
		string subject = MyEscapeURL("Feedback: Transporter Truck Cow Cattle | 1.0.5 | Android");
		string body = MyEscapeURL("");
		Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
	}

	string MyEscapeURL (string url) {
		return WWW.EscapeURL(url).Replace("+","%20");
	}

	public void MoreFun() {
		Application.OpenURL(ConsoliAds.Instance.MoreFunURL());
		ConsoliAds.Instance.LogEvent("ButtonClick","MainMenuScene","More fun");
	}

	/// <summary>
	/// While the menu is enabled, any val opens the store page; while a dialog has disabled it,
	/// only val 1 does. Both paths save the local time as RatingDate.
	/// </summary>
	public void RateUsBtn(int val) {
		if (isMainMenuEnable) {
			isMainMenuEnable = true;
			RateUs.SetActive(false);
			PlayerPrefs.SetString("RatingDate", System.DateTime.Now.ToString());
			Application.OpenURL(ConsoliAds.Instance.RateUsURL());
			ConsoliAds.Instance.LogEvent("ButtonClick","MainMenuScene","RateUs");
		}
		else if (val == 1) {
			isMainMenuEnable = true;
			RateUs.SetActive(false);
			PlayerPrefs.SetString("RatingDate", System.DateTime.Now.ToString());
			Application.OpenURL(ConsoliAds.Instance.RateUsURL());
			ConsoliAds.Instance.LogEvent("ButtonClick","MainMenuScene","RateUs");
		 }
	}

	public void RemoveAdsUp() {
		// Starts a purchase of the first listed good by its id; this method sets no flag itself.
		Soomla.Store.StoreInventory.BuyItem(Soomla.SoomlaCore.goods[0].ItemId);
	}

	/// <summary>
	/// Setting the flag twice is skipped, so the banner is hidden only on the first call.
	/// </summary>
	public void remove_ads() {
		if (!PlayerPrefsX.GetBool("cowcattle_unlock_remove_ads"))
		{
			PlayerPrefsX.SetBool("cowcattle_unlock_remove_ads", true);
			ConsoliAds.Instance.HideBanner();
		}
	}

	void animateDialog(GameObject gameObj,Vector3 points)
	{
		// Moves in local space over 0.5 s with bounce easing.
		iTween.MoveTo(gameObj,iTween.Hash("position",points,"islocal",true,"easeType",iTween.EaseType.easeOutBounce,"time",0.5f));
	}

	public void RestoreBtnUp()
	{
		Soomla.Store.SoomlaStore.RestoreTransactions();
		ConsoliAds.Instance.LogEvent("ButtonClick","MainMenuScene","RestoreBtn");
	}

	/// <summary>
	/// Runs on both pause and resume and logs the same event whatever pauseStatus is.
	/// </summary>
	void OnApplicationPause(bool pauseStatus) {
		Debug.Log("Game is exit from MainMenu  scene****************************************************************");
			ConsoliAds.Instance.LogEvent("ExitGame","MainMenuScene","Game is Exit");
	}
}
