/*
 * Checks what caught bonuses do and how they wear off. Each Catch drops a clone of one entry of
 * Scene.Bonuses and touches it with the paddle. The tests then read the paddle, the balls, the
 * crystal speed and the music, wait past the timers, and check that the values come back.
 */
using UnityEngine;
using Xunit;

public class BonusTests : SceneTest {

	/// <summary>
	/// Ball component of entry i of Control_arcanoid.Balls_Mass; index 1 exists only after Catch
	/// (8) has added a second ball.
	/// </summary>
	static Ball TrackedBall (int i) {
		return Control_arcanoid.Balls_Mass [i].GetComponent<Ball> ();
	}

	[Fact]
	public void CaughtBonusesLastUntilTheyEnd () {
		Round ();
		Catch (9);
		Assert.True (Control_arcanoid.X2);
		Catch (8);
		Assert.Equal (2, Control_arcanoid.Balls_Mass.Count);
		Do ("wait 0.04");
		Catch (0);
		Assert.Equal (1.2f, Scene.Paddle.transform.localScale.x);
		Catch (2);
		Assert.Equal (1, TrackedBall (1).transform.localScale.x);
		Catch (4);
		Assert.Equal (0, Controler_cristal.speedS);
		Catch (6);
		Assert.Equal (6, TrackedBall (0).MinimumSpeed);
		Assert.Equal (10, TrackedBall (1).MaximumSpeed);
		Assert.Equal (1.5f, Scene.Music.pitch);
		// Six catches each play one of the two pick-up clips, so the counts of both are added.
		Assert.Equal (6, Played ("PickItem1") + Played ("PickItem2"));
		// After 5.1 seconds only the crystal speed is back at 0.15; the other bonuses hold until
		// the next 5-second wait.
		Do ("wait 5.1");
		Assert.Equal (0.15f, Controler_cristal.speedS);
		Do ("wait 5");
		Assert.False (Control_arcanoid.X2);
		Assert.Equal (0.9f, Scene.Paddle.transform.localScale.x);
		Assert.Equal (0.7f, TrackedBall (0).transform.localScale.x);
		Assert.Equal (5, TrackedBall (1).MinimumSpeed);
		Assert.Equal (8, TrackedBall (1).MaximumSpeed);
		Assert.Equal (1, Scene.Music.pitch);
	}

	[Fact]
	public void OppositeBonusesShrinkAndSlowThenReturnToThePool () {
		Round ();
		Catch (1);
		Assert.Equal (0.7f, Scene.Paddle.transform.localScale.x);
		Catch (3);
		Assert.Equal (0.4f, TrackedBall (0).transform.localScale.x);
		Catch (5);
		Assert.Equal (-0.1f, Controler_cristal.speedS);
		Catch (7);
		Assert.Equal (3, TrackedBall (0).MinimumSpeed);
		Assert.Equal (6, TrackedBall (0).MaximumSpeed);
		Assert.Equal (0.5f, Scene.Music.pitch);
		// Pool size before any timeout, so bonuses handed back to Ball.Bonus_GO_S can be found
		// from this index on.
		int pool = Ball.Bonus_GO_S.Count;
		Do ("wait 5.1");
		Assert.Equal (0.15f, Controler_cristal.speedS);
		Assert.Same (Scene.Bonuses [5], Ball.Bonus_GO_S [pool]);
		Do ("wait 5");
		Assert.Equal (0.9f, Scene.Paddle.transform.localScale.x);
		Assert.Equal (0.7f, TrackedBall (0).transform.localScale.x);
		Assert.Equal (5, TrackedBall (0).MinimumSpeed);
		Assert.Equal (1, Scene.Music.pitch);
		// The four caught bonuses return in the order they ran out: 5 after the first wait, then
		// 1, 3 and 7.
		Assert.Equal (new[] { Scene.Bonuses [5], Scene.Bonuses [1], Scene.Bonuses [3], Scene.Bonuses [7] }, Ball.Bonus_GO_S.GetRange (pool, 4));
	}
}
