using UnityEngine;

/// <summary>
/// On contact spawns a text in front of the camera that rises 10 units while fading, then is
/// destroyed.
/// </summary>
public class displayMessageScript : MonoBehaviour {
	
	public GameObject target;		// To check the object colliding
	public string textToDisplay;	// Text to display message callibrated with the plane axle
	public Camera myCamera;
	public float speedMovementDisplayingPoints; //  Speed for objects displaying the points in positive axis increment 
	public Material messageColor;
	private GameObject movingScore;
	private float startingPosition;		// start position callibrated with the plane axle
	private float endingPosition;		// End position excluded with the plane axle
	private bool displayPoints;  		// Boolean to check that object is crossed
	private bool status;
	private bool checkpoint;
	private bool checkpointMovingScore;
	private bool start;
	private Color color;
	private float alpha;
	// Use this for initialization
	void Start () {
		status = true;
		start = true;
		displayPoints = false;
	}

	// Update is called once per frame
	void Update () {
		// Occurs when object gets encountered
		if (displayPoints) 
		{
			if(start)
			{
				// The prefab must exist at Resources/Prefabs/MovingMessage and hold a TextMesh.
				movingScore = (GameObject)Instantiate(Resources.Load("Prefabs/MovingMessage"));
				movingScore.transform.parent = myCamera.transform;
				// Local to the camera, so the message stays at a fixed screen spot while the
				// camera moves.
				movingScore.transform.localPosition = new Vector3(-7.5f, 40.5f,122.5f);   // Spawning object attached to certain position
				movingScore.transform.localRotation = Quaternion.Euler(new Vector3(0,0,0)); // Disabling rotation axis
				startingPosition = movingScore.transform.localPosition.y;					// Declaring up starting position
				endingPosition = startingPosition + 10;							// Declaring destination to end
				movingScore.GetComponent<TextMesh>().text = textToDisplay;				// Overriding text object callibrated with the object
				// Only RGB comes from messageColor; alpha is kept from the prefab as the starting
				// point of the fade.
				movingScore.renderer.material.color = new Color(messageColor.color.r,messageColor.color.g,messageColor.color.b,movingScore.renderer.material.color.a);
				color = movingScore.renderer.material.color;
				alpha = color.a;
				start = false;
			}
			// Condition for destination tracker
			if (movingScore.transform.localPosition.y < endingPosition) {				// going up till starting position reach
				movingScore.transform.localPosition = new Vector3 (movingScore.transform.localPosition.x, movingScore.transform.localPosition.y + speedMovementDisplayingPoints * Time.deltaTime, movingScore.transform.localPosition.z);								// Moving up on callibrate points
				// Changing alpha chanel
				alpha -= 0.1f * speedMovementDisplayingPoints * Time.deltaTime;
				movingScore.renderer.material.color = new Color(color.r,color.g,color.b,alpha);
				// Destroy object after reaching the end and reset the flag
			} else {
				// start turns true again, so a later contact spawns a new message.
				displayPoints = false;
				start = true;
				Destroy (movingScore);
			}
		}
	}
		
	// Function to collide the object
	void OnTriggerEnter (Collider collision) {							// (Collider collision) consist of item which collider is colliding with																				
		// Condition when we are checking the object which is colliding with the collider
		if (collision.tag == target.tag) {
			// Setting flag to automatically initiate the process in Update()
			displayPoints = true;
			// status turns true again when a checkpoint is loaded.
			status = false;
		}
	}
	public void saveCheckpoint(){
		// Save the checkpoint variables
		checkpoint = status;
		checkpointMovingScore = start;
	}
	public void loadCheckpoint(){
		// If activated, load checkpoint
		if (checkpoint) {
			// Restores start so a message can show again after reload, and removes any message
			// still on screen.
			start = checkpointMovingScore;
			status = true;
			// If accessed already and text had been popped up
			if (displayPoints) {
				// Stop popping and activate new one
				displayPoints = false;
				Destroy (movingScore);
			}
		}
	}
}
