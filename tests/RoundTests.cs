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
		Do ("wait 0.9");
		Assert.Empty (Control_arcanoid.Balls_Mass);
		Do ("wait 0.2");
		Assert.Equal ("Ball(Clone)", Assert.Single (Control_arcanoid.Balls_Mass).name);
		Assert.True (Scene.Paddle.activeInHierarchy);
		Assert.Equal (0, Scene.Paddle.transform.position.x);
		Assert.Equal (new[] { false, false, false, false, true }, Scene.Rows.Cast<Transform> ().Select (r => r.GetComponent<Line_move> ().last_line));
		Assert.False (Controler_cristal.Status_Finish);
	}
}
