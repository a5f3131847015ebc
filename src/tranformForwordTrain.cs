/*
 * Pushes the Rigidbody along world Z on each physics step, multiplying the force by forReverse
 * while the static reverse flag is set, and shows the reverse button only near standstill.
 */
using UnityEngine;

public class tranformForwordTrain : MonoBehaviour {
    public float speed;
    private Rigidbody train;
    public Vector3 Velocity;
    public GameObject reversebtn;
    public float forReverse = -1;

    public static  bool reverse = false;
	// Use this for initialization
	void Start () {
        train = GetComponent<Rigidbody>();


    }

    void FixedUpdate () {
        if (!reverse)
        {
            train.AddForce(0, 0, speed);
            
        }
        else
        {
            train.AddForce(0, 0, speed * forReverse);
        }

        Velocity = train.velocity * 20;
        // Velocity is the real velocity scaled by 20, so the button shows while the real Z speed
        // stays under 0.1 units per second in either direction.
        if (Velocity.z < 2f && Velocity.z > -2f)
        {
            reversebtn.SetActive(true);
        }
        else
        {
            reversebtn.SetActive(false);
        }



    }
    public static void back()
    {
        
        if (!reverse)
        {
            reverse = true;
        }
        else if(reverse)
        {
            reverse = false;
        }
    }

    }
