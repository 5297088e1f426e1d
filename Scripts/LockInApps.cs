/*
 * On the first launch only, records that launch and seeds the remove-ads flag, visit counter and
 * unlocked-track count.
 */
using UnityEngine;

public class LockInApps : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (!PlayerPrefsX.GetBool("isFirstTime", false))
		{
			PlayerPrefsX.SetBool("isFirstTime", true);
			PlayerPrefsX.SetBool("cowcattle_unlock_remove_ads", false);
			PlayerPrefs.SetInt("rating_dialog",0);
			PlayerPrefs.SetInt("trackcounter",1);
		}
	}
}
