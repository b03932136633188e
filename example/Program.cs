// Starts the login server stand-in, points the game's settings at it, builds InGame and runs one
// action a line from standard input until its end.
using System;

public static class Program {
	public static void Main () {
		LoginServer server = new LoginServer();
		Default("SMARTHERO_SERVER", server.address);
		Default("SMARTHERO_ANDROID_ID", "host-device-1");
		Host.Start();
		string line;
		while ((line = Console.ReadLine()) != null) {
			Host.Run(line);
		}
		server.Stop();
	}

	static void Default (string name, string value) {
		if (Environment.GetEnvironmentVariable(name) == null) {
			Environment.SetEnvironmentVariable(name, value);
		}
	}
}
