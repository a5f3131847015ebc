/*
 * Runs the vehicle picker, where index selects one of three trains. The left and right buttons
 * step index with wrap-around, save it as "selectedVehicle" and switch the visible description.
 * Each frame Update activates the camera that matches index, and ColorLockManager reads the same
 * index. vehiclesSelection saves the index and moves to level selection.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectionManager : MonoBehaviour {

	public GameObject[] vehicles;
	public GameObject[] descriptions;
	public int index;
	public Text trainName;
	public string levelName;
	public GameObject camera1;
	public GameObject camera2;
	public GameObject camera3;
	// Use this for initialization
	void Awake () {
		// Time.timeScale persists across scenes and may still be 0 from a frozen level menu.
		Time.timeScale = 1.0f;
	}
	
	// Update is called once per frame
	void Update () {
	
		// An index outside 0..2 leaves the cameras as they were.
		switch(index){
		case 0:
			camera1.SetActive (true);
			camera2.SetActive (false);
			camera3.SetActive (false);

			break;
		case 1:
			camera1.SetActive (false);
			camera2.SetActive (true);
			camera3.SetActive (false);

			break;
		case 2:
			camera1.SetActive (false);
			camera2.SetActive (false);
			camera3.SetActive (true);

			break;
		}

	}

	public void backToMain(){
		
		Application.LoadLevel ("StartMenu");
	}

	public void vehiclesSelection(){
		
		PlayerPrefs.SetInt ("selectedVehicle", index);
		Application.LoadLevel ("levelSelection");
	}
	public void changeDiscription(int number){

		for (int i = 0; i < descriptions.Length; i++) {
			if (number == i) {
				descriptions [i].SetActive (true);
			} else
				descriptions [i].SetActive (false);
		}
	}
	void showAndHide(int number){
		
		for (int i = 0; i < vehicles.Length; i++) {
			
			if (number == i) {
				vehicles [i].SetActive (true);
			} else
				vehicles [i].SetActive (false);
		}
	}

	public void nameTrain(){

		switch(index){
		case 0:
			trainName.text = "MAHARAJAS EXPRESS";
			break;
		case 1:
			trainName.text = "DECCAN ODYSSEY";
			break;
		case 2:
			trainName.text = "MALL GARI";
			break;
		}
	}
	public void moveLeft(){

		// Wraps from the first train to the last, so 0 goes to 2.
		if (index <= 0) {
			index = 2;
			PlayerPrefs.SetInt ("selectedVehicle", index);
		} else {

			index--;
			PlayerPrefs.SetInt ("selectedVehicle", index);
		}	
		changeDiscription (index);
	}

	public void moveRight(){

		if (index >= 2) {
			
			// Setting -1 and then incrementing gives 0, so 2 wraps to the first train.
			index = -1;
			index++;
			PlayerPrefs.SetInt ("selectedVehicle", index);

		} else {
			
			index++;
			PlayerPrefs.SetInt ("selectedVehicle", index);
		}
		changeDiscription (index);
	}
}
