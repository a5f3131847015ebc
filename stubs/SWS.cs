// Stand-in for the Simple Waypoint System asset's splineMove: it moves its object along z at mySpeed.
using UnityEngine;

namespace SWS {

	public class splineMove : MonoBehaviour {
		public float mySpeed;

		void Update () {
			transform.position += new Vector3 (0, 0, mySpeed * Time.deltaTime);
		}
	}
}
