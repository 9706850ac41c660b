/*
 * Spins the object about the Y axis at coefficient × 10 degrees per second while the game is not
 * paused; for example, 3 gives 30 degrees per second. Checkpoints keep its world rotation.
 */
using UnityEngine;

public class rotationScript : MonoBehaviour {

	public float coefficient;
	
	private Quaternion checkpointAngle;
	public sphereManagerScript gameOnPause;

	void Start () {
	}

	void Update () {
		if(!this.gameOnPause.onPause) {
			this.transform.Rotate(Vector3.up * coefficient * 10 * Time.deltaTime);
		}
	}

	public void saveCheckpoint() {
		this.checkpointAngle = this.transform.rotation;
	}

	public void loadCheckpoint() {
		this.transform.rotation = this.checkpointAngle;
	}
}
