/*
 * Checks what a ball, or an armed Crista_y, touching each crystal does to the score text, effects,
 * sounds and the bonus pool. The touches are driven through the scene's touch command.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CrystalTests : SceneTest {

	[Fact]
	public void BallHitsScoreEachColour () {
		Round ();
		Do ("touch Ball(Clone) Crista_g");
		// Crista_g gives 5; Crista_p then adds 10 (15) and Crista_b 5 more (20).
		Assert.Equal ("5", Score);
		Assert.True (GameObject.Find ("Effect1(Clone)"));
		Do ("touch Ball(Clone) Crista_p");
		Assert.Equal ("15", Score);
		Vector3 at = GameObject.Find ("Crista_b").transform.position;
		Do ("touch Ball(Clone) Crista_b");
		Assert.Equal ("20", Score);
		// Crista_b drops a clone of the bonus at index Ball.random, at the crystal's own position.
		GameObject bonus = GameObject.Find (Scene.Bonuses [Ball.random].name + "(Clone)");
		Assert.Equal (at.x, bonus.transform.position.x);
		Assert.Equal (at.y, bonus.transform.position.y);
		// A dropped bonus leaves the pool, except bonus 8, which stays; so the count is 10 for 8
		// and 9 otherwise.
		Assert.Equal (Ball.random == 8 ? 10 : 9, Ball.Bonus_GO_S.Count);
		Do ("touch Ball(Clone) Cristal_double");
		Assert.Equal ("20", Score);
		Assert.Equal (1, Played ("double"));
		GameObject yellow = GameObject.Find ("Crista_y");
		Do ("touch Ball(Clone) Crista_y");
		Assert.Equal ("20", Score);
		// A ball hitting Crista_y scores nothing and leaves it in place with its collider on.
		Assert.True (yellow);
		Assert.True (yellow.GetComponent<BoxCollider2D> ().enabled);
		Assert.Equal (1, Played ("yellow"));
		Assert.Equal (21, Scene.Crystals);
		Do ("wait 4");
		Assert.False (GameObject.Find ("Effect1(Clone)"));
	}

	[Fact]
	public void BallBonusStaysInThePoolWhateverItsIndex () {
		Round ();
		// Drops the first eight pool entries before the Crista_b hits hand out bonuses.
		Ball.Bonus_GO_S.RemoveRange (0, 8);
		Do ("touch Ball(Clone) Crista_b", "touch Ball(Clone) Crista_y", "touch Crista_y Crista_b");
		Assert.Contains (Scene.Bonuses [8], Ball.Bonus_GO_S);
		Do ("touch Ball(Clone) Crista_b");
		// Three bonus clones are in the scene in all, counted across every bonus tag.
		Assert.Equal (3, Scene.Bonuses.Sum (b => GameObject.FindGameObjectsWithTag (b.tag).Length));
	}

	[Fact]
	public void ArmedYellowScoresTheCrystalItTouchesAndIgnoresTheBall () {
		Round ();
		GameObject yellow = GameObject.Find ("Crista_y");
		GameObject green = GameObject.Find ("Crista_g");
		// Once armed, Crista_y touching the ball again is ignored.
		Do ("touch Ball(Clone) Crista_y", "touch Crista_y Ball(Clone)");
		Assert.True (yellow);
		// The armed Crista_y touching Crista_g scores 5 and destroys both.
		Do ("touch Crista_y Crista_g");
		Assert.Equal ("5", Score);
		Assert.False (yellow);
		Assert.False (green);
	}

	[Fact]
	public void X2DoublesEveryColourAndPicksTheOtherEffect () {
		Round ();
		Catch (9);
		Do ("touch Ball(Clone) Crista_g");
		Assert.Equal ("10", Score);
		Assert.True (GameObject.Find ("Effect2(Clone)"));
		Assert.False (GameObject.Find ("Effect1(Clone)"));
		Do ("touch Ball(Clone) Crista_p", "touch Ball(Clone) Crista_b");
		// Under X2 Crista_g gives 10, Crista_p and Crista_b 20 and 10 (40), Crista_y pushed into
		// Crista_p 20 more (60) and into Crista_g 10 more (70).
		Assert.Equal ("40", Score);
		Do ("touch Ball(Clone) Crista_y", "touch Crista_y Crista_p");
		Assert.Equal ("60", Score);
		Do ("touch Ball(Clone) Crista_y", "touch Crista_y Crista_g");
		Assert.Equal ("70", Score);
	}

	[Fact]
	public void CrystalReachingTheBottomCostsTwentyPoints () {
		Round ();
		GameObject green = GameObject.Find ("Crista_g");
		Do ("touch Bottom Crista_g");
		Assert.Equal ("-20", Score);
		Assert.False (green);
		Assert.True (GameObject.Find ("Effect1(Clone)"));
		// Bottom costs points only for crystals; a ball touching it changes no score and stays.
		Do ("touch Bottom Ball(Clone)");
		Assert.Equal ("-20", Score);
		Assert.True (GameObject.Find ("Ball(Clone)"));
	}
}
