/*
 * When the player enters this trigger, the tagged camera holder is swapped for actionCamera and
 * switched back after invokeTime seconds.
 */
using UnityEngine;

public class actionCameraActivator : MonoBehaviour {
	public GameObject cameraHolder;
	public GameObject actionCamera;
	public float invokeTime;
	// Use this for initialization
	void Start () {

		cameraHolder = GameObject.FindGameObjectWithTag ("cameraHolder");
		actionCamera.SetActive (false);
		
	}
	
	// Update is called once per frame
	void Update () {
		// Re-finds the holder if it was missing at Start. The tag lookup sees only active objects.
		if(!cameraHolder)
			cameraHolder = GameObject.FindGameObjectWithTag ("cameraHolder");
	}

	void OnTriggerEnter(Collider col){
		
		if (col.tag == "Player") {
			cameraHolder.SetActive (false);
			actionCamera.SetActive (true);
			// Invoke runs on scaled time, so the switch back waits while the game is frozen.
			Invoke ("actioncam", invokeTime);
		}
	}

	void actioncam(){
		
		actionCamera.SetActive (false);
		cameraHolder.SetActive (true);
	}
}
