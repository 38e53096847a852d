// The example: does the host's part. Builds the scene, runs its first frame, then reads typed
// commands from standard input, one a line, and prints the state after each. Prefs are kept in
// prefs.txt in the working folder.
using System;
using UnityEngine;

public static class Program {

	public static void Main () {
		Scene.Build ("prefs.txt");
		Host.Frame (Scene.Step);
		Console.WriteLine (Scene.State ());
		string line;
		while (!Host.QuitRequested && (line = Console.ReadLine ()) != null) {
			Console.WriteLine (Scene.Command (line));
		}
	}
}
