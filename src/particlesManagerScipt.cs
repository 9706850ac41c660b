/*
 * When an object with target's tag enters the trigger, replaces this object's first child with a
 * new particle effect from Resources "Prefabs/Particles". The effect is centered here and tinted
 * with material's color.
 */
using UnityEngine;

public class particlesManagerScipt : MonoBehaviour {

	public GameObject target;
	private GameObject myParticles;
	public Material material;

	void Start () {
	
	}
	
	void Update () {
	
	}

	void OnTriggerEnter(Collider collision) {
		if(collision.tag == target.tag) {
			// Only child 0 is removed, so the effect stays single only while it is the sole child.
			if(this.transform.childCount != 0) {
				Destroy(this.transform.GetChild(0).gameObject);
			}
			this.myParticles = (GameObject)Instantiate(Resources.Load("Prefabs/Particles"));
			this.myParticles.transform.parent = this.transform;
			this.myParticles.transform.localPosition = new Vector3(0, 0, 0);
			this.myParticles.GetComponent<ParticleSystem>().startColor = this.material.color;
		}
	}
}
