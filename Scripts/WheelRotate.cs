using UnityEngine;

/// <summary>
/// Wheel steering on the truck. Controlls.Switchuser turns it on in place of the manual controls, and off again.
/// </summary>
[System.Serializable]
public class WheelRotate : MonoBehaviour
{
}
