// Stand-in for the Unity engine: not Unity itself. The built-in components the scripts use, and
// materials. Nothing is drawn: a renderer only says whether it would be, and with what.
namespace UnityEngine {
	public class Material : Object {
		public Color color;
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material;

		// A copy draws with a material of its own
		internal override Component Clone () {
			Renderer clone = (Renderer)base.Clone();
			if (this.material != null) {
				clone.material = new Material { name = this.material.name, color = this.material.color };
			}
			return clone;
		}
	}

	public class MeshRenderer : Renderer {
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class BoxCollider : Collider {
	}

	public class SphereCollider : Collider {
	}

	public enum ForceMode {
		Force,
		Impulse
	}

	// Mass 1, no gravity, no collisions: the engine moves it by its velocity each frame
	public class Rigidbody : Component {
		public Vector3 velocity;
		public float drag;

		public void AddForce (Vector3 force) {
			this.AddForce(force, ForceMode.Force);
		}

		public void AddForce (Vector3 force, ForceMode mode) {
			this.velocity = this.velocity + (mode == ForceMode.Force ? force * Time.deltaTime : force);
		}
	}

	public class Camera : Behaviour {
		// The first enabled camera tagged MainCamera
		public static Camera mainCamera {
			get {
				foreach (Camera camera in (Camera[])FindObjectsOfType(typeof(Camera))) {
					if (camera.enabled && camera.tag == "MainCamera") {
						return camera;
					}
				}
				return null;
			}
		}
	}

	public class TextMesh : Component {
		public string text = string.Empty;
		public int fontSize;
	}

	public class GUIText : Behaviour {
		public string text = string.Empty;
	}

	public class ParticleSystem : Component {
		public Color startColor;
	}

	public enum KeyCode {
		None,
		Backspace,
		Return,
		Escape,
		Space,
		UpArrow,
		DownArrow,
		RightArrow,
		LeftArrow,
		A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z
	}
}
