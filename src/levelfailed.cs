/*
 * Applies a level failure when a Player-tagged collider enters this trigger: the player's body is
 * frozen, its audio is muted, and the explosion object is shown.
 */
using UnityEngine;

public class levelfailed : MonoBehaviour {
    public GameObject explosion;
    private GameManager mGameManager;


	// Use this for initialization
	void Start () {
        mGameManager = GameObject.FindObjectOfType<GameManager>();
    }

    // Update is called once per frame
    void Update () {
	
	}
    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player" )
        {
            col.gameObject.GetComponent<Rigidbody>().useGravity = true;
            col.gameObject.GetComponent<Rigidbody>().isKinematic = true;
            col.gameObject.GetComponent<AudioSource>().enabled = false;
            explosion.SetActive(true);
            // Invoke finds the method by its name string, so renaming failed silently breaks this
            // call; the four-second delay lets the explosion play before the GameManager is told.
            Invoke("failed", 4f);
        }
    }

    private void failed()
    {
        mGameManager.levelFailed();
    }
}
