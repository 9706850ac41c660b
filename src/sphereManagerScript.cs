using UnityEngine;

/// <summary>
/// Applies extra force along the ball's velocity, and freezes the ball during pause by pinning it
/// to a saved pose.
/// </summary>
public class sphereManagerScript : MonoBehaviour {
	
	private Vector3 ballSpeed;
	public bool onPause;
	private Vector3 backupPosition;
	private Quaternion backupRotation;
	private Vector3 backupScale;
	private Vector3 pausePosition;
	private Quaternion pauseRotation;
	public float speedCoefficient;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (onPause) {
			// While paused the pose is re-applied every frame so the tilting plane cannot push the
			// ball; the force line below then acts on zero velocity.
			rigidbody.velocity = new Vector3(0,0,0);
			transform.position = pausePosition;
			transform.rotation = pauseRotation;
		}
		// Force grows with speed. Example: velocity 2, coefficient 5, deltaTime 0.02 gives 0.2 per
		// frame along the motion; a negative coefficient brakes.
		rigidbody.AddForce (rigidbody.velocity * speedCoefficient * Time.deltaTime);
	}
	
	// Method to stop the ball when game on pause
	public void onPauseBall(){
		// Save the position and rotation to stop the ball even when it is hit by the plane
		pausePosition = transform.position;
		pauseRotation = transform.rotation;
		// Stock the speed to reuse it as it was after
		ballSpeed = rigidbody.velocity;
		onPause = true;
	}
	
	// Method to restore the speed of the ball
	public void unPausedBall(){
		// Restore the speed of the ball when we unpause the game
		rigidbody.velocity = ballSpeed;
		onPause = false;
	}

	// Save checkpoint
	public void saveCheckpoint(){
		// Save the checkpoint
		backupPosition = transform.position;
		backupScale = transform.localScale;
		backupRotation = transform.rotation;
	}
	// Load checkpoint
	public void loadCheckpoint(){
		// If activated, load checkpoint
		transform.rotation = backupRotation;
		transform.position = backupPosition;
		// Velocity is cleared so the ball does not carry its old speed into the checkpoint.
		rigidbody.velocity = new Vector3(0,0,0);
		transform.localScale = backupScale;
	}
}
