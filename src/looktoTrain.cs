using UnityEngine;

public class looktoTrain : MonoBehaviour {
    public GameObject train;
	// Use this for initialization
	void Start () {
        // Found only once, so a Lookat object must exist at start.
        train = GameObject.FindGameObjectWithTag("Lookat");
	}
	
	// Update is called once per frame
	void Update () {
        transform.LookAt(train.transform.position);
    }
}
