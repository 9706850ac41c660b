using UnityEngine;

public class displayPlayerSNameScript : MonoBehaviour {

	void Start () {
		// Shows the name carried over from the options scene. Falls back to "Player" when no
		// backup object is present.
		PlayerSNameBackupScript[] list = FindObjectsOfType (typeof(PlayerSNameBackupScript)) as PlayerSNameBackupScript[];
		if(list.Length == 0) {
			GetComponent<TextMesh>().text = "Player";
		}
		else {
			GetComponent<TextMesh>().text = list[0].myName;
		}
	}
	
	void Update () {
	
	}
}
