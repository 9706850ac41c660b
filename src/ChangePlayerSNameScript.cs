/*
 * Lets the player type a name of letters and digits while the linked option field is in edit mode.
 * Each change is saved to PlayerPrefs, and the shown name is copied to the persistent backup every
 * frame.
 */
using UnityEngine;

public class ChangePlayerSNameScript : MonoBehaviour {

	public string player;
	public OnClicOptionScript clic;
	public GameObject background;
	public PlayerSNameBackupScript backupName;

	private System.Text.RegularExpressions.Regex rgx;

	void Start () {
		if(PlayerPrefs.HasKey("PlayerName")) {
			guiText.text = PlayerPrefs.GetString("PlayerName");
		}
		else {
			guiText.text = player;
		}
		GetComponent<TextMesh>().text = guiText.text;
		// Matches every character outside ASCII letters and digits, so typed symbols are stripped.
		this.rgx = new System.Text.RegularExpressions.Regex("[^a-zA-Z0-9]");
	}
	
	void Update () {
		if(this.clic.edit) {
			if(Input.inputString == "\b" && guiText.text.Length > 0) {
				guiText.text = guiText.text.Substring(0,guiText.text.Length - 1);
				GetComponent<TextMesh>().text = guiText.text;
				PlayerPrefs.SetString("PlayerName", guiText.text);
			}
			else if(Input.inputString == "\n" || Input.inputString == "\r") {
				this.clic.edit = false;
			}
			else {
				// Input.inputString may hold several characters in one frame, so the name can pass
				// ten characters; the check only stops appending once the name is 11 or longer.
				// Example: "ab" plus "c!" becomes "abc!", then "abc".
				if (guiText.text.Length < 11) {
					guiText.text += Input.inputString;
					guiText.text = rgx.Replace(guiText.text, string.Empty);
					GetComponent<TextMesh>().text = guiText.text;
					PlayerPrefs.SetString("PlayerName", guiText.text);
				}
			}
		}
		// After editing ends, an emptied name is shown as "Player" but is not written to
		// PlayerPrefs.
		if(!this.clic.edit && guiText.text.Length == 0) {
			guiText.text = "Player";
			GetComponent<TextMesh>().text = guiText.text;
		}
		this.backupName.myName = guiText.text;
	}
}
