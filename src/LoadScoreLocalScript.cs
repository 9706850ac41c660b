/*
 * Hover button that, on click, asks ScoreManagerScript to fill displayScore with prefab rows for
 * the configured level.
 */
using UnityEngine;

public class LoadScoreLocalScript : MonoBehaviour {

	public Material materialOn;
	public Material materialOut;
	public GameObject prefab;
	public GameObject displayScore;
	public int level;
	private int i;
	private int j;
	public ScoreManagerScript loadScore;

	void Start () {
	
	}

	void OnMouseOver() {
		this.renderer.material = materialOn;
	}
	
	void OnMouseExit() {   
		this.renderer.material = materialOut;
	}
	
	void OnMouseUp() {
		this.loadScore.loadScore(this.displayScore, this.prefab, this.level);
	}
}
