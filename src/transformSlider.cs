/*
 * On each frame, copies the slider value into the train's speed and sets the Player's audio volume
 * to a tenth of that speed; for example, a slider value of 10 gives full volume.
 */
using UnityEngine;

public class transformSlider : MonoBehaviour {
    public UnityEngine.UI.Slider mSlider;
    public tranformForwordTrain mTrain;
    public AudioSource trainsound;
	// Use this for initialization
	void Start () {
        mSlider.value = 0;
        mTrain = GameObject.FindObjectOfType<tranformForwordTrain>();
        trainsound = GameObject.FindGameObjectWithTag("Player").GetComponent<AudioSource>();

    }
	
	// Update is called once per frame
	void Update () {
        mTrain.speed = mSlider.value;
        trainsound.volume = mTrain.speed / 10f;

    }
}
