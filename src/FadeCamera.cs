using UnityEngine;

/// <summary>
/// Screen overlay of the camera: the material colour of this quad in front of it. StartFade moves
/// the overlay from its current colour to another, linearly over the given seconds.
/// </summary>
public class FadeCamera : MonoBehaviour {

	private Color fromColor;
	private Color toColor;
	private float startTime;
	private float duration;
	private bool fading;

	void Start () {
	
	}

	void Update () {
		if(this.fading) {
			float t = (Time.time - this.startTime) / this.duration;
			if(t >= 1) {
				t = 1;
				this.fading = false;
			}
			this.renderer.material.color = Color.Lerp(this.fromColor, this.toColor, t);
		}
	}

	public void SetScreenOverlayColor(Color newScreenOverlayColor) {
		this.renderer.material.color = newScreenOverlayColor;
	}

	public void StartFade(Color newScreenOverlayColor, float fadeDuration) {
		// No duration: the colour is set at once
		if(fadeDuration <= 0) {
			this.fading = false;
			this.SetScreenOverlayColor(newScreenOverlayColor);
		}
		else {
			this.fromColor = this.renderer.material.color;
			this.toColor = newScreenOverlayColor;
			this.startTime = Time.time;
			this.duration = fadeDuration;
			this.fading = true;
		}
	}
}
