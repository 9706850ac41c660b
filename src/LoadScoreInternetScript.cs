/*
 * On click, rebuilds a five-row column of text objects under each of three level containers. Any
 * earlier row with the same name is replaced by a fresh prefab instance.
 */
using UnityEngine;

public class LoadScoreInternetScript : MonoBehaviour {

	public Material materialOn;
	public Material materialOut;
	public GameObject prefab;
	public GameObject level1;
	public GameObject level2;
	public GameObject level3;

	void Start () {
	
	}
	
	void Update () {
	
	}

	void OnMouseOver() {
		this.renderer.material = materialOn;
	}
	
	void OnMouseExit() {   
		this.renderer.material = materialOut;
	}

	void OnMouseUp() {
		for(int i=0; i < 3; i++) {
			for(int j=0; j < 5; j++) {
				if(i==0) {
					// DestroyImmediate removes the old row at once, so the old and new rows never
					// share the name within the loop.
					DestroyImmediate (GameObject.Find("TextPlayer"+(j+1)+"Level"+(i+1)));
					GameObject pseudo = Instantiate(prefab) as GameObject;
					pseudo.name = "TextPlayer"+(j+1)+"Level"+(i+1);
					pseudo.transform.parent = this.level1.transform;
					// Rows sit 20 units apart below their container; for example, j=2 under level
					// 1 is named "TextPlayer3Level1" and placed 60 units lower.
					pseudo.transform.position = new Vector3(this.level1.transform.position.x, this.level1.transform.position.y - 20*(j+1), this.level1.transform.position.z);
				}
				if(i==1) {
					DestroyImmediate (GameObject.Find("TextPlayer"+(j+1)+"Level"+(i+1)));
					GameObject pseudo = Instantiate(this.prefab) as GameObject;
					pseudo.name = "TextPlayer"+(j+1)+"Level"+(i+1);
					pseudo.transform.parent = this.level2.transform;
					pseudo.transform.position = new Vector3(this.level2.transform.position.x, this.level2.transform.position.y - 20*(j+1), this.level2.transform.position.z);
				}
				if(i==2) {
					DestroyImmediate (GameObject.Find("TextPlayer"+(j+1)+"Level"+(i+1)));
					GameObject pseudo = Instantiate(prefab) as GameObject;
					pseudo.name = "TextPlayer"+(j+1)+"Level"+(i+1);
					pseudo.transform.parent = this.level3.transform;
					pseudo.transform.position = new Vector3(this.level3.transform.position.x, this.level3.transform.position.y - 20*(j+1), this.level3.transform.position.z);
				}
			}
		}
	}
}
