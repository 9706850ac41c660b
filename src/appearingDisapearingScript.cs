using UnityEngine;

/// <summary>
/// Toggles the block's renderer and collider every disapearingTime seconds; the timer is shifted by
/// the length of each pause.
/// </summary>
public class appearingDisapearingScript : MonoBehaviour {
	public float disapearingTime; 	// Time of disapearing
	private float currentTime;		// Current time to apply the change disappear-appear
	private float endTime;			// Timer to wait for disappear-appear
	private bool status;			// Status of the object
	public sphereManagerScript control;
	private bool execute;
	private bool onPause;
	private float checkpointTime;
	private bool checkpointStatus;
	private float startPauseTime;
	// Use this for initialization
	void Start () {
		endTime = Time.time + disapearingTime;
		execute = true;
		onPause = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Condition to stop the timer (counter time will not take into account between pause and unpaused)
		if (control.onPause && !onPause) {
			if(execute){
				execute = false;
			}
			startPauseTime = Time.time;
			onPause = true;
		} 
		else if(!control.onPause && onPause){
			if(!execute){
				execute = true;
			}
			onPause = false;
			// Pushes the deadline back by the paused time so the cycle resumes where it stopped.
			endTime = endTime + (Time.time - startPauseTime);
		}
		
		if (execute) {
			
			// The one-second window stops the toggle if the deadline was passed by more than a
			// second, such as after a long frame; the block then stays in its current state.
			if (Time.time > endTime && Time.time < endTime + 1) {
				if (status) {
					status = false;
				} else {
					status = true;
				}
				endTime = Time.time + disapearingTime;
			}
			
			if(status)
			{
				// We have to reactivate both the collider and the mesh renderer
				GetComponent<MeshRenderer>( ).enabled = true;
				// The collider is turned off too, so the ball falls through while the block is
				// hidden.
				renderer.collider.enabled = true;
			}
			else
			{
				// We have to disable both the collider and the mesh renderer
				GetComponent<MeshRenderer>( ).enabled = false;
				renderer.collider.enabled = false;
			}
		}
	}

	public void saveCheckpoint(){
		// Save the checkpoint Bool
		checkpointStatus = status;
		// Save timer
		checkpointTime = endTime - Time.time;
	}

	public void loadCheckpoint(){
		// If activated, load checkpoint
		status = checkpointStatus;
		// if activated, load time
		endTime = checkpointTime + Time.time;
	}
}
