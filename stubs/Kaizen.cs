// Stand-in for the Kaizen ads manager component that the scenes hold. There is no ad service here,
// so ShowAds only logs that an ad is asked for.
using UnityEngine;

public class Kaizen : MonoBehaviour {

	public void ShowAds () {
		Debug.Log ("Kaizen.ShowAds: an ad is asked for");
	}
}
