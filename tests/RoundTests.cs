/*
 * Checks a round from the play button to its end. The tests cover the delayed ball spawn, paddle
 * dragging, ball speed correction, and the rows moving down and calling the next row. They also
 * check the scoring, saving and return to the menu when the last ball is lost. Each test begins
 * with Round or Start and drives the scene with its text commands.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoundTests : SceneTest {

	[Fact]
	public void PlayStartsARoundOneSecondLater () {
		Start ();
		Do ("play");
		Assert.Equal ("0", Score);
		Assert.False (Scene.Banner.bannerShown);
		// The ball appears between 0.9 and 1.1 seconds after play.
		Do ("wait 0.9");
		Assert.Empty (Control_arcanoid.Balls_Mass);
		Do ("wait 0.2");
		Assert.Equal ("Ball(Clone)", Assert.Single (Control_arcanoid.Balls_Mass).name);
		Assert.True (Scene.Paddle.activeInHierarchy);
		Assert.Equal (0, Scene.Paddle.transform.position.x);
		// Five rows start, and only the last one has last_line set.
		Assert.Equal (new[] { false, false, false, false, true }, Scene.Rows.Cast<Transform> ().Select (r => r.GetComponent<Line_move> ().last_line));
		Assert.False (Controler_cristal.Status_Finish);
	}

	[Fact]
	public void PaddleFollowsThePointerWhileHeld () {
		Round ();
		Do ("drag 900");
		// A drag to pointer x 900 puts the paddle at x 1.875 and y -4; releasing leaves it there.
		Assert.Equal (1.875f, Scene.Paddle.transform.position.x, 3);
		Assert.Equal (-4, Scene.Paddle.transform.position.y);
		Do ("release", "wait 0.1");
		Assert.Equal (1.875f, Scene.Paddle.transform.position.x, 3);
	}

	[Fact]
	public void BallSpeedIsKeptInBoundsAndFlatDirectionsAreTurned () {
		Round ();
		Ball ball = Control_arcanoid.Balls_Mass [0].GetComponent<Ball> ();
		Rigidbody2D body = ball.GetComponent<Rigidbody2D> ();
		// Any of 0.3, 0.4 or 0.5 is accepted, so the asserts below are written in terms of the
		// threshold t.
		float threshold = ball.MinimumVerticalMovement;
		Assert.Contains (threshold, new[] { 0.3f, 0.4f, 0.5f });
		body.velocity = new Vector2 (-40, 0);
		Do ("wait 0.02");
		// The flat velocity (-40, 0) becomes (-(1 - t) * 28, t * 28); for t 0.4 that is (-16.8,
		// 11.2). The slow (0, -1) becomes y -18.
		Assert.Equal (-(1 - threshold) * 28, body.velocity.x, 3);
		Assert.Equal (threshold * 28, body.velocity.y, 3);
		body.velocity = new Vector2 (0, -1);
		Do ("wait 0.02");
		Assert.Equal (-18, body.velocity.y, 3);
	}

	[Fact]
	public void RowsMoveDownAndTheLastRowCallsTheNext () {
		Round ();
		Transform top = Scene.Rows.Cast<Transform> ().Last ();
		float y = top.position.y;
		Do ("wait 1");
		// The top row falls 0.15 per second.
		Assert.Equal (y - 0.15f, top.position.y, 3);
		// By 4 seconds a new last row stands at y about 3.4 and takes last_line from the old one.
		Do ("wait 3");
		Transform next = Scene.Rows.Cast<Transform> ().Last ();
		Assert.NotSame (top, next);
		Assert.Equal (3.4f, next.position.y, 1);
		Assert.True (next.GetComponent<Line_move> ().last_line);
		Assert.False (top.GetComponent<Line_move> ().last_line);
		// Every crystal of the new row is sent to Bottom, so that row goes; six rows remain and
		// the last keeps last_line.
		foreach (Transform crystal in next) {
			Host.Touch (GameObject.Find ("Bottom"), crystal.gameObject);
		}
		Do ("wait 0.04");
		Assert.False (next.gameObject);
		Assert.Equal (6, Scene.Rows.Cast<Transform> ().Count ());
		Assert.True (Scene.Rows.Cast<Transform> ().Last ().GetComponent<Line_move> ().last_line);
	}

	[Fact]
	public void EmptiedRowGoesWithoutANewRow () {
		Round ();
		Transform first = Scene.Rows.Cast<Transform> ().First ();
		foreach (string crystal in new[] { "Crista_g", "Crista_p", "Crista_b", "Crista_y", "Cristal_double" }) {
			Do ("touch Bottom " + crystal);
		}
		Do ("wait 0.04");
		Assert.False (first.gameObject);
		// Emptying the first row leaves four rows, with no new row called.
		Assert.Equal (4, Scene.Rows.Cast<Transform> ().Count ());
	}

	[Fact]
	public void LosingTheLastBallEndsTheRound () {
		Round ();
		// Two catches of bonus 8 give three balls, and the Crista_g hit scores the 5 the end
		// checks expect.
		Catch (8);
		Catch (8);
		Do ("wait 0.04", "touch Ball(Clone) Crista_g");
		GameObject[] lost = Control_arcanoid.Balls_Mass.GetRange (0, 2).ToArray ();
		Host.Touch (lost [0], GameObject.Find ("Down"));
		Host.Touch (lost [1], GameObject.Find ("Down"));
		// Two balls lost to Down don't end the round while one stays in play.
		Assert.False (Controler_cristal.Status_Finish);
		GameObject kept = Assert.Single (Control_arcanoid.Balls_Mass);
		Do ("wait 0.12");
		Assert.Same (kept, Assert.Single (Control_arcanoid.Balls_Mass));
		Do ("wait 2");
		Assert.False (lost [0]);
		int booms = Played ("boom");
		// Losing the last ball ends the round: Best and Last become 5, the paddle hides, the menu
		// shows, and boom plays 24 more times. Crystals are cleared, pitch resets and the banner
		// shows, with no interstitial after the first end.
		Do ("touch Ball(Clone) Down");
		Assert.True (Controler_cristal.Status_Finish);
		Assert.Equal (5, PlayerPrefs.GetInt ("Best"));
		Assert.Equal (5, PlayerPrefs.GetInt ("Last"));
		Assert.Equal ("5", Game_Controller.TextS [5].text);
		Assert.Equal ("5", Game_Controller.TextS [6].text);
		Assert.False (Scene.Paddle.activeInHierarchy);
		Assert.True (Scene.Menu.activeInHierarchy);
		Assert.Equal ("logo_anim", Scene.Logo.GetComponent<Animator> ().state);
		Assert.Equal ("Ui_top_end", GameObject.Find ("Ui_top").GetComponent<Animator> ().state);
		Assert.Equal (24 + booms, Played ("boom"));
		Assert.Equal (0, Scene.Crystals);
		Assert.Equal (1, Scene.Music.pitch);
		Assert.True (Scene.Banner.bannerShown);
		Assert.Equal (0, Scene.Interstitial.shown);
	}

	[Fact]
	public void SecondRoundEndShowsAnInterstitialAndKeepsAHigherBest () {
		// The saved Best of 50 beats this round's 10, so Best stays 50 while Last becomes 10.
		PlayerPrefs.SetInt ("Best", 50);
		Round ();
		// The first round ends at 0; playing again puts the dragged paddle back at x 0.
		Do ("drag 900", "release", "touch Ball(Clone) Down", "wait 2.1", "play", "wait 1.1");
		Assert.Equal (0, Scene.Paddle.transform.position.x);
		Do ("touch Ball(Clone) Crista_p", "touch Ball(Clone) Down");
		// The second round's end shows one interstitial and loads one.
		Assert.Equal (1, Scene.Interstitial.shown);
		Assert.Equal (1, Scene.Interstitial.loaded);
		Assert.Equal (50, PlayerPrefs.GetInt ("Best"));
		Assert.Equal ("50", Game_Controller.TextS [5].text);
		Assert.Equal (10, PlayerPrefs.GetInt ("Last"));
	}
}
