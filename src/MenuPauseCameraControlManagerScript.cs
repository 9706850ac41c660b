/*
 * Controls the pause-menu camera, which starts disabled. While the camera is on, the buttons are
 * shown; while it is off, they are hidden. When pause is pressed again with the player alive, play
 * resumes.
 */
using UnityEngine;

public class MenuPauseCameraControlManagerScript : MonoBehaviour {

	public pointManagerScript score;
	public sphereManagerScript ball;
	public controlManagerScript game;
	public Camera cameraInGame;
	private int i;
	public GameObject[] buttons;
	public startScript start;
	private lifeManagerScript lifeMgr;

	void Start () {
		this.camera.enabled = false;
		this.lifeMgr = FindObjectOfType (typeof(lifeManagerScript)) as lifeManagerScript;
	}

	void Update () {
		// The renderer of buttons[0] tracks whether the buttons are shown, so at least two buttons
		// are needed. buttons[1] takes the place of buttons[0] when the player is dead, which
		// makes this block run again each frame.
		if(this.camera.enabled && !this.buttons[0].GetComponent<Renderer>().enabled){
			if(this.lifeMgr.isDead) {
				this.buttons[1].renderer.enabled = true;
			}
			else {
				this.buttons[0].renderer.enabled = true;
			}
			for(i=2; i < this.buttons.Length; i++) {
				this.buttons[i].renderer.enabled = true;
			}
		}
		else if (!this.camera.enabled && this.buttons[0].GetComponent<Renderer>().enabled) {
			for(i=0; i < this.buttons.Length; i++) {
				this.buttons[i].renderer.enabled = false;
			}
		}
		if(!this.lifeMgr.isDead && this.camera.enabled && game.pause){
			game.pause = false;
			this.camera.enabled = false;
			this.game.lockMouse();
			this.cameraInGame.camera.enabled = true;
			this.ball.unPausedBall();
			// Points resume only once start has unlocked them.
			if(this.start.unlocked) {
				this.score.unPausedPoints();
			}
		}
	}
}
