// Stand-in for the Unity engine: not Unity itself, nor part of Unity's API. The host's side, for
// play and the tests: scenes, prefabs, the frame loop, keys, typed text, clicks and triggers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		internal class Routine {
			public MonoBehaviour owner;
			public string name;
			public IEnumerator steps;
			public float wakeTime;
		}

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> toDestroy = new List<Object>();
		internal static List<Routine> routines = new List<Routine>();
		internal static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		static List<string> sceneNames = new List<string>();
		static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		internal static string levelToLoad;
		internal static long frames;
		public static bool quit;

		// Keys and text for the next frame, then for the frame being run
		static HashSet<KeyCode> nextPressed = new HashSet<KeyCode>();
		static HashSet<KeyCode> nextReleased = new HashSet<KeyCode>();
		static string nextTyped = string.Empty;
		internal static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> released = new HashSet<KeyCode>();
		internal static string typed = string.Empty;
		static GameObject mouseOver;

		// Afresh: no objects, scenes or prefabs, time 0, no keys, no PlayerPrefs
		public static void Reset () {
			objects.Clear();
			toDestroy.Clear();
			routines.Clear();
			prefabs.Clear();
			sceneNames.Clear();
			scenes.Clear();
			started.Clear();
			levelToLoad = null;
			frames = 0;
			quit = false;
			nextPressed.Clear();
			nextReleased.Clear();
			nextTyped = string.Empty;
			mouseOver = null;
			Screen.lockCursor = false;
			Application.loadedLevelName = null;
			PlayerPrefs.values = new Dictionary<string, string>();
		}

		// In build order, index 0 first
		public static void AddScene (string name, Action build) {
			sceneNames.Add(name);
			scenes[name] = build;
		}

		// Not live: not found, not updated
		public static void AddPrefab (string path, GameObject prefab) {
			Unlist(prefab);
			prefabs[path] = prefab;
		}

		static void Unlist (GameObject gameObject) {
			objects.Remove(gameObject);
			foreach (Transform child in gameObject.transform.children) {
				Unlist(child.gameObject);
			}
		}

		// The first scene, with no OnLevelWasLoaded, as Unity starts
		public static void Load (string name) {
			Application.loadedLevelName = name;
			scenes[name]();
		}

		public static void Press (KeyCode key) {
			nextPressed.Add(key);
		}

		public static void Release (KeyCode key) {
			nextReleased.Add(key);
		}

		public static void Type (string text) {
			nextTyped += text;
		}

		// Only an object drawn, with its collider, if any, on
		public static bool Click (GameObject target) {
			if (!target || !target.renderer || !target.renderer.enabled || (target.collider && !target.collider.enabled)) {
				return false;
			}
			if (mouseOver && mouseOver != target) {
				SendToAll(mouseOver, "OnMouseExit");
			}
			mouseOver = target;
			SendToAll(target, "OnMouseOver");
			SendToAll(target, "OnMouseUp");
			return true;
		}

		// The collider enters or leaves the target's trigger, only where that is on
		public static bool Enter (Collider other, GameObject target) {
			return Trigger(other, target, "OnTriggerEnter");
		}

		public static bool Exit (Collider other, GameObject target) {
			return Trigger(other, target, "OnTriggerExit");
		}

		static bool Trigger (Collider other, GameObject target, string message) {
			if (!target || !target.collider || !target.collider.enabled) {
				return false;
			}
			SendToAll(target, message, other);
			return true;
		}

		// One frame: Start, Update, coroutines, bodies, then the deferred destroys and load
		public static void Step () {
			pressed = nextPressed;
			released = nextReleased;
			typed = nextTyped;
			nextPressed = new HashSet<KeyCode>();
			nextReleased = new HashSet<KeyCode>();
			nextTyped = string.Empty;

			List<MonoBehaviour> scripts = Scripts();
			foreach (MonoBehaviour script in scripts) {
				if (script && started.Add(script)) {
					Send(script, "Start");
				}
			}
			foreach (MonoBehaviour script in scripts) {
				if (script && script.enabled) {
					Send(script, "Update");
				}
			}
			foreach (Routine routine in routines.ToArray()) {
				if (routines.Contains(routine) && routine.wakeTime <= Time.time) {
					Resume(routine);
				}
			}
			foreach (Rigidbody body in (Rigidbody[])Object.FindObjectsOfType(typeof(Rigidbody))) {
				body.velocity = body.velocity * Math.Max(0, 1 - body.drag * Time.deltaTime);
				body.transform.position = body.transform.position + body.velocity * Time.deltaTime;
			}

			foreach (Object obj in toDestroy.ToArray()) {
				Object.DestroyImmediate(obj);
			}
			toDestroy.Clear();
			if (levelToLoad != null) {
				LoadLevel(levelToLoad);
			}
			frames++;
			pressed = new HashSet<KeyCode>();
			released = new HashSet<KeyCode>();
			typed = string.Empty;
		}

		static void LoadLevel (string name) {
			levelToLoad = null;
			foreach (GameObject gameObject in objects.ToArray()) {
				if (gameObject && gameObject.transform.parent == null && !gameObject.kept) {
					gameObject.Remove();
				}
			}
			routines.RemoveAll(r => !r.owner);
			Load(name);
			foreach (MonoBehaviour script in Scripts()) {
				Send(script, "OnLevelWasLoaded", sceneNames.IndexOf(name));
			}
		}

		static List<MonoBehaviour> Scripts () {
			return new List<MonoBehaviour>((MonoBehaviour[])Object.FindObjectsOfType(typeof(MonoBehaviour)));
		}

		internal static void Resume (Routine routine) {
			if (!routine.steps.MoveNext()) {
				routines.Remove(routine);
			}
			else {
				WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
				routine.wakeTime = Time.time + (wait == null ? Time.deltaTime : wait.seconds);
			}
		}

		static void SendToAll (GameObject target, string message, params object[] args) {
			foreach (Component component in target.components.ToArray()) {
				if (component is MonoBehaviour) {
					Send((MonoBehaviour)component, message, args);
				}
			}
		}

		// A message found by name, public or private; none where the script has no such method
		internal static object Send (MonoBehaviour script, string message, params object[] args) {
			MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) {
				return null;
			}
			return method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : args, null);
		}
	}
}
