using UnityEngine;

public class mainMenuTrain : MonoBehaviour {
    public Transform postionObject;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// A dummy train entering here jumps back to postionObject's position and rotation.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "dummyTrain")
        {
            col.gameObject.transform.position = postionObject.position;
            col.gameObject.transform.rotation = postionObject.rotation;
        }
    }
}
