using UnityEngine;

/// <summary>
/// On hit, rotates the bumper's parent by angle and pushes the ball back against its velocity.
/// </summary>
public class bumperScript : MonoBehaviour {
	public float coefficient; // overall coefficient of rotation
	public Vector3 angle; 		// set the angle of rotation, use it for >= 90 angle only
	private Quaternion checkpointAngle;
	GameObject parent;
	public string target = string.Empty;
	// Use this for initialization
	void Start () {
		parent = transform.parent.gameObject;
	}

	void OnTriggerEnter(Collider other)
	{
		// Target detection
		if(other.tag == target)
		{
			// We ignore the ball to turn by itself
			GameObject headParent;
			headParent = other.transform.parent.gameObject;
			// The ball is put under the bumper's parent during the rotate so it turns with it,
			// then returned to its previous parent.
			other.transform.parent = parent.transform;
			// Rotate the parent
			parent.transform.Rotate(angle);
			// Do a ForceMode in the opposite direction.
			other.transform.rigidbody.AddForce ( - (coefficient * 10 * other.transform.rigidbody.velocity * Time.deltaTime), ForceMode.Impulse);
			// We reassign the parent to the ball
			other.transform.parent = headParent.transform;
		}
	}

	public void saveCheckpoint(){
		// Save the checkpoint Bool
		checkpointAngle = parent.transform.rotation;
	}

	public void loadCheckpoint(){
		// If activated, load checkpoint
		parent.transform.rotation = checkpointAngle;
	}
}
