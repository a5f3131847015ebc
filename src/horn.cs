/*
 * Turns the horn sound on and off by activating or deactivating the assigned audio object.
 */
using UnityEngine;

public class horn : MonoBehaviour {

	public GameObject audioSource;

	// Use this for initialization
	void Start () {
		
	}

	public void hornOn(){

		audioSource.SetActive (true);
	}
	public void hornOff(){

		audioSource.SetActive (false);
	}

}
