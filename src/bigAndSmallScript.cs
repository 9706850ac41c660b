using UnityEngine;
// Script for the checkpoint (big and small)
public class bigAndSmallScript : MonoBehaviour {
	/// <summary>
	/// Scales the target's size by coefficient on entry, then hides itself for good until a
	/// checkpoint brings it back.
	/// </summary>
	public float coefficient;
	public bool status;
	public bool checkpoint;
	public string target = string.Empty ;
	public void Start(){
		status = true;
	}
	void OnTriggerEnter(Collider other)
	{
		// If the big bar at the begging encountered a ball
		if(other.tag == target)
		{
			// Update the size of the ball
			float x = other.transform.localScale.x * coefficient;
			// Sizes multiply, so two such bars with 0.5 take the ball down to a quarter.
			float y = other.transform.localScale.y * coefficient;
			float z = other.transform.localScale.z * coefficient;
			// Set the new values
			other.transform.localScale = new Vector3(x,y,z);
			// Disable the bar
			renderer.collider.enabled = false;
			GetComponent<MeshRenderer>( ).enabled = false;
			// Bar disable
			status = false;	
		}
	}
	
	public void saveCheckpoint(){
		// Save the checkpoint
		checkpoint = status;
	}
	/// <summary>
	/// The bar reappears, active again, only if it was still active at save time.
	/// </summary>
	public void loadCheckpoint(){
		// If we have pressed on checkpoint
		if(checkpoint)
		{
			// Restore to its original position
			renderer.collider.enabled = true;
			GetComponent<MeshRenderer>( ).enabled = true;
			status = true;
		}
	}
}
