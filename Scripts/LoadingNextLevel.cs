/*
 * Shows a level preview and a loading panel once GameManager raises nextlevel, then widens a
 * loading bar in timed steps. Start must run first, because it finds and hides the objects that
 * Update and the coroutine use later.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;


public class LoadingNextLevel : MonoBehaviour 
{
	public GameObject []	levelpre;
	GameObject UpperBarLoading;
	GameObject LoadingNxt;
	void Start () 
	{
		levelpre = new GameObject [10];

		for(int i = 1; i <= 10; i++)
		{
			levelpre[i-1] = GameObject.Find("LevelPre" + i);
			levelpre[i-1].SetActive(false);
		}
		LoadingNxt = GameObject.Find ("LoadingNextLevel");
		UpperBarLoading	= GameObject.Find ("LoadingUppers");
		LoadingNxt.SetActive(false);
		UpperBarLoading.GetComponent<tk2dSlicedSprite> ().dimensions = new Vector2 (0, 20);
	}

	void Update()
	{
		if(GameManager.Instance.nextlevel)
		{

				Debug.Log("Loading Screeen.............");
				levelpre[GameManager.Instance.currentLevel - 1].SetActive(true);	
				LoadingNxt.SetActive (true);
				StartCoroutine (LoadingWait(1));
				GameManager.Instance.nextlevel = false;

		}
	}


	public void RateUsBtn()
	{
		Application.OpenURL(GameManager.Instance.RateUsUrl);
		ConsoliAds.Instance.LogEvent("ButtonClick","FinalScene","RateUs",0);


	}


	/// <summary>
	/// Each call waits 0.05 s, sets the width to i, adds 3 and starts a new call while i is under
	/// 800. Starting from 1, the widths run 1, 4, ..., 799, which is 267 steps, about 13 s.
	/// </summary>
	public IEnumerator LoadingWait(int i)
	{
				yield return new WaitForSeconds(0.05f);
				UpperBarLoading.GetComponent<tk2dSlicedSprite> ().dimensions = new Vector2 (i,20);
				i +=3;
		if(i < 800)
		{
				StartCoroutine (LoadingWait(i));
		}
	}


}
