/*
 * Counts lives and shows the count each frame. isDead turns true when the count is exactly zero
 * and is reset only in Start, although pointManagerScript can also set it.
 */
using UnityEngine;

public class lifeManagerScript : MonoBehaviour {

	public int nbLives;
	public GameObject lives;
	public bool isDead;

	void Start () {
		this.isDead = false;
	}

	void Update () {
		if(this.nbLives == 0) {
			this.isDead = true;
		}
		this.lives.GetComponent<TextMesh>().text = this.nbLives.ToString();
	}

	public void subLife() {
		this.nbLives = this.nbLives - 1;
	}

	public void addLife() {
		this.nbLives = this.nbLives + 1;
	}
}
