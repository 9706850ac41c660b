using UnityEngine;

/// <summary>
/// Sets the target's drag to coefficient while inside and to 0 on exit, so any drag it had before
/// is lost.
/// </summary>
public class decelerationScript : MonoBehaviour {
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
		if(other.tag == target)
		{
			other.rigidbody.drag = coefficient;
		}
	}
	void OnTriggerExit(Collider other)
	{
		if(other.tag == target)
		{
			other.rigidbody.drag = 0;
		}
	}
}
