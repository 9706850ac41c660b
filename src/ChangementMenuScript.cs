/*
 * Drives a main-menu button: a click either loads a scene or asks SwitchMenuScript to move to a
 * linked menu with the given sens. Clicks are ignored while a switch is running.
 */
using UnityEngine;

public class ChangementMenuScript : MonoBehaviour {

	public Material materialOn;
	public Material materialOut;
	public string callScene;
	public string nameMenuLinked;
	public SwitchMenuScript switchMenu;
	public int sens;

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
		if(!switchMenu.launchSwitch) {
			// A scene name wins over a linked menu; with both empty the click does nothing.
			if(callScene != string.Empty) {
				Application.LoadLevel(callScene);
			}
			else if(nameMenuLinked != string.Empty) {
				switchMenu.launchSwitch = true;
				switchMenu.menuDisplay = nameMenuLinked;
				switchMenu.sens = sens;
			}
		}
	}
}
