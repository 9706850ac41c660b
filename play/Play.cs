/*
 * Runs the game from text: Main registers the scenes, loads Menu and steps one frame, then passes
 * each input line to Run until the input ends or Engine.quit is set. Run turns a line into queued
 * keys, typed characters, clicks, trigger events or a ball velocity, and advances Engine by one or
 * more frames. Numbers are read and printed in the invariant culture, so decimals use a point on
 * any machine.
 */
using System;
using System.Globalization;
using System.Text;
using UnityEngine;

/// <summary>
/// The start. Does Unity's part: registers the scenes, loads Menu, then runs the commands read from
/// standard input, one a line, until the input ends or the game quits. PlayerPrefs are saved then.
/// </summary>
public static class Play {

	public static void Main () {
		Start();
		string line;
		// Engine.quit is tested before reading, so no line is read after a quit; ReadLine gives
		// null when the input ends.
		while (!Engine.quit && (line = Console.ReadLine()) != null) {
			Run(line);
		}
		PlayerPrefs.Save();
	}

	// Menu loaded and its first frame run, as the game starts
	public static void Start () {
		Scenes.Register();
		Engine.Load("Menu");
		// One frame, so Menu's scripts receive Start and a first Update before the first command.
		Engine.Step();
	}

	// One command; a frame is 0.02 s
	public static void Run (string line) {
		// Splitting into at most two parts keeps the rest as one argument: "push 1 2 3" gives the
		// command push and the argument "1 2 3".
		string[] words = line.TrimStart().Split(' ', 2);
		string argument = words.Length > 1 ? words[1].Trim() : string.Empty;
		float seconds, x, y, z;
		KeyCode key;
		switch (words[0].TrimEnd()) {
		case "":
			break;
		case "wait":
			if (!Parse(argument, out seconds)) {
				Console.WriteLine("wait takes a number of seconds");
				break;
			}
			// Frames are seconds divided by 0.02, rounded, and at least one: wait 1 runs 50
			// frames, and wait 0.01 rounds 0.5 to 0 but still runs 1. A quit during the wait ends
			// the loop early.
			for (int i = Math.Max(1, (int)Math.Round(seconds / 0.02)); i > 0 && !Engine.quit; i--) {
				Engine.Step();
			}
			break;
		case "press":
		case "release":
			if (!Enum.TryParse(argument, out key)) {
				Console.WriteLine("no key " + argument);
				break;
			}
			if (words[0] == "press") {
				Engine.Press(key);
			}
			else {
				Engine.Release(key);
			}
			// The press or release waits in Engine's next-frame set; this Step makes it that
			// frame's input, and the end of the frame clears it.
			Engine.Step();
			break;
		case "type":
			// As typed: \b is Backspace, \n is Enter
			foreach (char typed in words[1].Replace("\\b", "\b").Replace("\\n", "\n")) {
				// One character per frame, so each Update sees at most one typed character.
				Engine.Type(typed.ToString());
				Engine.Step();
			}
			break;
		case "click":
			GameObject clicked = Find(argument);
			// Find has already printed a note when nothing was found, so only a refused click gets
			// this message, and only a click that took advances a frame.
			if (clicked && !Engine.Click(clicked)) {
				Console.WriteLine(argument + " can't be clicked now");
			}
			else if (clicked) {
				Engine.Step();
			}
			break;
		case "enter":
		case "exit":
			GameObject ball = Find("Ball");
			GameObject trigger = ball ? Find(argument) : null;
			if (trigger && !(words[0] == "enter" ? Engine.Enter(ball.collider, trigger) : Engine.Exit(ball.collider, trigger))) {
				Console.WriteLine(argument + " can't be " + (words[0] == "enter" ? "entered" : "left") + " now");
			}
			else if (trigger) {
				Engine.Step();
			}
			break;
		case "push":
			string[] axes = argument.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (axes.Length != 3 || !Parse(axes[0], out x) || !Parse(axes[1], out y) || !Parse(axes[2], out z)) {
				Console.WriteLine("push takes X Y Z");
				break;
			}
			GameObject pushed = Find("Ball");
			if (pushed) {
				// The new velocity replaces the ball's motion; the following Step moves it by
				// velocity times the frame time.
				pushed.GetComponent<Rigidbody>().velocity = new Vector3(x, y, z);
				Engine.Step();
			}
			break;
		case "show":
			Console.Write(Show());
			break;
		default:
			Console.WriteLine("no command " + words[0]);
			break;
		}
	}

	static GameObject Find (string name) {
		GameObject found = GameObject.Find(name);
		if (!found) {
			Console.WriteLine("no live object " + name);
		}
		return found;
	}

	// What a screen would show
	public static string Show () {
		StringBuilder screen = new StringBuilder();
		screen.AppendLine("scene " + Application.loadedLevelName + ", time " + Number(Time.time) + " s, cursor " + (Screen.lockCursor ? "locked" : "free"));
		foreach (Camera camera in (Camera[])UnityEngine.Object.FindObjectsOfType(typeof(Camera))) {
			if (camera.enabled) {
				screen.AppendLine("camera " + camera.gameObject.name + " at " + Vector(camera.transform.position) + " rotation " + Vector(camera.transform.eulerAngles));
			}
		}
		foreach (GameObject shown in (GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject))) {
			Renderer renderer = shown.renderer;
			GUIText guiText = shown.GetComponent<GUIText>();
			// Listed only when drawn by an enabled renderer or an enabled GUIText.
			if ((!renderer || !renderer.enabled) && (!guiText || !guiText.enabled)) {
				continue;
			}
			screen.Append(shown.name + " at " + Vector(shown.transform.position) + " rotation " + Vector(shown.transform.eulerAngles) + " scale " + Vector(shown.transform.localScale));
			TextMesh textMesh = shown.GetComponent<TextMesh>();
			if (textMesh || guiText) {
				screen.Append(" text \"" + (textMesh ? textMesh.text : guiText.text) + "\"");
			}
			if (renderer && renderer.enabled && renderer.material != null) {
				screen.Append(" material " + renderer.material.name + " " + Colour(renderer.material.color));
			}
			ParticleSystem particles = shown.GetComponent<ParticleSystem>();
			if (particles) {
				screen.Append(" particles " + Colour(particles.startColor));
			}
			Rigidbody body = shown.GetComponent<Rigidbody>();
			if (body) {
				screen.Append(" velocity " + Vector(body.velocity));
			}
			screen.AppendLine();
		}
		return screen.ToString();
	}

	static bool Parse (string text, out float value) {
		return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	static string Number (float value) {
		// Adding 0.0 turns a negative zero into zero, so -0.001 rounds to -0 and prints 0.00, not
		// -0.00.
		return (Math.Round(value, 2) + 0.0).ToString("0.00", CultureInfo.InvariantCulture);
	}

	static string Vector (Vector3 v) {
		return "(" + Number(v.x) + ", " + Number(v.y) + ", " + Number(v.z) + ")";
	}

	static string Colour (Color c) {
		return "(" + Number(c.r) + ", " + Number(c.g) + ", " + Number(c.b) + ", " + Number(c.a) + ")";
	}
}
