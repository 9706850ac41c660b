/*
 * Keeps the player's name across scene loads. When scene 0 loads again, backups with an empty name
 * are destroyed, and each named one is linked to the first name field found.
 */
using UnityEngine;

public class PlayerSNameBackupScript : MonoBehaviour {

	public string myName;

	void Start () {
		DontDestroyOnLoad (this);
		myName = "Player";
	}

	void Update () {
	
	}

	void OnLevelWasLoaded(int scene) {
		if(scene == 0) {
			PlayerSNameBackupScript[] backups = FindObjectsOfType (typeof(PlayerSNameBackupScript)) as PlayerSNameBackupScript[];
			for(int i=0; i < backups.Length; i++) {
				if(backups[i].myName == string.Empty) {
					Destroy(backups[i].gameObject);
				}
				else {
					ChangePlayerSNameScript[] fields = FindObjectsOfType (typeof(ChangePlayerSNameScript)) as ChangePlayerSNameScript[];
					// Needs at least one ChangePlayerSNameScript in scene 0. Its player value is
					// what that field shows when no saved name exists.
					fields[0].backupName = backups[i];
					fields[0].player = backups[i].myName;
				}
			}
		}
	}
}
