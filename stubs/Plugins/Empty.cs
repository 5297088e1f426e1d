// Stand-ins for SmoothFollow, the Simple Waypoint System's splineMove and DOTween: empty, as the scripts only hold, switch or import them.
public class SmoothFollow : UnityEngine.MonoBehaviour
{
}

namespace SWS
{
	public class splineMove : UnityEngine.MonoBehaviour
	{
	}
}

namespace DG.Tweening
{
}
