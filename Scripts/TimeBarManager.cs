using UnityEngine;
using DG.Tweening;

public class TimeBarManager : MonoBehaviour {

	// Use this for initialization
	void Start () {

		if (GameManager.Instance.pauseStatus == false)
		{

		}

	}
	
	// Update is called once per frame
	void Update () {

		// At 1 or below, updates stop and the bar keeps its last width.
		if (GameManager.Instance.pauseStatus == false && GameManager.Instance.timerTime > 1)
		{
			// Height stays at 20.
			GameObject.Find("UpperBar").GetComponent<tk2dSlicedSprite>().dimensions = new Vector2(GameManager.Instance.timerTime, 20);
		}


	}
}
