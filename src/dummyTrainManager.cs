/*
 * Keeps a background dummy train in play. Whenever no object tagged "dummyTrain" exists and the
 * cooldown flag is clear, it spawns a new one at a start point chosen by the current level. Each
 * spawn sets show, and showFalse clears it 5 seconds later. So a replacement appears at most once
 * per 5 seconds, and only while no dummy train is found.
 */
using UnityEngine;

public class dummyTrainManager : MonoBehaviour {
	public GameObject dummyTrain;
	public Transform[] positions;
	public GameObject objectToBeInstentiate;

	/// <summary>
	/// Cooldown flag that is true for 5 seconds after each spawn.
	/// </summary>
	public bool show;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		dummyTrain = GameObject.FindGameObjectWithTag ("dummyTrain");
		if (!dummyTrain && !show) {
			// Start points by level: levels 0, 1 and 5 use positions[0], levels 2, 3 and 6 to 9
			// use positions[1], and level 4 uses positions[3]. So positions needs at least four
			// entries. Any other level spawns nothing and leaves show false, so the check repeats
			// every frame.
			if (PlayerPositionManager.currentLevel == 0) {
				Debug.Log ("ho gya");
				Instantiate (objectToBeInstentiate, positions [0].position, positions [0].rotation);
				show = true;
				Invoke ("showFalse", 5.0f);
			}
			if (PlayerPositionManager.currentLevel == 1) {
			
				Instantiate (objectToBeInstentiate, positions [0].position, positions [0].rotation);
				show = true;
				Invoke ("showFalse", 5.0f);
			
			}
			if (PlayerPositionManager.currentLevel == 2) {
			
				Instantiate (objectToBeInstentiate, positions [1].position, positions [1].rotation);
				show = true;
				Invoke ("showFalse", 5.0f);
			
			}
			if (PlayerPositionManager.currentLevel == 3) {
			
				Instantiate (objectToBeInstentiate, positions [1].position, positions [1].rotation);
				show = true;
				Invoke ("showFalse", 5.0f);
			
			}
			if (PlayerPositionManager.currentLevel == 4) {
			
				Instantiate (objectToBeInstentiate, positions [3].position, positions [3].rotation);
				show = true;
				Invoke ("showFalse", 5.0f);
			
			}
			if (PlayerPositionManager.currentLevel == 5) {
			
				Instantiate (objectToBeInstentiate, positions [0].position, positions [0].rotation);
				show = true;
				Invoke ("showFalse", 5.0f);
			
			}
			if (PlayerPositionManager.currentLevel == 6) {
			
				Instantiate (objectToBeInstentiate, positions [1].position, positions [1].rotation);
				show = true;
				Invoke ("showFalse", 5.0f);
			
			}
			if (PlayerPositionManager.currentLevel == 7) {
			
				Instantiate (objectToBeInstentiate, positions [1].position, positions [1].rotation);
				show = true;
				Invoke ("showFalse", 5.0f);
			
			}
			if (PlayerPositionManager.currentLevel == 8) {
			
				Instantiate (objectToBeInstentiate, positions [1].position, positions [1].rotation);
				show = true;
				Invoke ("showFalse", 5.0f);
			
			}
			if (PlayerPositionManager.currentLevel == 9) {
				Instantiate (objectToBeInstentiate, positions [1].position, positions [1].rotation);
				show = true;
				Invoke ("showFalse", 5.0f);
			}
		}
	}

	void showFalse(){
		show = false;
	}

}
