/*
 * Cycles through a set of cameras, keeping only the camera at camIndex active.
 */
using UnityEngine;

public class cameraChanger : MonoBehaviour {

	public GameObject[] cameras;
	public int camIndex;
	// Use this for initialization
	void Start () {
		camIndex = 1;
		for (int i = 0; i < cameras.Length; i++) {
			if(i == 0)
				cameras [i].SetActive (true);
			else
				cameras [i].SetActive (false);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void changeCamera(){
		
		// From the starting value 1, calls give 2, 3, 4 and 5, then wrap to 0. An index past the
		// array hides every camera.
		if (camIndex > 4)
			camIndex = 0;
		else
			camIndex++;

		for (int i = 0; i < cameras.Length; i++) {
			if (camIndex == i)
				cameras [i].SetActive (true);
			else
				cameras [i].SetActive (false);
			
		}
	}
}
