// Stand-in for the Unity engine: not Unity itself. Object, GameObject and the finding, copying and
// destroying of scene objects.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public string name { get; set; }
		internal bool destroyed;

		// False for null or destroyed, as in Unity
		public static implicit operator bool (Object obj) {
			return (object)obj != null && !obj.destroyed;
		}

		public static Object FindObjectOfType (Type type) {
			Array found = FindObjectsOfType(type);
			return found.Length == 0 ? null : (Object)found.GetValue(0);
		}

		// A real T[], over live scene objects only
		public static Object[] FindObjectsOfType (Type type) {
			List<Object> found = new List<Object>();
			foreach (GameObject gameObject in Engine.objects) {
				if (type.IsInstanceOfType(gameObject)) {
					found.Add(gameObject);
				}
				foreach (Component component in gameObject.components) {
					if (type.IsInstanceOfType(component)) {
						found.Add(component);
					}
				}
			}
			Object[] result = (Object[])Array.CreateInstance(type, found.Count);
			found.CopyTo(result);
			return result;
		}

		/// <summary>
		/// Only a GameObject can be copied here, because anything else fails the cast. Unity's
		/// Instantiate also takes a component, cloning its whole object and returning the matching
		/// component.
		/// </summary>
		public static Object Instantiate (Object original) {
			GameObject copy = Copy((GameObject)original, null);
			copy.name = original.name + "(Clone)";
			return copy;
		}

		static GameObject Copy (GameObject original, Transform parent) {
			GameObject copy = new GameObject(original.name);
			copy.tag = original.tag;
			foreach (Component component in original.components) {
				if (component != original.transform) {
					Component clone = component.Clone();
					clone.gameObject = copy;
					copy.components.Add(clone);
				}
			}
			copy.transform.Attach(parent);
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			copy.transform.localScale = original.transform.localScale;
			foreach (Transform child in original.transform.children) {
				Copy(child.gameObject, copy.transform);
			}
			return copy;
		}

		// At the end of the frame
		public static void Destroy (Object obj) {
			// A component fails the cast here, whereas Unity's Destroy removes just that component
			// from its object.
			if (obj) {
				Engine.toDestroy.Add((GameObject)obj);
			}
		}

		public static void DestroyObject (Object obj) {
			Destroy(obj);
		}

		public static void DestroyImmediate (Object obj) {
			if (obj) {
				((GameObject)obj).Remove();
			}
		}

		public static void DontDestroyOnLoad (Object target) {
			GameObject gameObject = target as GameObject ?? ((Component)target).gameObject;
			gameObject.kept = true;
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		internal List<Component> components = new List<Component>();
		internal bool kept;
		public Transform transform { get; private set; }

		// Joins the current scene
		public GameObject (string name) {
			this.name = name;
			this.transform = this.AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		// Like Unity's serializer, leaves no public string field null
		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			foreach (System.Reflection.FieldInfo field in typeof(T).GetFields()) {
				if (field.FieldType == typeof(string) && field.GetValue(component) == null) {
					field.SetValue(component, string.Empty);
				}
			}
			this.components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component component in this.components) {
				if (component is T) {
					return (T)component;
				}
			}
			return null;
		}

		public Renderer renderer {
			get { return this.GetComponent<Renderer>(); }
		}

		public Collider collider {
			get { return this.GetComponent<Collider>(); }
		}

		public static GameObject Find (string name) {
			return Engine.objects.Find(o => o.name == name);
		}

		// Leaves the scene with its children, marked destroyed
		internal void Remove () {
			foreach (Transform child in this.transform.children.ToArray()) {
				child.gameObject.Remove();
			}
			this.transform.Attach(null);
			Engine.objects.Remove(this);
			this.destroyed = true;
			foreach (Component component in this.components) {
				component.destroyed = true;
			}
		}
	}
}
