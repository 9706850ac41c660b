using UnityEngine;

public class accelerationScript : MonoBehaviour {
	public float coefficient;
	public string target = string.Empty ;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider other)
	{
		// Get the ball and speed it up
		if(other.tag == target)
		{
			// An impulse proportional to the current velocity, so a ball at rest gets nothing. It
			// depends on deltaTime, so the boost varies with frame rate.
			other.rigidbody.AddForce ( coefficient * 10 * other.rigidbody.velocity * Time.deltaTime, ForceMode.Impulse);
		}
	}
}
