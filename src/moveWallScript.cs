/*
 * Moves an object back and forth along move from its starting local position, taking time seconds
 * per pass while the game is not paused. Start turns move into a rate and a direction sign for
 * each axis. Update clamps any axis that has overshot either end and reverses that axis, then
 * steps the object by rate times deltaTime. Checkpoints save and restore the rates and the
 * position.
 */
using UnityEngine;

public class moveWallScript : MonoBehaviour {

	private Vector3 start;
	public Vector3 move;
	private Vector3 end;
	/// <summary>
	/// Length in seconds of one pass; zero makes the rates infinite or NaN.
	/// </summary>
	public float time;

	private Vector3 checkpointPosition;
	private float coefX;
	private float coefY;
	private float coefZ;
	private float signeX;
	private float signeY;
	private float signeZ;
	private float checkpointCoefX;
	private float checkpointCoefY;
	private float checkpointCoefZ;
	public sphereManagerScript gameOnPause;

	void Start () {
		this.start = this.transform.localPosition;
		this.end = this.start + this.move;

		// Units per second on each axis. Example: move (4,0,-2) with time 2 gives rates 2, 0 and
		// -1.
		this.coefX = (end.x - start.x) / time;
		this.coefY = (end.y - start.y) / time;
		this.coefZ = (end.z - start.z) / time;

		// The sign keeps the axis's first direction, so Update knows which end holds the larger
		// value even after the rate flips. A zero rate leaves the sign at 0, which takes the
		// negative branch in Update; that branch never fires because start and end are equal on
		// that axis.
		if(coefX != 0) {
			if(coefX > 0) {
				this.signeX = 1;
			}
			else {
				this.signeX = -1;
			}
		}
		else {
			this.coefX = 0;
		}

		if(coefY != 0) {
			if(coefY > 0) {
				this.signeY = 1;
			}
			else {
				this.signeY = -1;
			}
		}
		else {
			this.coefY = 0;
		}

		if(coefZ != 0) {
			if(coefZ > 0) {
				this.signeZ = 1;
			}
			else {
				this.signeZ = -1;
			}
		}
		else {
			this.coefZ = 0;
		}
	}
	
	void Update () {
		if(!this.gameOnPause.onPause) {
			if(this.signeX> 0) {
				// Example with start x 0 and end x 4: once x passes 4 the rate becomes -2 and x is
				// set back to 4; below 0 the rate turns back to +2 and x is set to 0.
				if(this.transform.localPosition.x > this.end.x) {
					this.coefX = coefX * -1;
					this.transform.localPosition = new Vector3(this.end.x, this.transform.localPosition.y, this.transform.localPosition.z);
				}
				else if(this.transform.localPosition.x < this.start.x) {
					this.coefX = coefX * -1;
					this.transform.localPosition = new Vector3(this.start.x, this.transform.localPosition.y, this.transform.localPosition.z);
				}
			}
			else {
				if(this.transform.localPosition.x < this.end.x) {
					this.coefX = coefX * -1;
					this.transform.localPosition = new Vector3(this.end.x, this.transform.localPosition.y, this.transform.localPosition.z);
				}
				else if(this.transform.localPosition.x > this.start.x) {
					this.coefX = coefX * -1;
					this.transform.localPosition = new Vector3(this.start.x, this.transform.localPosition.y, this.transform.localPosition.z);
				}
			}
			
			if(this.signeY > 0) {
				if(this.transform.localPosition.y > this.end.y) {
					this.coefY = coefY * -1;
					this.transform.localPosition = new Vector3(this.transform.localPosition.x, this.end.y, this.transform.localPosition.z);
				}
				else if(this.transform.localPosition.y < this.start.y) {
					this.coefY = coefY * -1;
					this.transform.localPosition = new Vector3(this.transform.localPosition.x, this.start.y, this.transform.localPosition.z);
				}
			}
			else {
				if(this.transform.localPosition.y < this.end.y) {
					this.coefY = coefY * -1;
					this.transform.localPosition = new Vector3(this.transform.localPosition.x, this.end.y, this.transform.localPosition.z);
				}
				else if(this.transform.localPosition.y > this.start.y) {
					this.coefY = coefY * -1;
					this.transform.localPosition = new Vector3(this.transform.localPosition.x, this.start.y, this.transform.localPosition.z);
				}
			}
			
			if(this.signeZ > 0) {
				if(this.transform.localPosition.z > this.end.z) {
					this.coefZ = coefZ * -1;
					this.transform.localPosition = new Vector3(this.transform.localPosition.x, this.transform.localPosition.y, this.end.z);
				}
				else if(this.transform.localPosition.z < this.start.z) {
					this.coefZ = coefZ * -1;
					this.transform.localPosition = new Vector3(this.transform.localPosition.x, this.transform.localPosition.y, this.start.z);
				}
			}
			else {
				if(this.transform.localPosition.z < this.end.z) {
					this.coefZ = coefZ * -1;
					this.transform.localPosition = new Vector3(this.transform.localPosition.x, this.transform.localPosition.y, this.end.z);
				}
				else if(this.transform.localPosition.z > this.start.z) {
					this.coefZ = coefZ * -1;
					this.transform.localPosition = new Vector3(this.transform.localPosition.x, this.transform.localPosition.y, this.start.z);
				}
			}

			// Every axis uses the same time, so the axes reach their ends together and the path is
			// a straight segment.
			this.transform.localPosition = new Vector3(this.transform.localPosition.x + coefX * Time.deltaTime, this.transform.localPosition.y + coefY * Time.deltaTime, this.transform.localPosition.z + coefZ * Time.deltaTime);
		}
	}

	public void saveCheckpoint() {
		// The saved rates carry their signs, so a restore also brings back the direction of
		// travel.
		this.checkpointCoefX = this.coefX;
		this.checkpointCoefY = this.coefY;
		this.checkpointCoefZ = this.coefZ;
		this.checkpointPosition = this.transform.position;
	}

	public void loadCheckpoint() {
		this.coefX = this.checkpointCoefX;
		this.coefY = checkpointCoefY;
		this.coefZ = checkpointCoefZ;
		this.transform.position = this.checkpointPosition;
	}
}
