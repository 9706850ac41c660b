using UnityEngine;

/// <summary>
/// Pickup that adds points, which may be negative, once, then hides until a checkpoint from before
/// the pickup.
/// </summary>
public class bonusLosingPointScript : MonoBehaviour {

	public int points;  // Number of points
	public GameObject target;	// To check the object colliding
	public pointManagerScript currentPoint;  // Access to the player point counter from Point class 
	/// <summary>
	/// Set false on pickup and back to true when a checkpoint restores the pickup.
	/// </summary>
	private bool status;     // Boolean to fade out series of items process when player crossed it
	private bool checkpoint;
	private bool checkpointMovingScore;
	private GameObject myParticles;
	// Use this for initialization when the scene is rendered first
	void Start () {
		status = true;
	}

	// Update is called once per frame
	void Update () {
	}
	
	// Called when an object enters a Collider attached on this object
	void OnTriggerEnter (Collider collision) {		// (Collider collision) consist of item which collider is colliding with																				
		// Condition when we are checking the object which is colliding with the collider
		if (collision.tag == target.tag) {
			currentPoint.addPoints(points);  // Adding the points
			// The collider is disabled so the pickup cannot fire again.
			renderer.collider.enabled = false;	// No further interaction between collider blocks with player collider
			GetComponent<MeshRenderer> ().enabled = false;		// vanishing the mesh from the screen
			status = false;														// That item will not come later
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
