/*
 * Pickup that, when hit by target, stops the score countdown for time seconds and hides itself.
 * The timer waits out game pauses, and a checkpoint can bring the pickup back.
 */
using UnityEngine;

public class pauseDecrePointScript : MonoBehaviour {

	public pointManagerScript score;
	public float time;

	private float endTime;
	private bool isOnPause;
	private bool status;
	private bool checkpoint;

	public sphereManagerScript gameOnPause;
	private float gameOnPauseTime;
	private bool pauseThePause;
	private bool isOnPauseBackup;

	public string target;

	void Start () {
		this.isOnPause = false;
		this.endTime = 0;
		this.status = true;
		this.pauseThePause = false;
	}

	void Update () {
		// Points resume in the one-second window after endTime, and the call repeats on each frame
		// of that window.
		if(this.isOnPause && Time.time > this.endTime && Time.time < this.endTime + 1) {
				this.score.unPausedPoints();
				this.status = false;
				score.onPauseDecrementation = false;
		}
		if(gameOnPause.onPause && !this.pauseThePause && this.isOnPauseBackup) {
			this.gameIsOnPause();
		}
		if(!gameOnPause.onPause && this.pauseThePause && this.isOnPauseBackup) {
			this.gameIsNotPause();
		}
	}

	void gameIsOnPause() {
		this.gameOnPauseTime = Time.time;
		this.pauseThePause = true;
		this.isOnPause = false;
	}
	
	void gameIsNotPause() {
		// Resuming keeps the time that was left. Example: endTime 10, paused at 7 and resumed at
		// 20 gives endTime 23, still 3 seconds away.
		this.endTime = Time.time + (this.endTime - this.gameOnPauseTime);
		this.pauseThePause = false;
		this.isOnPause = true;
	}

	void OnTriggerEnter(Collider collision) {
		if (collision.tag == target) {
			this.endTime = Time.time + this.time;
			this.isOnPause = true;
			this.isOnPauseBackup = true;
			this.score.onPauseDecrementation = true;
			this.score.onPausePoints();
			this.renderer.collider.enabled = false;
			GetComponent<MeshRenderer>().enabled = false;
		}
	}

	public void saveCheckpoint() {
		// status turns false only when the countdown resumes, so a checkpoint saved before then
		// brings the pickup back on load.
		this.checkpoint = this.status;
	}
	
	public void loadCheckpoint() {
		if(this.checkpoint) {
			this.renderer.collider.enabled = true;
			GetComponent<MeshRenderer>().enabled = true;
			this.status = true;
		}
	}
}
