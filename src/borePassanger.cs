/*
 * Holds the scene in a passenger-boarding state. Start hides the camera holder and train stubs and
 * shows the boarding UI. Update waits until no active object tagged "passanger" remains, then
 * restores the cameras and stubs, hides the UI and destroys this object.
 */
using UnityEngine;

public class borePassanger : MonoBehaviour {


	public GameObject allcamerasHolder;
	public bool bored;
	public GameObject passangers;
	public GameObject passangerboringui;
	public GameObject trainStubs;

	// Use this for initialization
	void Start () {

		allcamerasHolder.SetActive (false);
		passangerboringui.SetActive (true);
		trainStubs.SetActive (false);



	}
	
	// Update is called once per frame
	void Update () {
		if(!allcamerasHolder)
			allcamerasHolder = GameObject.FindGameObjectWithTag ("cameraHolder");
		if(!passangerboringui)
			passangerboringui = GameObject.FindGameObjectWithTag ("passangerBoring");
		if (!trainStubs)
			trainStubs = GameObject.FindGameObjectWithTag ("trainStubs");


		// The lookup returns null once every passenger is destroyed or inactive, which ends the
		// wait.
		passangers = GameObject.FindGameObjectWithTag ("passanger");
		if (!bored) {
			if (!passangers) {
				if(!bored){
					allcamerasHolder.SetActive (true);
					passangerboringui.SetActive (false);
					trainStubs.SetActive (true);
					Destroy (gameObject);
					bored = true;
				}
			}

		}

	}



}
