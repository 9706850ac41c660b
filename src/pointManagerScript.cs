using UnityEngine;

public class pointManagerScript : MonoBehaviour {

	public int points;
	public float coefficient;
	public GameObject scoreInGame;
	public GameObject scoreFinalBoard;
	public bool onPause;
	public lifeManagerScript lifeMgr;
	public bool onPauseDecrementation;
	public endScript isfinished;
	// What the countdown has taken below one point, kept for the next frames
	private float fraction;

	void Start () {
		// Starts paused, so the countdown begins only when unPausedPoints is called.
		this.onPause = true;
		this.onPauseDecrementation = false;
	}

	void Update () {
		if(!this.onPause && !this.onPauseDecrementation) {
			// coefficient points a second; a part of a point carries over to the next frame
			this.fraction = this.fraction + this.coefficient * Time.deltaTime;
			this.points = this.points - (int)this.fraction;
			this.fraction = this.fraction - (int)this.fraction;
		}
		if(this.points <= 0) {
			this.lifeMgr.isDead = true;
		}
		this.scoreInGame.GetComponent<TextMesh>().text = this.points.ToString();
		this.scoreFinalBoard.GetComponent<TextMesh>().text = this.points.ToString();
	}

	public void addPoints(int newPoints) {
		this.points = this.points + newPoints;
	}

	public void onPausePoints() {
		this.onPause = true;
	}

	public void unPausedPoints() {
		// Once the level is finished, the countdown is never resumed.
		if(!this.isfinished.isFinished) {
			this.onPause = false;
		}
	}
}
