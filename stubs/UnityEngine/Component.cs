// Stand-in for the Unity engine: not Unity itself. Component, Behaviour and MonoBehaviour with its
// coroutines.
using System.Collections;

namespace UnityEngine {
	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return this.gameObject.transform; }
		}

		public string tag {
			get { return this.gameObject.tag; }
		}

		public T GetComponent<T> () where T : Component {
			return this.gameObject.GetComponent<T>();
		}

		public Renderer renderer {
			get { return this.GetComponent<Renderer>(); }
		}

		public Collider collider {
			get { return this.GetComponent<Collider>(); }
		}

		public Rigidbody rigidbody {
			get { return this.GetComponent<Rigidbody>(); }
		}

		public Camera camera {
			get { return this.GetComponent<Camera>(); }
		}

		public GUIText guiText {
			get { return this.GetComponent<GUIText>(); }
		}

		// Field by field, as Instantiate copies it
		internal virtual Component Clone () {
			return (Component)this.MemberwiseClone();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		// Runs the method up to its first yield now, the rest in later frames
		public void StartCoroutine (string methodName) {
			IEnumerator routine = (IEnumerator)Engine.Send(this, methodName);
			Engine.routines.Add(new Engine.Routine { owner = this, name = methodName, steps = routine });
			Engine.Resume(Engine.routines[Engine.routines.Count - 1]);
		}

		public void StopCoroutine (string methodName) {
			Engine.routines.RemoveAll(r => r.owner == this && r.name == methodName);
		}
	}

	public sealed class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}
}
