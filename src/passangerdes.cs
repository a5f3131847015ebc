using UnityEngine;

public class passangerdes : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Removes any passenger reaching this trigger. Other colliders are ignored.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "passanger")
        {
            Destroy(col.gameObject);
        }
    }
}
