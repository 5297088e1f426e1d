/*
 * Each frame writes GameManager.timerTime into the Timetext mesh. When setProgress is raised, it
 * clears the flag and adds life and vanMove into beforelife and beforevan, which Start resets to 2
 * and -1.
 */
using UnityEngine;

public class Testing : MonoBehaviour {

	public GameObject tyrerotate1;
	public GameObject tyrerotate2;
	public GameObject tyrerotate3;
	public GameObject tyrerotate4;
	public GameObject tyrerotate5;
	public GameObject tyrerotate6;
	GameObject UpperBar;
	// Use this for initialization
	void Start () {
		GameManager.Instance.beforevan = -1;
		GameManager.Instance.beforelife = 2;
	}
	
	// Update is called once per frame
	void Update () {
	
		
		GameObject.Find("Timetext").GetComponent<tk2dTextMesh>().text = "" +GameManager.Instance.timerTime ;
		if(GameManager.Instance.setProgress)
		{
			GameManager.Instance.setProgress = false;
			setLevelProgress();
		}
	}

	public void setLevelProgress()
	{
		GameManager.Instance.beforelife  += GameManager.Instance.life;
		GameManager.Instance.beforevan += GameManager.Instance.vanMove;
	}
				
}
