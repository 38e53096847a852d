/*
 * Checks the menu from the first frame. The tests cover saved scores and the sound flag read from
 * PlayerPrefs, the sound button and keys, sound-effect lookup by name, the leaderboard report and
 * the delayed push start. The game-services, analytics and push objects keep the calls made on
 * them, and sound lines go to output, for the asserts to read.
 */
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest {

	[Fact]
	public void MenuStartShowsSavedScoresAndSignsIn () {
		PlayerPrefs.SetInt ("Best", 40);
		PlayerPrefs.SetInt ("Last", 15);
		// A stored Sounds of 1 means muted: the menu starts with the off sprite and isSound false.
		PlayerPrefs.SetInt ("Sounds", 1);
		Start ();
		// Font sizes of the seven texts in Game_Controller.TextS; index 5 shows Best and index 6
		// shows Last.
		Assert.Equal (new[] { 36, 24, 43, 43, 43, 56, 56 }, Game_Controller.TextS.Select (t => t.fontSize));
		Assert.Equal ("40", Game_Controller.TextS [5].text);
		Assert.Equal ("15", Game_Controller.TextS [6].text);
		Assert.Equal ("SoundsOff", Scene.Sounds.image.sprite.name);
		Assert.False (StaticParams.isSound);
		Assert.Equal (new[] { "session start", "event App Lauched / Main menu entered / User in menu / 0", "event Game Started / Start", "screen Game" }, Scene.Analytics.hits);
		Assert.True (Social.localUser.authenticated);
		// Start signs in, reports the saved Best of 40 to the leaderboard, and shows it.
		Assert.Equal (40, PlayGamesPlatform.Instance.scores [Gpgs220868256078.leaderboard_best_players]);
		Assert.Equal (Gpgs220868256078.leaderboard_best_players, PlayGamesPlatform.Instance.shownLeaderboard);
	}

	[Fact]
	public void SoundButtonMutesAndUnmutes () {
		Start ();
		Assert.True (Scene.Music.isPlaying);
		// Each press flips isSound, the sprite, the stored Sounds value (1 off, 0 on) and the
		// music.
		Do ("sound", "wait 0.02");
		Assert.False (StaticParams.isSound);
		Assert.Equal ("SoundsOff", Scene.Sounds.image.sprite.name);
		Assert.Equal (1, PlayerPrefs.GetInt ("Sounds"));
		Assert.False (Scene.Music.isPlaying);
		Do ("sound", "wait 0.02");
		Assert.True (StaticParams.isSound);
		Assert.Equal ("SoundsOn", Scene.Sounds.image.sprite.name);
		Assert.Equal (0, PlayerPrefs.GetInt ("Sounds"));
		Assert.True (Scene.Music.isPlaying);
		Assert.StartsWith ("music", Scene.Music.clip.name);
	}

	[Fact]
	public void SoundEffectsPlayMatchingClipsOnly () {
		Start ();
		// Start loads five effect clips, in this order.
		Assert.Equal (new[] { "PickItem1", "PickItem2", "boom", "double", "yellow" }, SoundEffectsController.list_sound_effects.Select (c => c.name));
		// Play with a prefix plays PickItem1 here; a name with no match writes no sound line, so
		// two lines in all.
		SoundEffectsController.Play ("PickItem");
		Assert.Equal (1, Played ("PickItem1"));
		SoundEffectsController.PlayRandomName ("PickItem");
		SoundEffectsController.Play ("nothing");
		Assert.Equal (2, Played ("PickItem1") + Played ("PickItem2"));
		Assert.Equal (2, output.ToString ().Split ('\n').Count (l => l.StartsWith ("sound:")));
	}

	[Fact]
	public void MutedGamePlaysNoSound () {
		Start ();
		// Muted before play, a hit still scores but writes no sound line.
		Do ("sound", "play", "wait 1.1", "touch Ball(Clone) Crista_g");
		Assert.Equal ("5", Score);
		Assert.DoesNotContain ("sound:", output.ToString ());
	}

	[Fact]
	public void KeysPauseResumeAndQuit () {
		Start ();
		// In the menu, w sets timeScale to 0, s sets it back to 1, and escape asks the host to
		// quit.
		Do ("key w");
		Assert.Equal (0, Time.timeScale);
		Do ("key s");
		Assert.Equal (1, Time.timeScale);
		Do ("key escape");
		Assert.True (Host.QuitRequested);
	}

	[Fact]
	public void PauseFreezesTheRoundAndEscapeDoesNotQuitIt () {
		Round ();
		Do ("key w");
		Transform row = Scene.Rows.Cast<Transform> ().First ();
		float y = row.position.y;
		// During a round escape doesn't quit, and the rows stay still while paused.
		Do ("key escape", "wait 2");
		Assert.False (Host.QuitRequested);
		Assert.Equal (y, row.position.y);
		// A speed bonus caught while paused holds through 6 paused seconds, and runs out 5.1
		// seconds after s resumes.
		Catch (4);
		Do ("wait 6");
		Assert.Equal (0, Controler_cristal.speedS);
		Do ("key s", "wait 5.1");
		Assert.Equal (0.15f, Controler_cristal.speedS);
	}

	[Fact]
	public void RatingButtonReportsTheSavedBestToThisGamesLeaderboard () {
		Start ();
		// Best changes after Start, so the rating button must read the value saved at the time of
		// the press.
		PlayerPrefs.SetInt ("Best", 70);
		Do ("rating");
		Assert.Equal (70, PlayGamesPlatform.Instance.scores [Gpgs220868256078.leaderboard_best_players]);
		Assert.Equal (Gpgs220868256078.leaderboard_best_players, PlayGamesPlatform.Instance.shownLeaderboard);
		Assert.Contains ("leaderboard " + Gpgs220868256078.leaderboard_best_players + ": best 70", output.ToString ());
	}

	[Fact]
	public void NewsStartsThreeSecondsAfterStart () {
		Start ();
		Do ("wait 2.9");
		// Nothing has started at 2.9 seconds; by 3.1 the push service starts with these three
		// arguments.
		Assert.Null (ObtavelPushService.Instance.started);
		Do ("wait 0.2");
		Assert.Equal (new[] { "icon_app", "blank_title", "uid" }, ObtavelPushService.Instance.started);
	}
}
