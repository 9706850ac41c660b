/*
 * Switches from play to the pause menu when the player pauses or dies. It swaps cameras, frees the
 * mouse and pauses ball and score, and does this once per entry because it checks that the in-game
 * camera is still on.
 */
using UnityEngine;

public class CallMenuPauseScript : MonoBehaviour {

	public pointManagerScript score;
	public sphereManagerScript ball;
	public Camera cameraInGame;
	public controlManagerScript control;
	public MenuPauseCameraControlManagerScript cameraMenu;
	public lifeManagerScript lifeMgr;

	void Start () {
	
	}
	
	void Update () {
		if(control.pause || lifeMgr.isDead) {
			if(this.cameraInGame.camera.enabled == true) {
				// Cleared so the menu manager, which resumes on this same flag, does not read this
				// press as a resume.
				control.pause = false;
				this.cameraInGame.camera.enabled = false;
				this.control.unLockMouse();
				this.cameraMenu.camera.enabled = true;
				this.ball.onPauseBall();
				this.score.onPausePoints();
			}
		}
	}
}
