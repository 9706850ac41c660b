using UnityEngine;

/// <summary>
/// Keeps the camera at the fixed offset it had from the followed object at start, without copying
/// its rotation.
/// </summary>
public class cameraFollowSphereScript : MonoBehaviour {
	
	public GameObject followedObject;		// Object to follow
	private Vector3 originalDistance;		// Original distance for view from camera

	// Use this for initialization
	void Start () {
		originalDistance = followedObject.transform.position - transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		// Follow the object
		transform.position = followedObject.transform.position - originalDistance;
	}
}
