/*
 * Edits a one- or two-digit sensitivity in the same click-to-edit way as the name field, then
 * parses it into the backup each frame. It does not read or write PlayerPrefs.
 */
using UnityEngine;

public class ChangeSensitivityScript : MonoBehaviour {

	public string sensitivity;
	public OnClicOptionScript clic;
	public GameObject background;
	public SensitivityBackupScript backupSensitivity;

	private System.Text.RegularExpressions.Regex rgx;

	void Start () {
		guiText.text = this.sensitivity;
		GetComponent<TextMesh>().text = guiText.text;
		this.rgx = new System.Text.RegularExpressions.Regex("[^0-9]");
	}
	
	void Update () {
		if(this.clic.edit) {
			if(Input.inputString == "\b" && guiText.text.Length > 0) {
				guiText.text = guiText.text.Substring(0,guiText.text.Length - 1);
				GetComponent<TextMesh>().text = guiText.text;
			}
			else if(Input.inputString == "\n" || Input.inputString == "\r") {
				this.clic.edit = false;
			}
			else {
				// Typing "5" then "7" gives "57"; a third digit is refused.
				if (guiText.text.Length < 2) {
					guiText.text += Input.inputString;
					guiText.text = rgx.Replace(guiText.text, string.Empty);
					GetComponent<TextMesh>().text = guiText.text;
				}
			}
		}
		// Once editing ends, an empty value or a lone "0" is reset to "1".
		if(!this.clic.edit && guiText.text.Length == 0) {
			guiText.text = "1";
			GetComponent<TextMesh>().text = guiText.text;
		}
		if(!this.clic.edit && guiText.text == "0") {
			guiText.text = "1";
			GetComponent<TextMesh>().text = guiText.text;
		}
		// While the field is empty during editing, the backup keeps its last value.
		if(guiText.text != string.Empty) {
			this.backupSensitivity.sensitivity = int.Parse(guiText.text);
		}
	}
}
