/*
 * Acts as a station trigger for the train. Arriving slowly spawns the passenger view, and staying
 * inside under speed 35 either completes the level or hands the route to nextDes. Passing too fast
 * starts a delayed missed-station check. It reads the train's forward velocity from
 * tranformForwordTrain and reports outcomes to GameManager.
 */
using UnityEngine;

public class destination : MonoBehaviour {

	public bool finishPoint;

	GameManager mGameManager;
	public tranformForwordTrain mtrain;

	public GameObject destinationCamera;
	public GameObject allcAmeras;

	public GameObject nextDes;

	public allTrainParameterhandler allparameter;

	public GameObject passangerView;
	public GameObject passangerBoringUI;

	public GameObject positionforInstentiate;

	public bool stationMissing;
	// Use this for initialization
	void Start () {

		mGameManager = FindObjectOfType<GameManager> ();
		mtrain = FindObjectOfType<tranformForwordTrain> ();

	}
	
	// Update is called once per frame
	void Update () {
	}


	void OnTriggerStay(Collider col){

		if (col.tag == "Player") {
			if (mtrain.Velocity.z < 35) {
					
				if (finishPoint) {
					mGameManager.levelComplete ();
				} else {
					// Retagging this object and pointing allparameter at nextDes moves the
					// distance readout and the next stop forward. This runs on every stay step
					// while the train is slow.
					this.gameObject.tag = "change";
					nextDes.SetActive (true);
					allparameter.destination = nextDes;
					stationMissing = false;
				}

			}
		}
	}

	void OnTriggerEnter(Collider col){
		
		if (!finishPoint) {
			
			if (col.tag == "Player" && mtrain.Velocity.z < 45) {
				
				passangerBoringUI.SetActive (true);
				Instantiate(passangerView, positionforInstentiate.transform.position, positionforInstentiate.transform.rotation);

			} else if (col.tag == "Player") {
				
				// A player entering at 45 or more starts a 10-second miss check. Staying inside
				// under 35 clears the flag first.
				stationMissing = true;
				Invoke ("missingChecker", 10.0f);
			}
		}
	}

	void desCam(){
		allcAmeras.SetActive (true);
		destinationCamera.SetActive (false);

	}

	/// <summary>
	/// Example: the train enters at 50, never drops below 35, and is 180 units from the tracked
	/// destination 10 seconds later, so stationMissed is called. At 90 units it would not be.
	/// </summary>
	void missingChecker(){
		if (stationMissing) {
			if (allparameter.distanceToDestination > 100) {
			
				mGameManager.stationMissed();
			}
		}

	}
}
