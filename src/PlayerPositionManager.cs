/*
 * Sets up the gameplay scene for the chosen train and level. Start keeps the train stored under
 * "selectedVehicle" and destroys the other two. It then keeps only the map and level items at
 * currentLevel and moves the train to that level's start point. currentLevel is static, so it
 * carries over from the level-select scene and from GameManager.
 */
using UnityEngine;

public class PlayerPositionManager : MonoBehaviour {
	public GameObject[] playerPositions;
	public GameObject[] levelItems;
	public GameObject[] maps;
	public GameObject playerHolder;
	public GameObject[] trains;
	public int whichTrain;

	public static int currentLevel;
	// Use this for initialization
	void Awake () {
		
	}
	
	void Start () {
	
		// A value outside 0..2 keeps all three trains and leaves playerHolder as it was assigned
		// in the inspector.
		switch(PlayerPrefs.GetInt("selectedVehicle")){

		case 0:
			trains[0].SetActive(true);
			playerHolder = trains [0];
			Destroy (trains [1]);
			Destroy (trains [2]);
			break;
		case 1:
			trains[1].SetActive(true);
			playerHolder = trains [1];
			Destroy (trains [0]);
			Destroy (trains [2]);
			break;

		case 2:
			trains[2].SetActive(true);
			playerHolder = trains [2];
			Destroy (trains [0]);
			Destroy (trains [1]);
			break;
		}
		showHideLevelItems (currentLevel);
		showMap (currentLevel);
		// Positioning is skipped when there is no player holder.
		if (playerHolder) {
			
			setPlayerPosition (currentLevel);
		}

	}

	void showMap(int num){
	
		for (int i = 0; i < maps.Length; i++) {
			
			if (i == num) {
				maps[i].SetActive(true);
			}else
				Destroy (maps[i]);
		}
	}

	void showHideLevelItems(int num){

		for (int i = 0; i < levelItems.Length; i++) {
			
			if (i == num) {
				levelItems [i].SetActive(true);

			}else
				Destroy (levelItems[i]);
		}
	}

	void setPlayerPosition(int num){
		for (int i = 0; i < playerPositions.Length; i++) {
			
			if (i == num) {
				// Example: currentLevel 3 copies the position and rotation of playerPositions[3]
				// and hides every other marker.
				playerHolder.transform.position = playerPositions [i].transform.position;
				playerHolder.transform.rotation = playerPositions [i].transform.rotation;
			}else
				playerPositions[i].SetActive(false);
		}
	}

}
