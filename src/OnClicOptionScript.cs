/*
 * Option field that enters edit mode when clicked and shows focus through its background material.
 * The edit fields and OutClicOptionScript clear edit again.
 */
using UnityEngine;

public class OnClicOptionScript : MonoBehaviour {

	public bool edit;
	public GameObject background;
	public Material focusOn;
	public Material focusOut;

	void Start () {
		this.edit = false;
	}

	void Update () {
		if(this.edit) {
			this.background.renderer.material = this.focusOn;
		}
		else {
			this.background.renderer.material = this.focusOut;
		}
	}

	void OnMouseUp() {
		this.edit = true;
	}
}
