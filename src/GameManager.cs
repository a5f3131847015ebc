/*
 * Owns the in-level menus and the global time scale. Pause, fail, missed-station and complete each
 * show their panel and freeze time with Time.timeScale 0, and resume sets it back to 1. Progress
 * is stored by nextLevel, which unlocks the following level in PlayerPrefs from the static
 * PlayerPositionManager.currentLevel and then advances that level.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour {


	Kaizen ads;

	public GameObject pauseMenu;
	public GameObject levelFailedMenu;
	public GameObject StationMissed;
	public GameObject levelCompleteMenu;



	// Use this for initialization
	void Awake () {
		ads = FindObjectOfType<Kaizen> ();
		// Time.timeScale persists across scene loads, so this clears a freeze left behind by a
		// menu before the scene was reloaded.
		Time.timeScale = 1;
		pauseMenu.SetActive (false);
		levelFailedMenu.SetActive (false);
		StationMissed.SetActive (false);
		levelCompleteMenu.SetActive (false);
	}

	public void pauseGame(){
		
		pauseMenu.SetActive (true);
		Time.timeScale = 0;
	}

	public void resumeGame(){
		
		pauseMenu.SetActive (false);
		Time.timeScale = 1;
	}

	public void restartGame(){
		
		Application.LoadLevel (Application.loadedLevel);
		ads.ShowAds ();
	}

	public void levelFailed(){
		
		levelFailedMenu.SetActive (true);
		Time.timeScale = 0;
		ads.ShowAds ();
	}

	public void stationMissed(){
	
		StationMissed.SetActive (true);
		Time.timeScale = 0;
		ads.ShowAds ();
	}

	public void levelComplete(){
		
		levelCompleteMenu.SetActive (true);
		Time.timeScale = 0;
		ads.ShowAds ();
	}

	void unlockLevels(int number){
	
		// number is the zero-based level just played, and the key names the next level in
		// one-based words. So 0 unlocks "levelTwo" and 8 unlocks "levelTen", while any other value
		// writes nothing.
		switch(number){
		case 0:
			PlayerPrefs.SetInt("levelTwo", 1);
			break;
		case 1:
			PlayerPrefs.SetInt("levelThere",1);
			break;
		case 2:
			PlayerPrefs.SetInt("levelFour",1);
			break;
		case 3:
			PlayerPrefs.SetInt("levelFive",1);
			break;
		case 4:
			PlayerPrefs.SetInt("levelSix",1);
			break;
		case 5:
			PlayerPrefs.SetInt("levelSeven",1);
			break;
		case 6:
			PlayerPrefs.SetInt("levelEight",1);
			break;
		case 7:
			PlayerPrefs.SetInt("levelNine",1);
			break;
		case 8:
			PlayerPrefs.SetInt("levelTen",1);
			break;
		}
	}

	public void nextLevel(){
		// The unlock must run before the increment, because it keys off the level that was just
		// finished.
		unlockLevels (PlayerPositionManager.currentLevel);
		PlayerPositionManager.currentLevel++;
		Application.LoadLevel ("levelSelection");
	}

	public void backToMain(){
		
		Application.LoadLevel ("startMenu");
	}

}
