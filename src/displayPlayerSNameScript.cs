/*
 * At start, shows the first persisted player name on this TextMesh, or "Player" when no backup
 * object exists.
 */
using UnityEngine;

public class displayPlayerSNameScript : MonoBehaviour {

	void Start () {
		PlayerSNameBackupScript[] backups = FindObjectsOfType (typeof(PlayerSNameBackupScript)) as PlayerSNameBackupScript[];
		if(backups.Length == 0) {
			GetComponent<TextMesh>().text = "Player";
		}
		else {
			GetComponent<TextMesh>().text = backups[0].myName;
		}
	}
	
	void Update () {
	
	}
}
