using UnityEngine;

public class dummyTrain : MonoBehaviour {
	public float speed;
	Rigidbody train;

	// Use this for initialization
	void Start () {
		train = GetComponent<Rigidbody> ();

	}
	
	// FixedUpdate is called once per physics step
	void FixedUpdate () {
		// Force is applied once per physics step, so acceleration does not depend on frame rate.
		train.AddForce (0, 0, speed);
	}
}
