using UnityEngine;

public class passanger : MonoBehaviour {
    public UnityEngine.AI.NavMeshAgent mAgent;
    public GameObject destination;
	// Use this for initialization
	void Start () {
        mAgent = GetComponent<UnityEngine.AI.NavMeshAgent>();
	}
	
	// Update is called once per frame
	void Update () {
        // Set every frame so the agent keeps following a moving destination.
        mAgent.SetDestination(destination.transform.position);
	}
}
