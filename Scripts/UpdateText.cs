/*
 * Each frame, writes the attached rigidbody's speed, times three and rounded up, into the text
 * mesh of the scene object named SpeedText.
 */
using UnityEngine;

public class UpdateText : MonoBehaviour
{
    GameObject speedTextObj;
    tk2dTextMesh speedText;
    GameObject leftSilencer;
    GameObject rightSilencer;
    private bool firstTime;

    // Use this for initialization
    void Start()
    {
        firstTime = true;
        speedTextObj = GameObject.Find("SpeedText");
        speedText = speedTextObj.GetComponent<tk2dTextMesh>();
    }

    // Update is called once per frame
    void Update()
    {

        // For example, a magnitude of 2.1 becomes 6.3 and shows as 7.
        speedText.text = Mathf.Ceil(rigidbody.velocity.magnitude * 3).ToString();

    }
}
