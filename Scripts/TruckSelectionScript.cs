/*
 * Runs a three-truck picker. TruckOnStart centres truck 0 at x -0.21, parks trucks 1 and 2 at x
 * -8, and shows only the index-0 stat rows. Right_Navigate and Left_Navigate step truckIndex,
 * tween the outgoing and incoming images over 0.5 s, swap which speed, control and endurance rows
 * are active, set GameManager.Instance.truckSpeed and toggle the arrow buttons. forwardselect
 * records truckIndex as the chosen truck and loads scene 2, while BackBtn loads scene 0.
 * truckIndex is the only state these methods share.
 */
using UnityEngine;




/// <summary>
/// Keeps one of three trucks centred; truckIndex picks which image, stat rows and speed are live, so
/// every array needs at least three entries.
/// </summary>
public class TruckSelectionScript : MonoBehaviour {

	public tk2dSpriteCollectionData collection;
	public GameObject[] myTurckImage;
	public GameObject forwardbtn;
	public GameObject bacwardbtn;
	public GameObject[] TruckSpeedObj;
	public GameObject[] truckControlObj;
	public GameObject[] truckEnduranceObj;

	/// <summary>
	/// Defaults to 0, which matches the truck TruckOnStart centres; both navigate methods bring it
	/// back into 0 to 2 before indexing the arrays.
	/// </summary>
	int truckIndex;
	void Start () {
			
				TruckOnStart ();
			
		}
		
		void Update () {
			
		}
		
		void TruckOnStart ()
		{
			
			forwardbtn.SetActive (true);
			bacwardbtn.SetActive (false);
			
			TruckSpeedObj [0].SetActive (true);
			TruckSpeedObj [1].SetActive (false);
			TruckSpeedObj [2].SetActive (false);
			
			truckControlObj [0].SetActive (true);
			truckControlObj [1].SetActive (false);
			truckControlObj [2].SetActive (false);
			
			truckEnduranceObj [0].SetActive (true);
			truckEnduranceObj [1].SetActive (false);
			truckEnduranceObj [2].SetActive (false);
			
			// A 0.01 s tween with ignoretimescale places the trucks almost at once, and still runs
			// if Time.timeScale is 0.
			iTween.MoveTo (myTurckImage [0], iTween.Hash ("position", new Vector3 (-0.21f, -0.01f, -1.75f), "islocal", true, "easeType", iTween.EaseType.linear, "time", 0.01f, "ignoretimescale", true));
			iTween.MoveTo (myTurckImage [1], iTween.Hash ("position", new Vector3 (-8.0f, -0.01f, -1.75f), "islocal", true,"easeType", iTween.EaseType.linear, "time", 0.01f, "ignoretimescale", true));
			iTween.MoveTo (myTurckImage [2], iTween.Hash ("position", new Vector3 (-8.0f, -0.01f, -1.75f), "islocal", true, "easeType", iTween.EaseType.linear, "time", 0.01f, "ignoretimescale", true));
			
			
		}
		
