/*
 * Keeps a SmoothFollow reference that is never used; all three hooks are empty.
 */
using UnityEngine;

[System.Serializable]
public class MyCamera : MonoBehaviour
{

	private SmoothFollow myplayerTarget;



	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}



	public virtual void Main()
	{
	}
}
