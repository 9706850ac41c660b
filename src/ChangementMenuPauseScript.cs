using UnityEngine;

/// <summary>
/// Pause-menu button. With callScene set it loads that scene. As the checkpoint button, while
/// alive, it rewinds every checkpointed object, costs one life and returns to play.
/// </summary>
public class ChangementMenuPauseScript : MonoBehaviour {

	public Material materialOn;
	public Material materialOut;
	public string callScene;
	public bool checkpoint;
	public controlManagerScript game;
	public MenuPauseCameraControlManagerScript menu;
	public pointManagerScript score;
	private int i;
	public Camera cameraInGame;
	private lifeManagerScript lifeMgr;

	void Start () {
		this.lifeMgr = FindObjectOfType (typeof(lifeManagerScript)) as lifeManagerScript;
	}

	void Update () {
	
	}

	void OnMouseOver() {
		this.renderer.material = materialOn;
	}
	
	void OnMouseExit() {   
		this.renderer.material = materialOut;
	}

	void OnMouseUp() {
		// callScene takes precedence. With callScene empty and checkpoint false, a click does
		// nothing.
		if(callScene != string.Empty) {
			Application.LoadLevel(callScene);
		}
		else if(checkpoint && !this.lifeMgr.isDead) {
			bonusLosingPointScript[] list = FindObjectsOfType (typeof(bonusLosingPointScript)) as bonusLosingPointScript[];
			for(i = 0; i < list.Length; i++){
				list[i].loadCheckpoint();
			}
			pauseDecrePointScript[] list2 = FindObjectsOfType (typeof(pauseDecrePointScript)) as pauseDecrePointScript[];
			for(i = 0; i < list2.Length; i++){
				list2[i].loadCheckpoint();
			}
			planeMovementScript[] list3 = FindObjectsOfType (typeof(planeMovementScript)) as planeMovementScript[];
			for(i = 0; i < list3.Length; i++){
				list3[i].loadCheckpoint();
			}
			sphereManagerScript[] list4 = FindObjectsOfType (typeof(sphereManagerScript)) as sphereManagerScript[];
			for(i = 0; i < list4.Length; i++){
				list4[i].loadCheckpoint();
				// Each ball resumes as soon as it is rewound. The score countdown resumes below
				// unless the level is finished.
				list4[i].unPausedBall();
			}
			pointManagerScript[] list5 = FindObjectsOfType (typeof(pointManagerScript)) as pointManagerScript[];
			for(i = 0; i < list5.Length; i++){
				list5[i].unPausedPoints();
			}
			bigAndSmallScript[] list6 = FindObjectsOfType (typeof(bigAndSmallScript)) as bigAndSmallScript[];
			for(i = 0; i < list6.Length; i++){
				list6[i].loadCheckpoint();
			}
			lifeManagerScript[] list7 = FindObjectsOfType (typeof(lifeManagerScript)) as lifeManagerScript[];
			for(i = 0; i < list7.Length; i++){
				// Restoring costs one life. Going from 1 to 0 lives makes lifeManagerScript flag
				// death on its next Update, which reopens the menu.
				list7[i].subLife();
			}
			loseLifeScript[] list8 = FindObjectsOfType (typeof(loseLifeScript)) as loseLifeScript[];
			for(i = 0; i < list8.Length; i++){
				list8[i].loadCheckpoint();
			}
			displayMessageScript[] list9 = FindObjectsOfType (typeof(displayMessageScript)) as displayMessageScript[];
			for(i = 0; i < list9.Length; i++){
				list9[i].loadCheckpoint();
			}
			appearingDisapearingScript[] list10 = FindObjectsOfType (typeof(appearingDisapearingScript)) as appearingDisapearingScript[];
			for(i = 0; i < list10.Length; i++){
				list10[i].loadCheckpoint();
			}
			bumperScript[] list11 = FindObjectsOfType (typeof(bumperScript)) as bumperScript[];
			for(i = 0; i < list11.Length; i++){
				list11[i].loadCheckpoint();
			}
			rotationScript[] list12 = FindObjectsOfType (typeof(rotationScript)) as rotationScript[];
			for(i = 0; i < list12.Length; i++){
				list12[i].loadCheckpoint();
			}
			moveWallScript[] list13 = FindObjectsOfType (typeof(moveWallScript)) as moveWallScript[];
			for(i = 0; i < list13.Length; i++){
				list13[i].loadCheckpoint();
			}
			// Hides the menu, locks the mouse and hands the view back to the game camera. This
			// mirrors what CallMenuPauseScript undid.
			for(i = 0; i < this.menu.buttons.Length; i++) {
				this.menu.buttons[i].renderer.enabled = false;
			}
			this.menu.camera.enabled = false;
			this.game.lockMouse();
			this.cameraInGame.camera.enabled = true;
		}
	}
}
