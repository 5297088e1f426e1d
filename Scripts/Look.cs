/*
 * Turns this object every frame to face the directionalArrow target for GameManager's current
 * level, with level n using element n-1.
 */
using UnityEngine;

public class Look : MonoBehaviour 
{
	/// <summary>
	/// Indexed by level minus one, so it needs one entry for each level that should be tracked.
	/// </summary>
	public GameObject[] directionalArrow;

	void Start () 
	{

	}
	
	void Update () 
	{

		// Re-aims every frame, so level changes apply at once; past the last target it keeps its last aim.
		if (GameManager.Instance.currentLevel > directionalArrow.Length)
			return;
		this.gameObject.transform.LookAt( directionalArrow[GameManager.Instance.currentLevel -1].transform);
	}



	/// <summary>
	/// Uses the same level-to-target mapping as Update, but only for levels 1 to 6; any other level
	/// leaves the rotation unchanged.
	/// </summary>
	void Arrow_Direction_Method()
	{
		if(GameManager.Instance.currentLevel == 1)
		{
			this.gameObject.transform.LookAt(directionalArrow[0].transform);
		}
		if(GameManager.Instance.currentLevel == 2)
		{
			this.gameObject.transform.LookAt(directionalArrow[1].transform);
		}
		if(GameManager.Instance.currentLevel == 3)
		{
			this.gameObject.transform.LookAt(directionalArrow[2].transform);
		}
		if(GameManager.Instance.currentLevel == 4)
		{
			this.gameObject.transform.LookAt(directionalArrow[3].transform);
		}
		if(GameManager.Instance.currentLevel == 5)
		{
			this.gameObject.transform.LookAt(directionalArrow[4].transform);
		}
		if(GameManager.Instance.currentLevel == 6)
		{
			this.gameObject.transform.LookAt(directionalArrow[5].transform);
		}
	}




}
