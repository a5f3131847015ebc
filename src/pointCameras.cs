using UnityEngine;

public class pointCameras : MonoBehaviour {
    public GameObject looktopoint;
	// Use this for initialization
	void Start () {
        // Found only once, so a sidelookat object must exist at start.
        looktopoint = GameObject.FindGameObjectWithTag("sidelookat");
    }
	
	// Update is called once per frame
	void Update () {
        transform.LookAt(looktopoint.transform.position);

    }
}
