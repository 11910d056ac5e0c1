using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part of running the game: builds the scene of each level that is loaded,
/// starting with the menu, passes the typed input to the scripts and runs their frames. One command
/// a line, as the README lists them.
/// </summary>
public static class Program {

	public static void Main () {
		Scenes.Load ("menu");
		for (string line; (line = Console.ReadLine ()) != null;) {
			try {
				Run (line.Split (' ', StringSplitOptions.RemoveEmptyEntries));
			}
			catch (Exception e) {
				Console.WriteLine ("Can't do \"" + line + "\": " + e.Message);
			}
		}
	}

	static GameObject Find (string name) {
		return GameObject.Find (name) ?? throw new ArgumentException ("no live object is named " + name);
	}

	/** An object's name is the rest of the line: it may hold spaces */
	static string Name (string[] w) {
		return string.Join (" ", w[1..]);
	}

	static void Run (string[] w) {
		switch (w.Length == 0 ? "" : w[0]) {
		case "":
			return;
		case "frames":
			for (int i = int.Parse (w[1]); i > 0; i--) {
				if (Engine.Frame ()) {
					Scenes.Load (Application.loadedLevelName);
				}
			}
			return;
		case "key":
			Input.keys.Add (Enum.Parse<KeyCode> (w[1]));
			return;
		case "mouse":
			Input.mousePosition = new Vector3 (float.Parse (w[1]), float.Parse (w[2]), 0);
			return;
		case "scroll":
			Input.scroll = float.Parse (w[1]);
			return;
		case "press":
			Input.down[int.Parse (w[1])] = true;
			return;
		case "release":
			Input.up[int.Parse (w[1])] = true;
			return;
		case "over":
			Engine.mouseOver = Find (Name (w));
			return;
		case "click":
			Engine.mouseUp = Find (Name (w));
			Input.up[0] = true;
			return;
		case "button":
			Find (string.Join (" ", w[1..^1])).SendMessage (w[^1]);
			return;
		case "show":
			if (w.Length > 1) {
				Transform t = Find (Name (w)).transform;
				Console.WriteLine (Name (w) + ": position " + t.position + ", angles " + t.eulerAngles + ", scale " + t.localScale);
				foreach (Renderer r in t.GetComponentsInChildren<Renderer> ()) {
					Console.WriteLine ("  renderer of " + r.gameObject.name + (r.enabled ? ": on" : ": off"));
				}
				foreach (Transform child in t) {
					Console.WriteLine ("  child " + child.gameObject.name);
				}
				return;
			}
			foreach (Text text in UnityEngine.Object.FindObjectsOfType (typeof(Text))) {
				if (text.enabled) Console.WriteLine (text.gameObject.name + ": " + text.text);
			}
			foreach (RectTransform bar in UnityEngine.Object.FindObjectsOfType (typeof(RectTransform))) {
				Console.WriteLine (bar.gameObject.name + ": " + bar.localScale.x);
			}
			foreach (Image image in UnityEngine.Object.FindObjectsOfType (typeof(Image))) {
				if (image.enabled) Console.WriteLine (image.gameObject.name + " shows");
			}
			return;
		}
		Console.WriteLine ("Unknown command: " + string.Join (" ", w));
	}
}
