/*
 * Clears the score board on click by destroying every grandchild of the score object, keeping its
 * direct children as containers.
 */
using UnityEngine;

public class DeleteDisplayingScoreScipt : MonoBehaviour {

	public GameObject score;
	private int nbChild;
	private int i;
	private int j;

	void Start () {
	}
	
	void Update () {
	}

	void OnMouseUp() {
		this.nbChild = this.score.transform.GetChildCount();
		for(this.i = 0; this.i < this.nbChild; i++) {
			//if childs are not empty
			if(this.score.transform.GetChild(this.i).GetChildCount() > 0) {
				for(this.j=0; this.j < this.score.transform.GetChild(this.i).GetChildCount(); this.j++) {
					// Destroy waits until the end of the frame, so child counts and indices stay
					// fixed during the loop.
					Destroy(this.score.transform.GetChild(this.i).GetChild(this.j).gameObject);
				}
			}
		}
	}
}
