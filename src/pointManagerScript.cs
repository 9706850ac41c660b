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

	void Start () {
		// Starts paused, so the countdown begins only when unPausedPoints is called.
		this.onPause = true;
		this.onPauseDecrementation = false;
	}

	void Update () {
		if(!this.onPause && !this.onPauseDecrementation) {
			// The int cast truncates every frame. With points 100, coefficient 30 and deltaTime
			// 0.016, 99.52 becomes 99.
			this.points = (int)(this.points - this.coefficient * Time.deltaTime);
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
