/*
 * Quit button: hovering swaps between two materials, and a click closes the application through
 * Application.Quit.
 */
using UnityEngine;

public class ExitScript : MonoBehaviour {

	public Material materialOn;
	public Material materialOut;
	
	void Start () {
	
	}

	void Update () {
	
	}

	void OnMouseOver() {
		this.renderer.material = materialOn;
	}
	
	void OnMouseExit() {   
		this.renderer.material = materialOut;
	}

	void OnMouseUp() {
		Application.Quit();
	}
}
