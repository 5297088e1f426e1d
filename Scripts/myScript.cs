/*
 * On each enable, shows interstitial adSeq unless the stored remove-ads flag is set.
 */
using UnityEngine;

public class myScript : MonoBehaviour
{

    public int adSeq;

    void OnEnable ()
	{

            if (!PlayerPrefsX.GetBool("cowcattle_unlock_remove_ads"))
                ConsoliAds.Instance.ShowInterstitial(adSeq);
      	}
	

	void Start ()
	{
	
	}

	void Update ()
	{
	
	}
}
