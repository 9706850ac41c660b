using UnityEngine;

public class PlayerSNameBackupScript : MonoBehaviour {

	public string myName;

	void Start () {
		// Survives scene loads so the game scene can read the chosen name.
		DontDestroyOnLoad (this);
		myName = "Player";
	}

	void Update () {
	
	}

	void OnLevelWasLoaded(int scene) {
		// On returning to scene 0, backups with an empty name are destroyed. The others are handed
		// to the first name field, so one must exist in that scene.
		if(scene == 0) {
			PlayerSNameBackupScript[] list = FindObjectsOfType (typeof(PlayerSNameBackupScript)) as PlayerSNameBackupScript[];
			for(int i=0; i < list.Length; i++) {
				if(list[i].myName == string.Empty) {
					Destroy(list[i].gameObject);
				}
				else {
					ChangePlayerSNameScript[] list2 = FindObjectsOfType (typeof(ChangePlayerSNameScript)) as ChangePlayerSNameScript[];
					list2[0].backupName = list[i];
					list2[0].player = list[i].myName;
				}
			}
		}
	}
}
