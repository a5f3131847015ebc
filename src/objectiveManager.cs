/*
 * Shows the mission text for the current level on a canvas and pauses the game until the player
 * confirms it. Start schedules objective through Invoke. objective picks the entry of objectives
 * matching the static PlayerPositionManager.currentLevel, shows the canvas and sets timeScale to
 * zero. ok hides the canvas and sets timeScale back to one, and menuBtnfn loads the start menu
 * scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class objectiveManager : MonoBehaviour {
    public string[] objectives;
    public GameObject canvs;

    public Text missionText;
	// Use this for initialization
	void Awake () {

    }
    void Start()
    {
        Invoke("objective", 0f);

    }

    
    public void objective()
    {

        // Levels 0 to 9 each use the objectives entry with the same index, so level 9 needs at
        // least ten entries; any other level shows nothing and leaves time running.
        switch (PlayerPositionManager.currentLevel)
        {
            case 0:
                canvs.SetActive(true);
                missionText.text = objectives[0];
                Time.timeScale = 0f;
                break;
            case 1:
                canvs.SetActive(true);
                missionText.text = objectives[1];
                Time.timeScale = 0f;
                break;
            case 2:
                canvs.SetActive(true);
                missionText.text = objectives[2];
                Time.timeScale = 0f;
                break;
            case 3:
                canvs.SetActive(true);
                missionText.text = objectives[3];
                Time.timeScale = 0f;
                break;
            case 4:
                canvs.SetActive(true);
                missionText.text = objectives[4];
                Time.timeScale = 0f;
                break;
            case 5:
                canvs.SetActive(true);
                missionText.text = objectives[5];
                Time.timeScale = 0f;
                break;
            case 6:
                canvs.SetActive(true);
                missionText.text = objectives[6];
                Time.timeScale = 0f;
                break;
            case 7:
                canvs.SetActive(true);
                missionText.text = objectives[7];
                Time.timeScale = 0f;
                break;
            case 8:
                canvs.SetActive(true);
                missionText.text = objectives[8];
                Time.timeScale = 0f;
                break;
            case 9:
                canvs.SetActive(true);
                missionText.text = objectives[9];
                Time.timeScale = 0f;
                break;
        }
    
    }
    public void ok()
    {
        canvs.SetActive(false);
        // Until this runs, timeScale stays at zero, so scaled-time updates and physics stay
        // paused.
        Time.timeScale = 1f;

    }
    public void menuBtnfn()
    {
        Application.LoadLevel("startMenu");
    }
}
