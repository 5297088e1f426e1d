using UnityEngine;

public class RotateW : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Spins about the local z axis at 100 degrees per second, independent of frame rate.
		gameObject.transform.Rotate(Vector3.forward*(Time.deltaTime*100), Space.Self);
	}
}
