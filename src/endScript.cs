/*
 * Ends the level when a collider tagged target stays inside this trigger for a delay. The scene is
 * hidden behind the final board, and the score is saved under the stored player name.
 */
using UnityEngine;
using System.Collections;

public class endScript : MonoBehaviour {
	public pointManagerScript currentPoint;
	public float coefficient;
	public GameObject[] finalBoard;
	public bool isFinished;
	private int i;
	public ScoreManagerScript score;
	private string playersName;
	// Use this for initialization
	void Start () {
		i=0;
		while(i<finalBoard.Length)
		{
			finalBoard[i].GetComponent<MeshRenderer>().enabled=false;
			i++;
		}
		PlayerSNameBackupScript player = FindObjectOfType(typeof(PlayerSNameBackupScript)) as PlayerSNameBackupScript;
		if(player == null)
		{
			// With no name holder in the scene, the score is saved as "Player".
			playersName = "Player";
		}else
		{
			playersName = player.myName;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// While finished, Update keeps pausing points and showing the board on every frame.
		if(isFinished)
		{//On cache le jeu et on affiche le score avec le menu
			currentPoint.onPausePoints();
			i=0;
			while(i<finalBoard.Length)
			{
				finalBoard[i].GetComponent<MeshRenderer>().enabled=true;
				i++;
			}
			Screen.lockCursor = false;//affichage du curseur
		}
	}
	
	public string target = string.Empty;
	
	void OnTriggerEnter(Collider other) {
		if (other.tag == target) {
			StartCoroutine("HandlingEnding");
		}
		
	}
	
	void OnTriggerExit(Collider other) {
		if (other.tag == target) {
			// Leaving before the delay elapses cancels the pending ending.
			StopCoroutine("HandlingEnding");
		}
		
	}
	IEnumerator HandlingEnding() {
		// The delay is coefficient times the frame time at entry. For example, 100 × 0.02 gives 2
		// seconds.
		yield return new WaitForSeconds(coefficient*Time.deltaTime);
		isFinished=true;
		score.saveScore (currentPoint.points,playersName);
		
	}
}
