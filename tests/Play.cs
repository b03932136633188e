// Test helpers: a new run of the host with its own saved prefs, the host's actions with what they
// print, and the stick length that reaches a point.
using System;
using System.IO;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play {
	static LoginServer server = new LoginServer();

	public static void Start (int seed, params string[] prefs) {
		string path = Path.GetTempFileName();
		File.WriteAllLines(path, prefs);
		Environment.SetEnvironmentVariable("SMARTHERO_PREFS", path);
		Environment.SetEnvironmentVariable("SMARTHERO_SERVER", server.address);
		Environment.SetEnvironmentVariable("SMARTHERO_ANDROID_ID", "test-device");
		UnityEngine.Random.InitState(seed);
		Host.Start();
	}

	//---Plays until the game-over panel is up; gives what was printed
	public static string ToGameOver () {
		string log = Run("wait 1", "click Play", "wait 60", "touch 1");
		for (int i = 0; i < 300 && !GameObject.Find("GameOver(Clone)"); i++) {
			log += Run("wait 1");
		}
		return log + Run("wait 1");
	}

	public static Transform Player () {
		return Object.FindObjectsOfType<ControlPlayer>()[0].transform;
	}

	public static void WalkTo (float x) {
		for (int i = 0; i < 500 && Player().position.x < x; i++) {
			Run("wait 1");
		}
	}

	//---Runs the actions and gives what they printed, standard error too
	public static string Run (params string[] actions) {
		StringWriter output = new StringWriter();
		TextWriter oldOut = Console.Out, oldError = Console.Error;
		Console.SetOut(output);
		Console.SetError(output);
		try {
			foreach (string action in actions) {
				Host.Run(action);
			}
		} finally {
			Console.SetOut(oldOut);
			Console.SetError(oldError);
		}
		return output.ToString();
	}

	public static string Show () {
		return Run("show");
	}

	//---The plane farthest right: the one to cross
	public static Transform NextPlane () {
		Transform next = null;
		foreach (ControlPlane p in Object.FindObjectsOfType<ControlPlane>()) {
			if (next == null || p.transform.position.x > next.position.x) {
				next = p.transform;
			}
		}
		return next;
	}

	//---The touch that grows the stick, 0.06 a frame from its base, to reach x
	public static string TouchTo (float x) {
		return "touch " + (int)Math.Ceiling((x + 1.165f) / 0.06f);
	}

	public static string Middle () {
		Transform next = NextPlane();
		return TouchTo(next.position.x - next.FindChild("Plane").localScale.x / 2);
	}
}
