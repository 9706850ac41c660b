using UnityEngine;
// Script for the collectable of the life
public class loseLifeScript : MonoBehaviour {
	/// <summary>
	/// Collectable that takes one life on contact and hides until a checkpoint saved before it was
	/// touched.
	/// </summary>
	public lifeManagerScript lifeMgr;
	public string target;
	bool status;
	bool checkpoint;
	// Use this for initialization
	void Start () {
		status = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}	
	// When we touch the collectable
	public void OnTriggerEnter(Collider collision)
	{
		if(collision.tag == target)
		{
			// We lose a life
			lifeMgr.subLife();
			status = false;
			// The collider is disabled so one contact costs only one life.
			renderer.collider.enabled = false;
			GetComponent<MeshRenderer>( ).enabled = false;
		}
	}
	public void saveCheckpoint(){
		// Save the checkpoint Bool
		checkpoint = status;
	}
	public void loadCheckpoint(){
		// If activated, load checkpoint
		if (checkpoint) {
			renderer.collider.enabled = true;
			GetComponent<MeshRenderer> ().enabled = true;
			status = true;
		}
	}
}
