using UnityEngine;

public class dummyTrain : MonoBehaviour {
	public float speed;
	Rigidbody train;

	// Use this for initialization
	void Start () {
		train = GetComponent<Rigidbody> ();

	}
	
	// Update is called once per frame
	void Update () {
		// Force is applied once per rendered frame, so acceleration depends on frame rate.
		train.AddForce (0, 0, speed);
	}
}
