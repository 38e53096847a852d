using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh scene, built by the example's scene code, and drives it with the
/// example's commands. What the stand-ins write is kept in output.
/// </summary>
public abstract class SceneTest {

	protected StringWriter output = new StringWriter ();

	protected SceneTest () {
		Console.SetOut (output);
		Scene.Build (null);
	}

	/// <summary>The first frame, when the scripts start.</summary>
	protected void Start () {
		Host.Frame (Scene.Step);
	}

	protected void Do (params string[] commands) {
		foreach (string command in commands) {
			Assert.StartsWith ("score", Scene.Command (command));
		}
	}

	/// <summary>Starts the game and a round, and waits until its ball and rows are there.</summary>
	protected void Round () {
		Start ();
		Do ("play", "wait 1.1");
	}

	protected static string Score {
		get { return Game_Controller.TextS [0].text; }
	}
}
