using UnityEngine;




/// <summary>
/// Keeps one of three trucks centred; index i picks which image, stat rows and speed are live, so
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

	int i;
	void Start () {
			
				TruckOnStart ();
			
		}
		
		void Update () {
			
		}
		
		/// <summary>
		/// Puts truck 0 at the centre x of -0.21 and parks the others to the left at -8. The 0.01s
		/// tween places them at once, and ignoring time scale lets it run while paused.
		/// </summary>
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
			
			iTween.MoveTo (myTurckImage [0], iTween.Hash ("position", new Vector3 (-0.21f, -0.01f, -1.75f), "islocal", true, "easeType", iTween.EaseType.linear, "time", 0.01f, "ignoretimescale", true));
			iTween.MoveTo (myTurckImage [1], iTween.Hash ("position", new Vector3 (-8.0f, -0.01f, -1.75f), "islocal", true,"easeType", iTween.EaseType.linear, "time", 0.01f, "ignoretimescale", true));
			iTween.MoveTo (myTurckImage [2], iTween.Hash ("position", new Vector3 (-8.0f, -0.01f, -1.75f), "islocal", true, "easeType", iTween.EaseType.linear, "time", 0.01f, "ignoretimescale", true));
			
			
		}
		
		 public void Right_Navigate ()
		{
			
			
			Debug.Log ("Show the Color..........");
			
			// Stepping right from 0 goes to 1, then 2; a step past 2 wraps i back to 1.
			if (i < 3) {
				i++;
				if (i > 2) {
					i = 1;
				}
				if (i <= 2) {
					Debug.Log ("Right Value of i............" + i);
					// The outgoing truck leaves to the right at x 8 while the new one slides to
					// the centre over half a second.
					iTween.MoveTo (myTurckImage [i-1], iTween.Hash ("position", new Vector3 (8.0f, -0.01f, -1.75f), "islocal", true, "easeType", iTween.EaseType.linear, "time", 0.5f, "ignoretimescale", true));
					iTween.MoveTo (myTurckImage [i], iTween.Hash ("position", new Vector3 (-0.21f, -0.01f, -1.75f), "islocal", true, "easeType", iTween.EaseType.linear, "time", 0.5f, "ignoretimescale", true));

					
					TruckSpeedObj [i].SetActive (true);
					TruckSpeedObj [i - 1].SetActive (false);
					
					truckControlObj [i].SetActive (true);
					truckControlObj [i - 1].SetActive (false);
					
					truckEnduranceObj [i].SetActive (true);
					truckEnduranceObj [i - 1].SetActive (false);


      // Speed follows the index: 30, 35 or 40.
      if (i == 0) {
				
				
			GameManager.Instance.truckSpeed = 30;
				
			} else if (i == 1) {
				
				
			GameManager.Instance.truckSpeed = 35;
				
			} else if (i == 2) {
				
			GameManager.Instance.truckSpeed = 40;
			}

			}
				if (i == 2) {
					
					forwardbtn.SetActive (false);
					bacwardbtn.SetActive (true);
				}
				if (i < 2) {
					
					forwardbtn.SetActive (true);
					bacwardbtn.SetActive (true);
				}
		 }
	 }
	
	
	public void Left_Navigate ()
	{
			
		// Stepping left from 0 gives -1, so i is set to 1 instead.
		i = i - 1;
			Debug.Log ("Left Value of i............" + i);
		if (i < 0) {
				
			i = 1;
			}
		if (i >= 0) {
			// The outgoing truck i+1 goes back to the left parking spot at -8.
			iTween.MoveTo (myTurckImage [i + 1], iTween.Hash ("position", new Vector3 (-8.0f, -0.01f, -1.75f), "islocal", true, "easeType", iTween.EaseType.linear, "time", 0.5f, "ignoretimescale", true));
			iTween.MoveTo (myTurckImage [i], iTween.Hash ("position", new Vector3 (-0.21f, -0.01f, -1.75f), "islocal", true, "easeType", iTween.EaseType.linear, "time", 0.5f, "ignoretimescale", true));
					
					TruckSpeedObj [i].SetActive (true);
					TruckSpeedObj [i + 1].SetActive (false);
					
					truckControlObj [i].SetActive (true);
					truckControlObj [i + 1].SetActive (false);
					
					truckEnduranceObj [i].SetActive (true);
					truckEnduranceObj [i + 1].SetActive (false);
					
					
					if (i == 0) {
						
						
			GameManager.Instance.truckSpeed = 30;
						
					} else if (i == 1) {
						
						
			GameManager.Instance.truckSpeed = 35;
						
					} else if (i == 2) {
			
			GameManager.Instance.truckSpeed = 40;
		}

			}
		 
		 
		 // On the first truck only the forward button shows.
		 if (i == 0) {
				
				bacwardbtn.SetActive (false);
				forwardbtn.SetActive (true);
			}
			
			if (i > 0) {
				
				forwardbtn.SetActive (true);
				bacwardbtn.SetActive (true);
			}
				
		Debug.Log ("Show the Color..........");
	}
	
	void forwardselect ()
	{
		
		
			
			// The chosen index is stored before scene 2 loads.
			GameManager.Instance.truckColor = i;
			Debug.Log ("Seleced "+GameManager.Instance.truckColor);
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
