using UnityEngine;
using System;

/// <summary>
/// Keeps a ranked list of top scores per level in PlayerPrefs, as two parallel ";"-separated
/// strings of names and scores whose entries match by index.
/// </summary>
public class ScoreManagerScript : MonoBehaviour {

	private string levelNumber;
	private int i, j;
	// Level number

	// Score string at the end
	private string newScoreString, newPlayerString;
	// Will be used to know if we add at the end
	private int addCounter;
	// Boolean to know if we have added a string at the end
	private bool scoreAdded;

	// Size max of the score
	public int maxScoreNb;

	// Activate or not displayBestScore
	public bool displayBestScore;
	
	// Use this for initialization
	void Start () {
		// Name = Level + Level number + _ ( ex : Level1_ )
		levelNumber = Application.loadedLevelName + "_";
		// "Level3" becomes "3_", so the keys read "Level3_PlayersNames" and "Level3_PlayersScore",
		// the same form loadScore builds from a level number.
		levelNumber = levelNumber.Replace("Level", string.Empty);

		if (displayBestScore) {
			loadBestScore ();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	// Function to save the score in the good player key and score key
	// Ordered
	public void saveScore(int playersScore, string playersName){
		// Init the variable
		newScoreString = string.Empty;
		// Shared fields are reset because saveScore and loadBestScore both build into them.
		newPlayerString = string.Empty;
		addCounter = 0;
		scoreAdded = false;

		// If the key already exists
		if ( PlayerPrefs.HasKey("Level" + levelNumber + "PlayersNames") ) {
			// Splitting the the score string and player string
			string[] playersString = PlayerPrefs.GetString("Level" + levelNumber + "PlayersNames").Split(";".ToCharArray());
			// The scores string is assumed to hold as many entries as the names string; a shorter
			// names list throws when indexed below.
			string[] scoreString = PlayerPrefs.GetString("Level" + levelNumber + "PlayersScore").Split(";".ToCharArray());

			// Merges the new score into the descending list, inserting it before the first stored
			// score it beats, and keeps at most maxScoreNb entries. Example: stored 50;30, new 40,
			// maxScoreNb 3 gives 50;40;30.
			for (i = 0; i < scoreString.Length; i++) {
				// If the score is higher than the score in the key and if the score has not already been added
				if ( playersScore > int.Parse(scoreString[i]) && !scoreAdded ) {
					// Add the string of score and players name
					if(addCounter == 0){
						// A tie does not beat a stored score, so an equal score lands after the
						// older one.
						newScoreString = playersScore.ToString ();
						newPlayerString = playersName;
					}
					else{
						newScoreString += ";" + playersScore;
						newPlayerString += ";" + playersName;
					}
					// Score added
					scoreAdded = true;
					// Inserting the new score also counts toward maxScoreNb, so the lowest old
					// entry drops off when the list is full.
					addCounter++;
				}
				// If there is less score in the string than the size max that we can store
				if(addCounter < maxScoreNb){
					// Add the string of score and players name 
					if(addCounter == 0){
						newScoreString = scoreString[i];
						newPlayerString = playersString[i];
					}
					else{
						newScoreString += ";" + scoreString[i];
						newPlayerString += ";" + playersString[i];
					}
					// Old entries beyond maxScoreNb are skipped rather than kept.
					addCounter++;
				}
			}
		}
		// Add the score at the end if it has not been added in the loop
		if(!scoreAdded && addCounter < maxScoreNb){
			// A score lower than every stored one is appended only while there is room; with a
			// full list it is dropped and the old list is written back unchanged.
			if(addCounter == 0){
				newScoreString = playersScore.ToString ();
				newPlayerString = playersName;
			}
			else{
				newScoreString += ";" + playersScore.ToString ();
				newPlayerString += ";" + playersName;
			}
		}
		// Save or update the new scores strings
		PlayerPrefs.SetString ("Level" + levelNumber + "PlayersNames", newPlayerString );
		PlayerPrefs.SetString ("Level" + levelNumber + "PlayersScore", newScoreString );
		// Writes to disk at once so the table survives a crash or quit.
		PlayerPrefs.Save ();
	}

	// Function to display the saved players and scores of a level
	public void loadScore(GameObject displayScore, GameObject prefab, int level){
		// Destroy all the children ( Destroy the old data display )
		for (i = 0; i < displayScore.transform.GetChildCount(); i++) {
			// Only grandchildren are destroyed; each child of displayScore is one level's
			// container and stays. Destruction is deferred to the end of the frame, so counts stay
			// stable during the loop.
			for(j = 0; j < displayScore.transform.GetChild(i).GetChildCount(); j++){
				DestroyObject(displayScore.transform.GetChild(i).GetChild(j).gameObject);
			}
		}
		// Data
		GameObject titleLevel;
		titleLevel = Instantiate( prefab ) as GameObject;
		titleLevel.name = "TitleLevel" + level;
		// Level numbers are 1-based and map to child index level - 1; displayScore needs at least
		// as many children as levels.
		titleLevel.transform.parent = displayScore.transform.GetChild (level - 1);
		titleLevel.transform.position = new Vector3 (displayScore.transform.position.x, displayScore.transform.position.y + 10, displayScore.transform.position.z);
		titleLevel.GetComponent< TextMesh >( ).text = "Level " + level;
		titleLevel.GetComponent< TextMesh >( ).fontSize = 175;

		// Display the names and scores of players if the key for level has been initialised
		if ( PlayerPrefs.HasKey("Level" + level + "_PlayersNames") ) {
			// Splitting the the score string and player string
			string[] playersString = PlayerPrefs.GetString("Level" + level + "_PlayersNames").Split(";".ToCharArray());
			string[] scoreString = PlayerPrefs.GetString("Level" + level + "_PlayersScore").Split(";".ToCharArray());

			for (i = 0; i < scoreString.Length; i++) {
				// Data
				GameObject playerData;
				playerData = Instantiate( prefab ) as GameObject;
				playerData.name = "TextPlayer" + (i+1) + "Level" + level;
				playerData.transform.parent = displayScore.transform.GetChild (level - 1);
				// Rows are stacked 20 units apart below the anchor, with the title 10 units above
				// it.
				playerData.transform.position = new Vector3 (displayScore.transform.position.x, displayScore.transform.position.y - 20 * (i+1), displayScore.transform.position.z);
				playerData.GetComponent< TextMesh >( ).text = playersString[i] + " : " + scoreString[i];
			}
		} else {
			// Data
			GameObject noScoreData;
			noScoreData = Instantiate( prefab ) as GameObject;
			noScoreData.name = "NoScoreLevel" + level;
			noScoreData.transform.parent = displayScore.transform.GetChild (level - 1);
			noScoreData.transform.position = new Vector3 (displayScore.transform.position.x, displayScore.transform.position.y - 20, displayScore.transform.position.z);
			noScoreData.GetComponent< TextMesh >( ).text = "No score yet!";
		}
	}

	// Function to get the best score and the player of the key
	public void loadBestScore(){
		// Init the variable
		newScoreString = string.Empty;
		newPlayerString = string.Empty;
		addCounter = 0;
		scoreAdded = false;
		
		// If the key has been initialized in this level
		if ( PlayerPrefs.HasKey("Level" + levelNumber + "PlayersNames") ) {
			// Splitting the the score string and player string
			string[] playersString = PlayerPrefs.GetString("Level" + levelNumber + "PlayersNames").Split(";".ToCharArray());
			string[] scoreString = PlayerPrefs.GetString("Level" + levelNumber + "PlayersScore").Split(";".ToCharArray());
			// Get the first index in the key score and player string split
			transform.GetChild(1).GetComponent< TextMesh >( ).text = scoreString[0];
			transform.GetChild(0).GetComponent< TextMesh >( ).text = playersString[0];
		}
	}
}
