// The host's part that the engine's scene would do: builds the game's objects with the names,
// tags, prefabs and wired fields that the scripts look up, and carries out the typed commands.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scene {

	/// <summary>
	/// Seconds of game time per frame before timeScale. Each "wait" command runs about t / Step
	/// frames of this length.
	/// </summary>
	public const float Step = 0.02f;

	public static GameObject Paddle, Menu, Logo;
	public static GameObject[] Bonuses;
	public static Transform Rows;
	public static AudioSource Music;
	public static Button Sounds;
	public static GoogleAnalyticsV4 Analytics;
	public static AdmobMIRETRA Banner;
	public static AdmobMIRETRA_Interstitial Interstitial;

	/// <summary>
	/// Each name serves both as the bonus prefab's name and as its tag. Ball and Control_arcanoid
	/// each get their own list of these prefabs in this order.
	/// </summary>
	static string[] BonusNames = { "Bonus_Ap", "Bonus_Am", "Bonus_Bp", "Bonus_Bm", "Bonus_Cp", "Bonus_Cm", "Bonus_Sp", "Bonus_Sm", "Bonus_Ball", "Bonus_X2" };
	/// <summary>
	/// Lines picks from these by (i + v + k) % 5. For fixed v and k that covers all five residues
	/// as i runs 0 to 4, so every row variant holds each name exactly once.
	/// </summary>
	static string[] CrystalNames = { "Crista_g", "Crista_p", "Crista_b", "Crista_y", "Cristal_double" };

	/// <summary>
	/// Builds the scene; prefs are kept in prefsFile when it is named. The scripts start on the
	/// first frame.
	/// </summary>
	public static void Build (string prefsFile) {
		// With null, no file is read and PlayerPrefs keeps whatever it already holds.
		if (prefsFile != null) {
			Host.LoadPrefs (prefsFile);
		}
		// The MainCamera tag is what Camera.main looks for; an orthographic size of 5 gives the
		// view a half height of 5 units.
		new GameObject ("Main Camera") { tag = "MainCamera" }.AddComponent<Camera> ().orthographicSize = 5;

		// State reads indexes 0, 5 and 6 of Game_Controller.TextS as score, best and last. Keep
		// this order in step with that reading.
		Text[] texts = new[] { "Score", "Label1", "Label2", "Label3", "Label4", "Best", "Last" }
			.Select (n => new GameObject (n).AddComponent<Text> ()).ToArray ();
		Sprite soundsOn = new Sprite { name = "SoundsOn" };
		Sounds = MakeButton ("Sounds");
		Sounds.image.sprite = soundsOn;
		GameObject game = new GameObject ("Game_Controller");
		Analytics = game.AddComponent<GoogleAnalyticsV4> ();
		Game_Controller controller = game.AddComponent<Game_Controller> ();
		controller.Texts = texts;
		controller.Sounds = Sounds;
		controller.SoundsOn = soundsOn;
		controller.SoundsOff = new Sprite { name = "SoundsOff" };
		controller.componentAnalitycs = Analytics;

		GameObject music = new GameObject ("Music");
		Music = music.AddComponent<AudioSource> ();
		music.AddComponent<SoundMusicController> ();
		GameObject effects = new GameObject ("Sound_effects");
		effects.AddComponent<AudioSource> ();
		effects.AddComponent<SoundEffectsController> ();
		MakeButton ("Rating_button");
		new GameObject ("Ui_top").AddComponent<Animator> ();
		Logo = new GameObject ("Logo");
		Logo.AddComponent<Animator> ();
		Menu = new GameObject ("Menu");
		Button play = MakeButton ("Play");
		play.transform.parent = Menu.transform;
		Banner = new GameObject ("AdmobMIRETRAObject").AddComponent<AdmobMIRETRA> ();
		Interstitial = new GameObject ("AdmobMIRETRAInterstitialObject").AddComponent<AdmobMIRETRA_Interstitial> ();

		// Ten explosion prefabs, Effect1 to Effect10. The Bottom trigger also uses the first one,
		// and the crystal rows use the first two.
		GameObject[] explosions = Enumerable.Range (1, 10).Select (i => Prefab ("Effect" + i)).ToArray ();
		// The bonus colliders are triggers, so Host.Touch sends OnTriggerEnter2D to both objects
		// instead of OnCollisionEnter2D.
		Bonuses = BonusNames.Select (n => {
			GameObject bonus = Prefab (n);
			bonus.tag = n;
			bonus.AddComponent<BoxCollider2D> ().isTrigger = true;
			return bonus;
		}).ToArray ();

		// The ball is made as a prefab, so the host never wakes or updates it and GameObject.Find
		// skips it. Scripts reach it only through Ball_temp and Ball_start.
		GameObject ball = Prefab ("Ball");
		ball.tag = "Ball";
		ball.transform.position = new Vector3 (0, -3.5f, 0);
		ball.transform.localScale = new Vector3 (0.7f, 0.7f, 0.7f);
		ball.AddComponent<Rigidbody2D> ();
		ball.AddComponent<BoxCollider2D> ();
		Ball ballScript = ball.AddComponent<Ball> ();
		ballScript.Effect_explosion = explosions;
		// ToList gives the ball a list separate from the paddle's, so changes to one list don't
		// show in the other.
		ballScript.Bonus_GO = Bonuses.ToList ();

		Paddle = new GameObject ("Paddle");
		Paddle.transform.position = new Vector3 (0, -4, 0);
		Paddle.transform.localScale = new Vector3 (0.9f, 0.9f, 0.9f);
		Paddle.AddComponent<BoxCollider2D> ();
		Control_arcanoid arcanoid = Paddle.AddComponent<Control_arcanoid> ();
		arcanoid.GO = Paddle;
		arcanoid.Ball_temp = ball;
		arcanoid.Bonus_GO = Bonuses.ToList ();
		// Inactive objects are left out of Live, so the paddle's script gets no Awake or Update
		// until something calls SetActive(true), which wakes it.
		Paddle.SetActive (false);

		// Two trigger strips sit below the paddle, which is at y -4: Down at -5.5 and Bottom at
		// -4.5. Only Bottom gets a script, with the first explosion as its effect.
		Trigger ("Down", -5.5f);
		Trigger ("Bottom", -4.5f).AddComponent<Destoy_Cristals> ().effect = explosions [0];

		// Each child of this transform is a row. Crystals counts the rows' children, and State
		// prints the number of rows.
		GameObject cristals = new GameObject ("Cristal_Go_transform");
		Rows = cristals.transform;
		Controler_cristal rows = cristals.AddComponent<Controler_cristal> ();
		rows.speed = 0.15f;
		rows.Effect = new[] { explosions [0], explosions [1] };
		rows.Effect_best = Prefab ("Effect_best");
		rows.Effect_last = Prefab ("Effect_last");
		rows.Ball_start = ball;
		rows.arcanoid = Paddle;
		rows.texts_menu = Menu;
		rows.logo = Logo;
		rows.line1 = Lines (1);
		rows.line2 = Lines (2);
		rows.line3 = Lines (3);
		rows.line4 = Lines (4);
		rows.line5 = Lines (5);
		// Menu is the parent of Play, so hiding Menu also hides the button. After this, a "play"
		// command answers that no active object is named Play.
		play.onClick.AddListener (() => {
			rows.Start_Game ();
			Menu.SetActive (false);
			Logo.SetActive (false);
		});
	}

	/// <summary>
	/// A prefab and everything under it stays out of Live: no frames reach it and Find skips it.
	/// Only copies made by Instantiate take part in the scene.
	/// </summary>
	static GameObject Prefab (string name) {
		GameObject go = new GameObject (name);
		Host.MarkPrefab (go);
		return go;
	}

	static Button MakeButton (string name) {
		GameObject go = new GameObject (name);
		Button button = go.AddComponent<Button> ();
		button.image = go.AddComponent<Image> ();
		return button;
	}

	static GameObject Trigger (string name, float y) {
		GameObject go = new GameObject (name);
		go.transform.position = new Vector3 (0, y, 0);
		go.AddComponent<BoxCollider2D> ().isTrigger = true;
		return go;
	}

	/// <summary>Four variants of row k, each with the five crystals in another order.</summary>
	static GameObject[] Lines (int k) {
		return Enumerable.Range (0, 4).Select (v => {
			GameObject line = Prefab ("Line" + k);
			line.transform.position = new Vector3 (0, 1.0f + 0.6f * (k - 1), 0);
			line.AddComponent<Line_move> ();
			for (int i = 0; i < 5; i++) {
				string name = CrystalNames [(i + v + k) % 5];
				GameObject crystal = new GameObject (name);
				crystal.transform.parent = line.transform;
				crystal.transform.localPosition = new Vector3 (i - 2, 0, 0);
				BoxCollider2D box = crystal.AddComponent<BoxCollider2D> ();
				// Host.Touch counts only enabled trigger colliders. So while this collider stays
				// disabled, touching a yellow crystal is delivered as a collision.
				if (name == "Crista_y") {
					crystal.AddComponent<Yellow_cristal> ();
					box.isTrigger = true;
					box.enabled = false;
				}
			}
			return line;
		}).ToArray ();
	}

	/// <summary>Carries out one typed command and answers with the state line, or a line saying what it could not do.</summary>
	public static string Command (string line) {
		// A blank line gives an empty array. Reading w[0] then throws IndexOutOfRangeException,
		// which is answered with "cannot read".
		string[] w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		try {
			switch (w [0]) {
			case "play":
				return Click ("Play");
			case "sound":
				return Click ("Sounds");
			case "rating":
				return Click ("Rating_button");
			case "drag":
				// The x value is in screen pixels. With size 5 on the 1080 by 1920 screen the half
				// width is 5 * 1080 / 1920 = 2.8125, so x 540 maps to world 0 and x 1080 maps to
				// 2.8125. One frame runs with the pointer held.
				Host.Pointer (true, float.Parse (w [1], CultureInfo.InvariantCulture));
				Host.Frame (Step);
				break;
			case "release":
				// No frame runs here; the next frame sees the release.
				Host.Pointer (false, 0);
				break;
			case "key":
				// The key is held for exactly one frame. Names are given in lower case, since
				// GetKey(KeyCode.Escape) looks up "escape".
				Host.Key (w [1], true);
				Host.Frame (Step);
				Host.Key (w [1], false);
				break;
			case "touch":
				// Both names must belong to live, active objects. Find returns the first match by
				// name.
				GameObject a = GameObject.Find (w [1]), b = GameObject.Find (w [2]);
				if (!a || !b) {
					return "no active object named " + (a ? w [2] : w [1]);
				}
				Host.Touch (a, b);
				break;
			case "wait":
				// The loop stops once less than half a step is left, which rounds to the nearest
				// frame count. For example, "wait 1" runs 50 frames and "wait 0.005" runs none.
				for (double t = double.Parse (w [1], CultureInfo.InvariantCulture); t > Step / 2; t -= Step) {
					Host.Frame (Step);
				}
				break;
			default:
				return "unknown command: " + line;
			}
		} catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException) {
			return "cannot read: " + line;
		}
		return State ();
	}

	static string Click (string name) {
		// Find sees only active objects, so a hidden button cannot be clicked. Its onClick
		// listeners are then invoked directly.
		GameObject go = GameObject.Find (name);
		if (!go) {
			return "no active object named " + name;
		}
		go.GetComponent<Button> ().onClick.Invoke ();
		return State ();
	}

	public static int Crystals {
		// Destroyed crystals leave their parent's children at the end of the frame, so they drop
		// out of this count.
		get { return Rows.Cast<Transform> ().Sum (r => r.Cast<Transform> ().Count ()); }
	}

	public static string State () {
		// TextS must hold at least seven entries, or the indexing below throws.
		Text[] t = Game_Controller.TextS;
		return string.Format (CultureInfo.InvariantCulture,
			"score {0} | best {1} | last {2} | round {3} | balls {4} | rows {5} | crystals {6} | bonus pool {7} | X2 {8} | paddle x {9:0.##} scale {10:0.##} | crystal speed {11:0.##} | music pitch {12:0.##} | time scale {13} | banner {14}",
			t [0].text, t [5].text, t [6].text, Controler_cristal.Status_Finish ? "off" : "on", Control_arcanoid.Balls_Mass.Count,
			Rows.Cast<Transform> ().Count (), Crystals, Ball.Bonus_GO_S.Count, Control_arcanoid.X2 ? "on" : "off",
			Paddle.transform.position.x, Paddle.transform.localScale.x, Controler_cristal.speedS, Music.pitch, Time.timeScale,
			Banner.bannerShown ? "shown" : "hidden");
	}
}
