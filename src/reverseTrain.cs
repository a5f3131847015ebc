/*
 * Button handler that toggles the train's direction through the static tranformForwordTrain.back
 * and swaps this button's sprite to match; var only tracks which sprite is shown.
 */
using UnityEngine;

public class reverseTrain : MonoBehaviour {
    public Sprite forword;
    public Sprite backWord;
    public UnityEngine.UI.Image thisbutton;
    public bool var;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void revBack()
    {
        if (!var)
        {
            thisbutton.sprite = backWord;
            tranformForwordTrain.back();
            var = true;
        }
        else if (var)
        {
            thisbutton.sprite = forword;
            tranformForwordTrain.back();
            var = false;
        }
    }
}
