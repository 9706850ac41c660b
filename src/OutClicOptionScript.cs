/*
 * A click on this object ends editing on all the listed option fields.
 */
using UnityEngine;

public class OutClicOptionScript : MonoBehaviour {

	public OnClicOptionScript[] clic;
	private int i;

	void Start () {
	
	}

	void Update () {
	
	}

	void OnMouseUp() {
		for(i=0; i < this.clic.Length; i++) {
			this.clic[i].edit = false;
		}
	}
}
