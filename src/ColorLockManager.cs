/*
 * Runs the unlock flow on the vehicle-selection screen. Each frame it shows the buy button only
 * when the selected train's unlock preference is not yet 1, and a finished rewarded ad sets that
 * preference. watchAdToUnlock opens the ad dialog and remembers a preference key.
 * ShowRewardedVideo then plays the ad or shows the no-connection panel, and HandleShowResult
 * writes the unlock for the current selection index. Button lock state is applied from
 * ColorsAndVinal when the scene starts.
 */
using UnityEngine.Advertisements;
using UnityEngine;
using UnityEngine.UI;

public class ColorLockManager : MonoBehaviour {
	/// <summary>
	/// Preference key captured by watchAdToUnlock and written as 1 by unlockColorAndVinal. It stays
	/// null until the dialog has been opened once.
	/// </summary>
	string saveThisPrefs;
	public GameObject[] colorBTN;
	public GameObject watchAdDailog;
	public GameObject notInternet;
	public GameObject buyBtn;


	public SelectionManager mSelectionManager;

	int colorOne;
	int colorTwo;
	int colorThree;
	int colorFour;
	int colorFive;
	int vinalOne;
	int vinalTwo;
	int vinalThree;
	int vinalFour;
	int vinalFive;

	/// <summary>
	/// One slot per colorBTN entry in the same order, where zero means locked. colorBTN needs at
	/// least ten entries, because lockUnlock indexes it up to this array's length.
	/// </summary>
	private int[] ColorsAndVinal = new int[10];
	// Use this for initialization
	void Awake () {
		watchAdDailog.SetActive (false);
	}

	void Start(){
		
		lockUnlock ();
	}

	// Update is called once per frame
	void Update () {

		// Index 0 is the free train. Indexes 1 and 2 map to the "train2" and "train3" keys that
		// HandleShowResult sets, and any other index leaves the button as it was.
		switch(mSelectionManager.index){
		case 0:
			buyBtn.SetActive (false);
			break;
		case 1:

			if (PlayerPrefs.GetInt ("train2") == 1) {
				buyBtn.SetActive (false);
			}else
				buyBtn.SetActive (true);
			break;
		case 2:
			if (PlayerPrefs.GetInt ("train3") == 1) {
				buyBtn.SetActive (false);
			}else
				buyBtn.SetActive (true);

			break;
		}
	}
		
	void lockUnlock(){

		for (int i = 0; i < ColorsAndVinal.Length; i++) {
			
			int num = ColorsAndVinal [i];
			if(num == 0){
				Debug.Log ("value of num is now  " + num);
				colorBTN[i].transform.GetComponent<Button>().interactable = false;


			}else{
				Debug.Log ("try to get child of " + colorBTN[i].transform.name);
				// Only a button with a second child loses it and becomes interactable. A button
				// with a single child is left exactly as it is.
				if (colorBTN [i].transform.childCount > 1) {
					Destroy (colorBTN [i].transform.GetChild (1).gameObject);
					colorBTN[i].transform.GetComponent<Button> ().interactable = true;
				}

			}

		}

	}
		
	public void watchAdToUnlock(string playerPerfString){
		
		watchAdDailog.SetActive (true);
		saveThisPrefs = playerPerfString;
	}

	public void hideWatchAd(){
		watchAdDailog.SetActive (false);
	}

	public void hideNotInternet(){
		notInternet.SetActive (false);
		watchAdDailog.SetActive (false);
	}


	public void ShowRewardedVideo() {

		if (Advertisement.IsReady("rewardedVideo")) {

			var options = new ShowOptions {resultCallback = HandleShowResult};
			Advertisement.Show("rewardedVideo", options);
		
		}else{

			notInternet.SetActive (true);
			// Re-initializing lets a later press find an ad ready. The notInternet panel stays up
			// until hideNotInternet closes it.
			Advertisement.Initialize ("YOUR_GAME_ID");

		}
	}

	private void HandleShowResult(ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			Debug.Log("The ad was successfully shown.");
			 
			// The unlock goes to whichever train is selected when the ad finishes. Index 0 writes
			// nothing.
			switch(mSelectionManager.index){
			case 1:
				PlayerPrefs.SetInt("train2", 1);
					break;
			case 2:
				PlayerPrefs.SetInt("train3", 1);
				break;
			}
			 
			break;
		case ShowResult.Skipped:
			Debug.Log("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			Debug.LogError("The ad failed to be shown.");
			break;
		}
	}

	void unlockColorAndVinal(){
	
		PlayerPrefs.SetInt (saveThisPrefs, 1);
		Debug.Log (saveThisPrefs + " is saved with the value of 1");
		// Calling Awake and Start by hand closes the dialog and reruns lockUnlock, so the buttons
		// reflect the saved key.
		Awake ();
		Start ();
	}
}
