// Starts the login server stand-in, points the game's settings at it, builds InGame and runs one
// action a line from standard input until its end. SMARTHERO_SEED, when set, seeds the random
// platforms and background.
using System;
using UnityEngine;

public static class Program {
	public static void Main () {
		LoginServer server = new LoginServer();
		Default("SMARTHERO_SERVER", server.address);
		Default("SMARTHERO_ANDROID_ID", "host-device-1");
		string seed = Environment.GetEnvironmentVariable("SMARTHERO_SEED");
		if (seed != null) {
			UnityEngine.Random.InitState(int.Parse(seed));
		}
		Host.Start();
		string line;
		while ((line = Console.ReadLine()) != null) {
			Host.Run(line);
		}
		//---Unity saves the prefs when the game quits
		PlayerPrefs.Save();
		server.Stop();
	}

	static void Default (string name, string value) {
		if (Environment.GetEnvironmentVariable(name) == null) {
			Environment.SetEnvironmentVariable(name, value);
		}
	}
}
