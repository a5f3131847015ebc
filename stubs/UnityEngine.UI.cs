// Stand-in for the Unity engine's UI and navigation parts (UnityEngine.UI, UnityEngine.AI), not
// rebuilt here: the members src/ calls. A NavMeshAgent walks straight to its destination.
using System;

namespace UnityEngine.UI {

	public class Text : Component {
		public string text = "";
	}

	public class Button : Component {
		public bool interactable = true;
	}

	public class Image : Component {
		public Sprite sprite;
	}

	public class Scrollbar : Component {
		float amount;
		public float value { get { return amount; } set { amount = Math.Clamp (value, 0, 1); } }
	}

	public class Slider : Component {
		public float minValue, maxValue = 1;
		float amount;
		public float value { get { return amount; } set { amount = Math.Clamp (value, minValue, maxValue); } }
	}
}

namespace UnityEngine.AI {

	public class NavMeshAgent : MonoBehaviour {
		public float speed = 3.5f;
		Vector3 target;
		bool going;

		public bool SetDestination (Vector3 target) {
			this.target = target;
			return going = true;
		}

		void Update () {
			float left = Vector3.Distance (target, transform.position), step = speed * Time.deltaTime;
			if (going)
				transform.position = left <= step ? target : transform.position + (target - transform.position) * (step / left);
		}
	}
}
