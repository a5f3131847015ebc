/*
 * Builds the level-select screen from saved progress. Awake reads nine unlock keys from
 * PlayerPrefs, and Start copies them into levelLocks in level order, applies them to the buttons,
 * then shows an ad. Choosing a level writes the static PlayerPositionManager.currentLevel that the
 * gameplay scene reads after the loading scene.
 */
using UnityEngine;
using UnityEngine.UI;
public class LevelLockManager : MonoBehaviour {

	public Scrollbar viewSlider;
	public float slideValue;
	Kaizen ads;

	public GameObject goodluck;

	int levelTwo;
	int levelThere;
	int levelFour;
	int levelFive;
	int levelSix;
	int levelSeven;
	int levelEight;
	int levelNine;
	int levelTen;
	/// <summary>
	/// levelLocks[i] belongs to buttons[i] and to level i + 2. The first level has no slot, so
	/// buttons must hold at least nine entries.
	/// </summary>
	private int[] levelLocks = new int[9];
	public GameObject[] buttons;
	void Awake () {
		ads = FindObjectOfType<Kaizen> ();
		levelTwo = PlayerPrefs.GetInt("levelTwo");
		levelThere = PlayerPrefs.GetInt ("levelThere");
		levelFour = PlayerPrefs.GetInt ("levelFour");
		levelFive = PlayerPrefs.GetInt ("levelFive");
		levelSix = PlayerPrefs.GetInt ("levelSix");
		levelSeven = PlayerPrefs.GetInt ("levelSeven");
		levelEight = PlayerPrefs.GetInt ("levelEight");
		levelNine = PlayerPrefs.GetInt ("levelNine");
		levelTen = PlayerPrefs.GetInt ("levelTen");
	}

	void Start(){
		
		levelLocks [0] = levelTwo;
		levelLocks [1] = levelThere;
		levelLocks [2] = levelFour;
		levelLocks [3] = levelFive;
		levelLocks [4] = levelSix;
		levelLocks [5] = levelSeven;
		levelLocks [6] = levelEight;
		levelLocks [7] = levelNine;
		levelLocks [8] = levelTen;
		lockUnlock ();
		ads.ShowAds ();
	}

	void Update(){
		// Index 9 is the tenth and last level.
		if (PlayerPositionManager.currentLevel == 9) {
			goodluck.SetActive (true);
		}else
			goodluck.SetActive (false);
	}
		
	void lockUnlock(){

		for (int i = 0; i < levelLocks.Length; i++) {

			int num = levelLocks [i];
			// Locked buttons are disabled. Unlocked ones lose their first child and keep the
			// interactable flag set in the scene.
			if(num == 0){
				Debug.Log ("value of num is now  " + num);
				buttons[i].transform.GetComponent<Button>().interactable = false;

			}else
				Destroy(buttons[i].transform.GetChild(0).gameObject);
		}
	}

	public void startLevel(int levelNumber){
		PlayerPositionManager.currentLevel = levelNumber;
		Application.LoadLevel ("loading");
	}

	public void backToMain(){
		
		Application.LoadLevel ("startMenu");
	}

	public void moveLeft(){
		
		// Scrollbar.value is clamped to 0..1, so repeated presses stop at either end.
		viewSlider.value += slideValue;
	}

	public void moveRight(){
		
		viewSlider.value -= slideValue;
	}
}
