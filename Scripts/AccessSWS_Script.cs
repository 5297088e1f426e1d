/*
 * Logs a debug message every frame while the shared static flag is set, and each instance's Start
 * clears that flag.
 */
using UnityEngine;

[AddComponentMenu("Simple Waypoint System/splineMove")]
public class AccessSWS_Script : MonoBehaviour
{
    /// <summary>
    /// Static, so one value is shared by every instance and by any other code that sets it.
    /// </summary>
    public static bool animationMove;

    void Start()
    {
        animationMove = false;
    }

    void Update()
    {
        if (animationMove)
        {
            Animation_DisableComponent();
        }
    }
    
    void Animation_DisableComponent()
    {
        Debug.Log("SWS.............................");
    }
}
