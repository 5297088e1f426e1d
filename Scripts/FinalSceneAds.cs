using UnityEngine;

public class FinalSceneAds : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Added with each result dialog; shows the banner unless ads were bought off.
		if (!PlayerPrefsX.GetBool("cowcattle_unlock_remove_ads"))
			ConsoliAds.Instance.ShowBanner(0);
	}
}
