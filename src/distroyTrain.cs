using UnityEngine;

public class distroyTrain : MonoBehaviour {

	/// <summary>
	/// Static, so it survives scene reloads. After the first hit in a session, later instances
	/// never destroy themselves.
	/// </summary>
	public static bool once = false;
	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {

	}

	void OnTriggerEnter(Collider col){
	
		if (col.gameObject.tag == "dummyTrain") {
			Destroy (col.gameObject);
			if(!once){
				Destroy (gameObject);
				once = true;
			}

		}
	}
}
