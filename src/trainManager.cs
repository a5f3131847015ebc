using UnityEngine;

public class trainManager : MonoBehaviour {
    public SWS.splineMove mSplineMove;
    public UnityEngine.UI.Slider mSlider;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // The slider value sets the spline mover's speed every frame.
        mSplineMove.mySpeed = mSlider.value;

	}
}
