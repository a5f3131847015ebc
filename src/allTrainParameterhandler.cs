/*
 * Each frame measures the distance from the player to the current destination and shows it with
 * the train's forward speed as text. It raises a warning when the train approaches too fast. The
 * destination trigger swaps destination to the next stop.
 */
using UnityEngine;
using UnityEngine.UI;

public class allTrainParameterhandler : MonoBehaviour {
	public GameObject player;
	public GameObject destination;
	public float distanceToDestination;

	public Text distanto;
	public Text TrainSpeed;

	public tranformForwordTrain mTransformForwordTrain;

	public GameObject warningImag;

	// Use this for initialization
	void Start () {
		
	}
		
	// Update is called once per frame
	void Update () {
		
		if(!player)
			player = GameObject.FindGameObjectWithTag ("Player");
		if(!destination)
			destination = GameObject.FindGameObjectWithTag ("destination");
		if(!mTransformForwordTrain)
			mTransformForwordTrain = FindObjectOfType<tranformForwordTrain>();

		distanceToDestination = Vector3.Distance (player.transform.position, destination.transform.position);

		// Example: speed 120 at 140 units shows the warning, while the same speed at 150 units or
		// more does not.
		if (mTransformForwordTrain.Velocity.z > 100 && distanceToDestination < 150) {
			warningImag.SetActive (true);
		} else
			warningImag.SetActive (false);


		distanto.text = distanceToDestination.ToString();
		TrainSpeed.text = mTransformForwordTrain.Velocity.z.ToString ();
	}
}