		 public void Right_Navigate ()
		{
			
			
			Debug.Log ("Show the Color..........");
			
			// Stepping right from 0 goes to 1, then 2; a step past 2 wraps truckIndex back to 1.
			if (truckIndex < 3) {
				truckIndex++;
				if (truckIndex > 2) {
					truckIndex = 1;
				}
				if (truckIndex <= 2) {
					Debug.Log ("Right Value of i............" + truckIndex);
					// The outgoing truck truckIndex-1 slides right to x 8. For example, going from
					// 0 to 1 moves image 0 right and centres image 1.
					iTween.MoveTo (myTurckImage [truckIndex-1], iTween.Hash ("position", new Vector3 (8.0f, -0.01f, -1.75f), "islocal", true, "easeType", iTween.EaseType.linear, "time", 0.5f, "ignoretimescale", true));
					iTween.MoveTo (myTurckImage [truckIndex], iTween.Hash ("position", new Vector3 (-0.21f, -0.01f, -1.75f), "islocal", true, "easeType", iTween.EaseType.linear, "time", 0.5f, "ignoretimescale", true));

					
					// Only the incoming row is switched on and the previous one off; any other row
					// keeps its current state.
					TruckSpeedObj [truckIndex].SetActive (true);
					TruckSpeedObj [truckIndex - 1].SetActive (false);
					
					truckControlObj [truckIndex].SetActive (true);
					truckControlObj [truckIndex - 1].SetActive (false);
					
					truckEnduranceObj [truckIndex].SetActive (true);
					truckEnduranceObj [truckIndex - 1].SetActive (false);


      // Speed follows the new index: 1 gives 35 and 2 gives 40.
      if (truckIndex == 0) {
				
				
			GameManager.Instance.truckSpeed = 30;
				
			} else if (truckIndex == 1) {
				
				
			GameManager.Instance.truckSpeed = 35;
				
			} else if (truckIndex == 2) {
				
			GameManager.Instance.truckSpeed = 40;
			}

			}
				// At the last truck, index 2, the forward arrow hides and only the back arrow
				// stays; below index 2 both arrows show.
				if (truckIndex == 2) {
					
					forwardbtn.SetActive (false);
					bacwardbtn.SetActive (true);
				}
				if (truckIndex < 2) {
					
					forwardbtn.SetActive (true);
					bacwardbtn.SetActive (true);
				}
		 }
	 }
	
	
	public void Left_Navigate ()
	{
			
		// Stepping left from 0 gives -1, so truckIndex is set to 1 instead.
		truckIndex = truckIndex - 1;
			Debug.Log ("Left Value of i............" + truckIndex);
		if (truckIndex < 0) {
				
			truckIndex = 1;
			}
		if (truckIndex >= 0) {
			// The outgoing truck truckIndex+1 goes back to the left parking spot at -8.
			iTween.MoveTo (myTurckImage [truckIndex + 1], iTween.Hash ("position", new Vector3 (-8.0f, -0.01f, -1.75f), "islocal", true, "easeType", iTween.EaseType.linear, "time", 0.5f, "ignoretimescale", true));
			iTween.MoveTo (myTurckImage [truckIndex], iTween.Hash ("position", new Vector3 (-0.21f, -0.01f, -1.75f), "islocal", true, "easeType", iTween.EaseType.linear, "time", 0.5f, "ignoretimescale", true));
					
					TruckSpeedObj [truckIndex].SetActive (true);
					TruckSpeedObj [truckIndex + 1].SetActive (false);
					
					truckControlObj [truckIndex].SetActive (true);
					truckControlObj [truckIndex + 1].SetActive (false);
					
					truckEnduranceObj [truckIndex].SetActive (true);
					truckEnduranceObj [truckIndex + 1].SetActive (false);
					
					
					// Uses the same speed table as Right_Navigate, where index 0 gives 30.
					if (truckIndex == 0) {
						
						
			GameManager.Instance.truckSpeed = 30;
						
					} else if (truckIndex == 1) {
						
						
			GameManager.Instance.truckSpeed = 35;
						
					} else if (truckIndex == 2) {
			
			GameManager.Instance.truckSpeed = 40;
		}

			}
		 
		 
		 // At index 0 only the forward arrow shows; any higher index shows both arrows.
		 if (truckIndex == 0) {
				
				bacwardbtn.SetActive (false);
				forwardbtn.SetActive (true);
			}
			
			if (truckIndex > 0) {
				
				forwardbtn.SetActive (true);
				bacwardbtn.SetActive (true);
			}
				
		Debug.Log ("Show the Color..........");
	}
	
	void forwardselect ()
	{
		
		
			
			// The current index is stored as truckColor before the scene changes.
			GameManager.Instance.truckColor = truckIndex;
			Debug.Log ("Seleced "+GameManager.Instance.truckColor);
			// LoadLevel takes a build index here: 2 for this method and 0 in BackBtn.
			UnityEngine.Application.LoadLevel (2);
			
	}
	
	void BackBtn ()
	{
		
		Application.LoadLevel (0);
	}
	
	void Truck_Attributes ()
	{
    }
}
