using UnityEngine;

public class lookKroCamera : MonoBehaviour {
    public GameObject camerapoint;
    public string tagName;
	// Use this for initialization
	void Start () {
        // Looked up once. If nothing carries tagName, the camera simply stays put.
        camerapoint =  GameObject.FindGameObjectWithTag(tagName);
        
    }
	
	// Update is called once per frame
	void Update () {
        if (camerapoint)
        {
            this.transform.position = camerapoint.transform.position;
            this.transform.rotation = camerapoint.transform.rotation;
        }

    }
}
