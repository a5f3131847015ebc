using UnityEngine;

/// <summary>
/// Has no logic; it marks objects only by being attached.
/// </summary>
public class destinationSignal : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	}
}
