/*
 * Runs a pause-menu button: hovering swaps its material, and a click either loads a named scene
 * or, for a checkpoint button while the player is alive, rewinds the level. The rewind finds every
 * checkpoint-aware script in the scene and restores it, costs one life, and hands control back to
 * the in-game camera with the mouse locked. lifeMgr is looked up once in Start, so a
 * lifeManagerScript must exist in the scene by then.
 */
using UnityEngine;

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
		// A non-empty scene name takes priority over the checkpoint flag.
		if(callScene != string.Empty) {
			Application.LoadLevel(callScene);
		}
		else if(checkpoint && !this.lifeMgr.isDead) {
			bonusLosingPointScript[] bonusLosingPoint = FindObjectsOfType (typeof(bonusLosingPointScript)) as bonusLosingPointScript[];
			for(i = 0; i < bonusLosingPoint.Length; i++){
				bonusLosingPoint[i].loadCheckpoint();
			}
			pauseDecrePointScript[] pauseDecrePoint = FindObjectsOfType (typeof(pauseDecrePointScript)) as pauseDecrePointScript[];
			for(i = 0; i < pauseDecrePoint.Length; i++){
				pauseDecrePoint[i].loadCheckpoint();
			}
			planeMovementScript[] planeMovement = FindObjectsOfType (typeof(planeMovementScript)) as planeMovementScript[];
			for(i = 0; i < planeMovement.Length; i++){
				planeMovement[i].loadCheckpoint();
			}
			sphereManagerScript[] sphereManager = FindObjectsOfType (typeof(sphereManagerScript)) as sphereManagerScript[];
			for(i = 0; i < sphereManager.Length; i++){
				// Each ball is restored before it is unpaused, so it resumes from its checkpoint
				// state.
				sphereManager[i].loadCheckpoint();
				sphereManager[i].unPausedBall();
			}
			pointManagerScript[] pointManager = FindObjectsOfType (typeof(pointManagerScript)) as pointManagerScript[];
			for(i = 0; i < pointManager.Length; i++){
				// The points countdown restarts after the rewind.
				pointManager[i].unPausedPoints();
			}
			bigAndSmallScript[] bigAndSmall = FindObjectsOfType (typeof(bigAndSmallScript)) as bigAndSmallScript[];
			for(i = 0; i < bigAndSmall.Length; i++){
				bigAndSmall[i].loadCheckpoint();
			}
			lifeManagerScript[] lifeManager = FindObjectsOfType (typeof(lifeManagerScript)) as lifeManagerScript[];
			for(i = 0; i < lifeManager.Length; i++){
				// The rewind takes one life from every life manager found.
				lifeManager[i].subLife();
			}
			loseLifeScript[] loseLife = FindObjectsOfType (typeof(loseLifeScript)) as loseLifeScript[];
			for(i = 0; i < loseLife.Length; i++){
				loseLife[i].loadCheckpoint();
			}
			displayMessageScript[] displayMessage = FindObjectsOfType (typeof(displayMessageScript)) as displayMessageScript[];
			for(i = 0; i < displayMessage.Length; i++){
				displayMessage[i].loadCheckpoint();
			}
			appearingDisapearingScript[] appearingDisapearing = FindObjectsOfType (typeof(appearingDisapearingScript)) as appearingDisapearingScript[];
			for(i = 0; i < appearingDisapearing.Length; i++){
				appearingDisapearing[i].loadCheckpoint();
			}
			bumperScript[] bumper = FindObjectsOfType (typeof(bumperScript)) as bumperScript[];
			for(i = 0; i < bumper.Length; i++){
				bumper[i].loadCheckpoint();
			}
			rotationScript[] rotation = FindObjectsOfType (typeof(rotationScript)) as rotationScript[];
			for(i = 0; i < rotation.Length; i++){
				rotation[i].loadCheckpoint();
			}
			moveWallScript[] moveWall = FindObjectsOfType (typeof(moveWallScript)) as moveWallScript[];
			for(i = 0; i < moveWall.Length; i++){
				moveWall[i].loadCheckpoint();
			}
			// The buttons are hidden and the menu camera is turned off before the game camera
			// comes back.
			for(i = 0; i < this.menu.buttons.Length; i++) {
				this.menu.buttons[i].renderer.enabled = false;
			}
			this.menu.camera.enabled = false;
			this.game.lockMouse();
			this.cameraInGame.camera.enabled = true;
		}
	}
}
