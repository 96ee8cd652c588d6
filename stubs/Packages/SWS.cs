// Stand-in for the Simple Waypoint System asset package (SWS): the speed field only, no path.
using UnityEngine;

namespace SWS
{
	public class splineMove : MonoBehaviour
	{
		public float speed;
	}
}
