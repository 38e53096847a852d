using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a new process would, with the game's statics at their first values, from
/// a scene built by the example's scene code, and drives it with the example's commands. What the
/// stand-ins write is kept in output.
/// </summary>
public abstract class SceneTest {

	protected StringWriter output = new StringWriter ();

	protected SceneTest () {
		Console.SetOut (output);
		Host.Reset ();
		Control_arcanoid.X2 = false;
		Control_arcanoid.Balls_Mass.Clear ();
		Controler_cristal.Status_Finish = true;
		Ball.Bonus_GO_S = new List<GameObject> ();
		StaticParams.isSound = true;
		PlayGamesPlatform.Instance = new PlayGamesPlatform ();
		ObtavelPushService.Instance = new ObtavelPushService ();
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

	/// <summary>A bonus of that index drops, as a blue crystal would drop it, and the paddle catches it.</summary>
	protected void Catch (int bonus) {
		UnityEngine.Object.Instantiate (Scene.Bonuses [bonus]);
		Do ("touch Paddle " + Scene.Bonuses [bonus].name + "(Clone)");
	}

	protected int Played (string clip) {
		return output.ToString ().Split ('\n').Count (l => l.TrimEnd () == "sound: " + clip);
	}

	protected static string Score {
		get { return Game_Controller.TextS [0].text; }
	}
}
