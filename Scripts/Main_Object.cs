/*
 * Unity component that finds the Player object, picks a random value, and logs a screen view at
 * start and an event on pause.
 */
using UnityEngine;
using DG.Tweening;
 
public class Main_Object : MonoBehaviour
{
    GameObject setPlayerPos;
    int randomPos;
    
    void Start()
    {
        setPlayerPos = GameObject.Find("Player");
        // Integer Random.Range excludes the upper bound, so this yields 1 to 4.
        randomPos = Random.Range(1,5);
        ConsoliAds.Instance.LogScreen("MainMenu Screen");
    }

    void OnApplicationPause(bool pauseStatus){
        // Runs on every pause callback, whether pauseStatus is true or false.
        ConsoliAds.Instance.LogEvent("ExitGame", "FinalScene","Game is Exit",0);
    }
}
