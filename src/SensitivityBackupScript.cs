/*
 * Carries a sensitivity number across scene loads; when scene 0 loads, copies holding zero are
 * destroyed and each other copy pushes its value into the first ChangeSensitivityScript found.
 */
using UnityEngine;

public class SensitivityBackupScript : MonoBehaviour {
	public int sensitivity;
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(this);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnLevelWasLoaded (int scene) {
		if (scene == 0) {
			SensitivityBackupScript[] backups = FindObjectsOfType(typeof(SensitivityBackupScript)) as SensitivityBackupScript[];
			for (int i = 0; i < backups.Length; i++) {
				// Zero counts as no saved value.
				if (backups[i].sensitivity == 0) {
					Destroy(backups[i].gameObject);
				} else {
					ChangeSensitivityScript[] fields = FindObjectsOfType(typeof(ChangeSensitivityScript)) as ChangeSensitivityScript[];
					// Only the first one found receives it.
					fields[0].backupSensitivity = backups[i];
					fields[0].sensitivity = backups[i].sensitivity.ToString();
				}
			}
		}
	}
}
