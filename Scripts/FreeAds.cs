using UnityEngine;

public class FreeAds : MonoBehaviour {

	// Use this for initialization
	void Start () 
    {
        // Runs once per scene start, showing interstitial index 0.
        ConsoliAds.Instance.ShowInterstitial(0);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
