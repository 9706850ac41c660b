/*
 * Teleports any collider tagged target to the end object's position when it enters this trigger.
 */
using UnityEngine;

public class popUpScipt : MonoBehaviour {

	public string target;
	public GameObject end;

	void Start () {
	
	}
	
	void Update () {
	
	}

	void OnTriggerEnter(Collider collision) {
		if (collision.tag == target) {
			collision.transform.position = this.end.transform.position;
		}
	}
}
