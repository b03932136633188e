// The console host: plays Unity's part. It builds the scenes, runs the frames and passes the user's
// actions on: click NAME, touch N, key K N, tap X Y, wait N, show.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Host {
	public static void Start () {
		// Invariant culture makes float.Parse in tap and every printed number use a dot on any
		// machine.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.Clear();
		// Set before building, so a level load requested by the game rebuilds through Scenes.Build
		// after that frame.
		Engine.sceneBuilder = Scenes.Build;
		Scenes.Build("InGame");
	}

	public static void Run (string line) {
		// Removing empty entries keeps repeated spaces from shifting the words, and a blank line
		// does nothing.
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0) {
			return;
		}
		switch (word[0]) {
		case "click":
			Click(word[1]);
			break;
		case "touch":
			Hold(int.Parse(word[1]));
			break;
		case "key":
			// For example, "key space 3" holds the key over three frames, then releases it and
			// steps one more frame, four frames in all.
			Input.Press(word[1]);
			Frames(int.Parse(word[2]));
			Input.Release(word[1]);
			Frames(1);
			break;
		case "tap":
			// Engine.Step clears GUI.click after OnGUI, so a tap lasts exactly this one frame.
			GUI.click = new Vector2(float.Parse(word[1]), float.Parse(word[2]));
			Frames(1);
			break;
		case "wait":
			Frames(int.Parse(word[1]));
			break;
		case "show":
			Show();
			break;
		default:
			Console.WriteLine("unknown action: " + line);
			break;
		}
	}

	static void Frames (int count) {
		for (int i = 0; i < count; i++) {
			Engine.Step();
		}
	}

	//---Mouse down on the object in one frame, up in the next
	static void Click (string name) {
		GameObject go = GameObject.Find(name);
		if (!go) {
			Console.WriteLine("nothing named " + name);
			return;
		}
		Engine.Notify(go, "OnMouseDown");
		Frames(1);
		// OnMouseDown's frame may have destroyed the object, and the Unity Object truth test then
		// fails, so OnMouseUp is skipped.
		if (go) {
			Engine.Notify(go, "OnMouseUp");
		}
		Frames(1);
	}

	//---A finger on the middle of the screen: it begins, stays for the frames, and ends
	static void Hold (int frames) {
		Touch finger = new Touch();
		finger.position = new Vector2(Screen.width / 2, Screen.height / 2);
		// The loop runs frames + 1 times: "touch 2" gives Began, Stationary, Ended, while "touch
		// 0" gives only Began.
		for (int i = 0; i <= frames; i++) {
			finger.phase = i == 0 ? TouchPhase.Began : i == frames ? TouchPhase.Ended : TouchPhase.Stationary;
			Input.touches = new Touch[] { finger };
			Frames(1);
		}
		Input.touches = new Touch[0];
	}

	static void Show () {
		Camera cam = Camera.main;
		if (cam) {
			// For a turn about z alone, z = sin(θ/2) and w = cos(θ/2), so 2·atan2(z, w) is θ,
			// printed in degrees.
			Console.WriteLine("camera at " + Place(cam.transform) + " turned " + Math.Round(2 * Math.Atan2(cam.transform.localRotation.z, cam.transform.localRotation.w) * 180 / Math.PI, 2));
		}
		foreach (ControlPlayer p in Object.FindObjectsOfType<ControlPlayer>()) {
			Console.WriteLine("player " + p.gameObject.name + " at " + Place(p.transform) + (p.graphicG.transform.localScale.y < 0 ? " flipped" : " upright"));
		}
		foreach (ControlPlane p in Object.FindObjectsOfType<ControlPlane>()) {
			// The plane's position is its right edge and its child's x scale is its width, so this
			// is its left edge.
			float left = p.transform.position.x - p.transform.FindChild("Plane").localScale.x;
			Console.WriteLine("plane " + p.gameObject.name + " from " + Math.Round(left, 3) + " to " + Math.Round(p.transform.position.x, 3));
		}
		GameObject candy = GameObject.FindGameObjectWithTag("candy");
		if (candy) {
			Console.WriteLine("candy at " + Place(candy.transform));
		}
		foreach (GUITexture t in Object.FindObjectsOfType<GUITexture>()) {
			Console.WriteLine("image " + t.gameObject.name);
		}
		foreach (GUIText t in Object.FindObjectsOfType<GUIText>()) {
			Console.WriteLine("text " + t.gameObject.name + " '" + t.text + "' size " + t.fontSize);
		}
		foreach (TextMesh t in Object.FindObjectsOfType<TextMesh>()) {
			Console.WriteLine("text " + t.gameObject.name + " '" + t.text + "' at " + Place(t.transform));
		}
		foreach (string text in GUI.shown) {
			Console.WriteLine("button '" + text + "'");
		}
		List<string> sounds = new List<string>();
		foreach (AudioSource a in Object.FindObjectsOfType<AudioSource>()) {
			if (a.isPlaying && !a.mute) {
				sounds.Add(a.gameObject.name);
			}
		}
		Console.WriteLine("sounds: " + string.Join(" ", sounds));
		// The prefs file comes from SMARTHERO_PREFS, else from playerprefs.txt.
		string prefs = Environment.GetEnvironmentVariable("SMARTHERO_PREFS") ?? "playerprefs.txt";
		Console.WriteLine("prefs: " + (File.Exists(prefs) ? string.Join(" ", File.ReadAllLines(prefs)) : ""));
		Console.WriteLine("user: id=" + User.id + " imei=" + User.imei + " android_id=" + User.android_id);
	}

	static string Place (Transform t) {
		return "(" + Math.Round(t.position.x, 3) + ", " + Math.Round(t.position.y, 3) + ")";
	}
}
