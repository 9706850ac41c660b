using UnityEngine;
using Xunit;

// The engine is global state: one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts afresh and then as play starts: Menu loaded, its first frame run
public abstract class Session {

	protected Session () {
		Engine.Reset();
		Play.Start();
	}

	// play's own commands
	protected static void Run (params string[] commands) {
		foreach (string command in commands) {
			Play.Run(command);
		}
	}

	protected static void ToLevel1 () {
		Run("click Play", "wait 1.2", "click Level1", "wait 0.02");
	}

	protected static GameObject Find (string name) {
		return GameObject.Find(name);
	}

	protected static string Text (string name) {
		return Find(name).GetComponent<TextMesh>().text;
	}

	protected static bool Shown (string name) {
		return Find(name).renderer.enabled;
	}
}
