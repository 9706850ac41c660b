// Stand-in for the Unity engine: not Unity itself. Input, Time, Screen, PlayerPrefs, Application and
// Resources, read from and handed to the host through Engine.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class Input {
		// What the host typed for this frame
		public static string inputString {
			get { return Engine.typed; }
		}

		public static bool GetKeyDown (KeyCode key) {
			return Engine.pressed.Contains(key);
		}

		public static bool GetKeyUp (KeyCode key) {
			return Engine.released.Contains(key);
		}
	}

	public static class Time {
		// A fixed frame
		public static float deltaTime {
			get { return 0.02f; }
		}

		public static float time {
			get { return (float)(Engine.frames * 0.02); }
		}
	}

	public static class Screen {
		public static bool lockCursor;
	}

	// Kept in a plain text file, a key and its value on each line
	public static class PlayerPrefs {
		internal const string FileName = "PlayerPrefs.txt";
		internal static Dictionary<string, string> values;

		static Dictionary<string, string> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, string>();
					if (File.Exists(FileName)) {
						foreach (string line in File.ReadAllLines(FileName)) {
							string[] pair = line.Split('\t', 2);
							values[pair[0]] = pair.Length > 1 ? pair[1] : string.Empty;
						}
					}
				}
				return values;
			}
		}

		public static bool HasKey (string key) {
			return Values.ContainsKey(key);
		}

		public static string GetString (string key) {
			string value;
			return Values.TryGetValue(key, out value) ? value : string.Empty;
		}

		public static void SetString (string key, string value) {
			Values[key] = value;
		}

		public static void Save () {
			File.WriteAllLines(FileName, Values.Select(pair => pair.Key + "\t" + pair.Value));
		}
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; }

		// At the end of the frame
		public static void LoadLevel (string name) {
			Engine.levelToLoad = name;
		}

		// Tells the host to end the program
		public static void Quit () {
			Engine.quit = true;
		}
	}

	public static class Resources {
		// The prefab the host registered under that path
		public static Object Load (string path) {
			GameObject prefab;
			return Engine.prefabs.TryGetValue(path, out prefab) ? prefab : null;
		}
	}
}
