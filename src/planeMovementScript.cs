/*
 * Tilts this object about its x and z axes while the held direction flags on controlManagerScript
 * are set, but only while endScript reports the level unfinished and sphereManagerScript is not
 * paused. It also handles one-shot cheat and checkpoint flags from the same control object. On a
 * checkpoint request it searches the scene for every instance of each listed component and tells
 * it to reload, and takes one life from each lifeManagerScript. saveCheckpoint and loadCheckpoint
 * store and restore this object's own rotation and position.
 */
using UnityEngine;

public class planeMovementScript : MonoBehaviour {
	public controlManagerScript control; 
	public float angle;		// Angle rotation coefficient
	public int sensitivity;	// Speed angle
	Quaternion backupRotation;
	Vector3 backupPosition;
	int i;
	public endScript isfinished;
	public sphereManagerScript gameOnPause;
	public lifeManagerScript cheatLife;
	public pointManagerScript cheatScore;
	// Use this for initialization
	void Start () {
		// The sensitivity set in the inspector is replaced only when exactly one
		// SensitivityBackupScript exists in the scene; with none or several, the inspector value
		// stays.
		SensitivityBackupScript[] scripts = FindObjectsOfType( typeof( SensitivityBackupScript ) ) as SensitivityBackupScript[];
		if( scripts.Length == 1 ){
			sensitivity = scripts[0].sensitivity;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		// If the game is not finished or on pause
		if (!isfinished.isFinished && !gameOnPause.onPause) {
			// Plane control 
			if (control.right) {
				// Condition to move only the axis we want, and we can't move axis in a certain limit
				if(transform.rotation.eulerAngles.z <= 36 && transform.rotation.eulerAngles.z > -1 || transform.rotation.eulerAngles.z >= 324 && transform.rotation.eulerAngles.z < 361){
					// eulerAngles reports z in 0..360, so the test accepts the bands 0..36 and
					// 324..360. Tilting right subtracts sensitivity * deltaTime * angle from z;
					// with sensitivity 50, angle 1 and deltaTime 0.02, z drops 1 degree per frame,
					// and 0.5 becomes -0.5, which reads back as 359.5.
					transform.rotation = Quaternion.Euler ( new Vector3(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z + sensitivity * Time.deltaTime * (-1 * angle) ) );
					// Condition to block the rotation at the limit in case of the rotation is too fast
					if(transform.rotation.eulerAngles.z > 36){
						// A z between 36 and 324 after the step means the lower limit was passed,
						// so z is snapped to 324; for example, 325 minus a 2 degree step gives
						// 323, which becomes 324.
						if(transform.rotation.eulerAngles.z < 324){
							transform.rotation = Quaternion.Euler ( new Vector3(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, 324) );
						}
					}
				}
			}
			// Same as before but for left
			if (control.left) {
				if(transform.rotation.eulerAngles.z <= 36 && transform.rotation.eulerAngles.z >= -1 || transform.rotation.eulerAngles.z >= 324 && transform.rotation.eulerAngles.z < 361){
					transform.rotation = Quaternion.Euler ( new Vector3(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z + sensitivity * Time.deltaTime * angle ) );
					if(transform.rotation.eulerAngles.z < 323){
						if(transform.rotation.eulerAngles.z > 35){
							// The upper limit here is 35, so a step from 35.5 to 36.5 is snapped
							// back to 35.
							transform.rotation = Quaternion.Euler ( new Vector3(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, 35) );
						}
					}
				}
			}
			// Same as before but for up
			if (control.up) {
				if(transform.rotation.eulerAngles.x <= 36 && transform.rotation.eulerAngles.x >= -1 || transform.rotation.eulerAngles.x >= 324 && transform.rotation.eulerAngles.x < 361){
					transform.rotation = Quaternion.Euler ( new Vector3(transform.rotation.eulerAngles.x + sensitivity * Time.deltaTime * angle, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z ) );
					if(transform.rotation.eulerAngles.x < 323){
						if(transform.rotation.eulerAngles.x > 35){
							// Same clamp as for left, applied to x: an overshoot past 35 is pulled
							// back to 35.
							transform.rotation = Quaternion.Euler ( new Vector3(35, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z) );
						}
					}
				}
			}
			// Same as before but for down
			if (control.down) {
				if(transform.rotation.eulerAngles.x <= 36 && transform.rotation.eulerAngles.x >= -1 || transform.rotation.eulerAngles.x >= 324 && transform.rotation.eulerAngles.x < 361){
					transform.rotation = Quaternion.Euler ( new Vector3(transform.rotation.eulerAngles.x + sensitivity * Time.deltaTime * (-1 * angle), transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z ) );
					if(transform.rotation.eulerAngles.x > 36){
						if(transform.rotation.eulerAngles.x < 324){
							// An x that falls below 324 while still above 36 is snapped to 324, as
							// for right.
							transform.rotation = Quaternion.Euler ( new Vector3(324, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z) );
						}
					}
				}
			}
			// If we pressed the cheat keys, once per press
			if(control.cheatLife){
				// Each flag is cleared before acting, so one key release from controlManagerScript
				// triggers exactly one life or 100 points.
				control.cheatLife = false;
				cheatLife.addLife();
			}
			if(control.cheatScore){
				control.cheatScore = false;
				cheatScore.addPoints(100);
			}
			// If we pressed the checkpoint key
			if(control.checkpoint){
				// Clearing the flag first means the reload below runs once per key release, not
				// once every frame.
				control.checkpoint = false;
				
				// Sling shot
				bonusLosingPointScript[] scriptPointArray = FindObjectsOfType( typeof( bonusLosingPointScript ) ) as bonusLosingPointScript[];
				for(i = 0; i < scriptPointArray.Length; i++){
					scriptPointArray[i].loadCheckpoint();
				}
				// Pendulum
				pauseDecrePointScript[] scriptDecreArray = FindObjectsOfType( typeof( pauseDecrePointScript ) ) as pauseDecrePointScript[];
				for(i = 0; i < scriptDecreArray.Length; i++){
					scriptDecreArray[i].loadCheckpoint();
				}
				// Load plane
				planeMovementScript[] scriptPlaneArray = FindObjectsOfType( typeof( planeMovementScript ) ) as planeMovementScript[];
				for(i = 0; i < scriptPlaneArray.Length; i++){
					// This search also finds this component itself, so the plane's own transform
					// is restored in the same pass.
					scriptPlaneArray[i].loadCheckpoint();
				}
				// Load sphere
				sphereManagerScript[] scriptSphereArray = FindObjectsOfType( typeof( sphereManagerScript ) ) as sphereManagerScript[];
				for(i = 0; i < scriptSphereArray.Length; i++){
					scriptSphereArray[i].loadCheckpoint();
				}
				// Big and small
				bigAndSmallScript[] scriptBigSmallArray = FindObjectsOfType( typeof( bigAndSmallScript ) ) as bigAndSmallScript[];
				for(i = 0; i < scriptBigSmallArray.Length; i++){
					scriptBigSmallArray[i].loadCheckpoint();
				}
				// Losing life
				lifeManagerScript[] scriptLifeArray = FindObjectsOfType( typeof( lifeManagerScript ) ) as lifeManagerScript[];
				for(i = 0; i < scriptLifeArray.Length; i++){
					// On reload, subLife is called on each lifeManagerScript instead of restoring
					// a saved state, so every checkpoint load costs a life.
					scriptLifeArray[i].subLife();
				}
				// Losing life
				loseLifeScript[] scriptLoseLifeArray = FindObjectsOfType( typeof( loseLifeScript ) ) as loseLifeScript[];
				for(i = 0; i < scriptLoseLifeArray.Length; i++){
					scriptLoseLifeArray[i].loadCheckpoint();
				}
				// Messages
				displayMessageScript[] scriptMessageArray = FindObjectsOfType( typeof( displayMessageScript ) ) as displayMessageScript[];
				for(i = 0; i < scriptMessageArray.Length; i++){
					scriptMessageArray[i].loadCheckpoint();
				}
				// Appearing and disappearing
				appearingDisapearingScript[] scriptDisappearingArray = FindObjectsOfType( typeof( appearingDisapearingScript ) ) as appearingDisapearingScript[];
				for(i = 0; i < scriptDisappearingArray.Length; i++){
					scriptDisappearingArray[i].loadCheckpoint();
				}
				
				bumperScript[] scriptBumperArray = FindObjectsOfType( typeof( bumperScript ) ) as bumperScript[];
				for(i = 0; i < scriptBumperArray.Length; i++){
					// Each bumper's parent rotation goes back to the value stored by its
					// saveCheckpoint.
					scriptBumperArray[i].loadCheckpoint();
				}
				
				rotationScript[] scriptRotationArray = FindObjectsOfType( typeof( rotationScript ) ) as rotationScript[];
				for(i = 0; i < scriptRotationArray.Length; i++){
					scriptRotationArray[i].loadCheckpoint();
				}
				
				moveWallScript[] scriptMoveWallArray = FindObjectsOfType( typeof( moveWallScript ) ) as moveWallScript[];
				for(i = 0; i < scriptMoveWallArray.Length; i++){
					// The loops share the field i; each loop resets it to 0 before use.
					scriptMoveWallArray[i].loadCheckpoint();
				}
			}
		}
	}
	// Save checkpoint Vector3
	public void saveCheckpoint(){
		// Save the checkpoint
		backupRotation = transform.rotation;
		// Both values are kept until the next save, so any number of loads return the plane to the
		// same pose.
		backupPosition = transform.position;
	}
	// Load checkpoint Vector3
	public void loadCheckpoint(){
		// If activated, load checkpoint
		transform.rotation = backupRotation;
		// Only the transform is set back; the tilt limits above are not checked again here.
		transform.position = backupPosition;
	}
}
