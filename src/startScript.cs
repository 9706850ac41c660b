using UnityEngine;

public class startScript : MonoBehaviour {
	public pointManagerScript score;
	public bool unlocked;
	public string target = string.Empty;
	// Use this for initialization
	void Start () {
		unlocked = false;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	
	/// <summary>
	/// Points only start counting once the target leaves the start area.
	/// </summary>
	void OnTriggerExit(Collider other) {
		if (other.tag == target) {
			unlocked=true;
			score.unPausedPoints();
		}
		
	}

}
