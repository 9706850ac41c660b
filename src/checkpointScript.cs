/*
 * When a collider whose tag equals target enters this trigger, the checkpoint looks up every
 * loaded instance of a fixed list of gameplay script types. It calls saveCheckpoint on each
 * instance so they all record their state at the same moment. Afterwards it disables its own
 * collider and mesh renderer, so the checkpoint triggers once and then disappears.
 */
using UnityEngine;

public class checkpointScript : MonoBehaviour {
	public string target;
	/// <summary>
	/// A single counter is shared by all the loops below and is reset to 0 before each one.
	/// </summary>
	int i;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnTriggerEnter(Collider collision) {
		if(collision.tag==target)
		{
			// FindObjectsOfType scans the scene at trigger time, so objects spawned later are
			// included. An empty result simply skips the loop.
			bonusLosingPointScript[] bonusLosingPoint = FindObjectsOfType(typeof(bonusLosingPointScript)) as bonusLosingPointScript[];
			i=0;
			while(i<bonusLosingPoint.Length)
			{
				bonusLosingPoint[i].saveCheckpoint();
				i++;
			}
			
			pauseDecrePointScript[] pauseDecrePoint = FindObjectsOfType(typeof(pauseDecrePointScript)) as pauseDecrePointScript[];
			i=0;
			while(i<pauseDecrePoint.Length)
			{
				pauseDecrePoint[i].saveCheckpoint();
				i++;
			}
			
			planeMovementScript[] planeMovement = FindObjectsOfType(typeof(planeMovementScript)) as planeMovementScript[];
			i=0;
			while(i<planeMovement.Length)
			{
				planeMovement[i].saveCheckpoint();
				i++;
			}
			
			sphereManagerScript[] sphereManager = FindObjectsOfType(typeof(sphereManagerScript)) as sphereManagerScript[];
			i=0;
			while(i<sphereManager.Length)
			{
				sphereManager[i].saveCheckpoint();
				i++;
			}
			
			
			bigAndSmallScript[] bigAndSmall = FindObjectsOfType(typeof(bigAndSmallScript)) as bigAndSmallScript[];
			i=0;
			while(i<bigAndSmall.Length)
			{
				bigAndSmall[i].saveCheckpoint();
				i++;
			
			}
			loseLifeScript[] loseLife = FindObjectsOfType(typeof(loseLifeScript)) as loseLifeScript[];
			i=0;
			while(i<loseLife.Length)
			{
				loseLife[i].saveCheckpoint();
				i++;
			}
			
			displayMessageScript[] displayMessage = FindObjectsOfType(typeof(displayMessageScript)) as displayMessageScript[];
			i=0;
			while(i<displayMessage.Length)
			{
				displayMessage[i].saveCheckpoint();
				i++;
			}
			
			appearingDisapearingScript[] appearingDisapearing = FindObjectsOfType(typeof(appearingDisapearingScript)) as appearingDisapearingScript[];
			i=0;
			while(i<appearingDisapearing.Length)
			{
				appearingDisapearing[i].saveCheckpoint();
				i++;
			}
			
			bumperScript[] bumper = FindObjectsOfType(typeof(bumperScript)) as bumperScript[];
			i=0;
			while(i<bumper.Length)
			{
				bumper[i].saveCheckpoint();
				i++;
			}
			
			rotationScript[] rotation = FindObjectsOfType(typeof(rotationScript)) as rotationScript[];
			i=0;
			while(i<rotation.Length)
			{
				rotation[i].saveCheckpoint();
				i++;
			}
			
			moveWallScript[] moveWall = FindObjectsOfType(typeof(moveWallScript)) as moveWallScript[];
			i=0;
			while(i<moveWall.Length)
			{
				moveWall[i].saveCheckpoint();
				i++;
			}
			
			// The collider is turned off after every save, which prevents a second entry from
			// saving again.
			renderer.collider.enabled = false;
			GetComponent<MeshRenderer>().enabled=false;
			
			
		}
	}
}
