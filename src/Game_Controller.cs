/*
 * Sets up the menu UI, the sound toggle, analytics and the Google Play Games leaderboard, and
 * publishes the score texts as static TextS. Other classes use index 0 for the score, 5 for the
 * best and 6 for the last score. Update quits on Escape only between rounds, and pauses or resumes
 * with the w and s keys.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class Game_Controller : MonoBehaviour {

	public Text[] Texts;
	/// <summary>
	/// Stays null until Start runs, so indexing it earlier throws a NullReferenceException.
	/// </summary>
	public static Text[]TextS;
	public Button Sounds;
	public Sprite SoundsOn, SoundsOff;
	public GoogleAnalyticsV4 componentAnalitycs;
	AdmobMIRETRA_Interstitial interstital;

	void Start () {
		// Integer division: on a screen 1080 pixels wide, the score gets size 36 and Texts[1] gets
		// 24.
		Texts [0].fontSize = Screen.width / 30;
		Texts [1].fontSize = Screen.width / 45;
		Texts [2].fontSize = Screen.width / 25;
		Texts [3].fontSize = Screen.width / 25;
		Texts [4].fontSize = Screen.width / 25;
		Texts [5].fontSize = Screen.width / 19;
		Texts [6].fontSize = Screen.width / 19;
		TextS = Texts;
		TextS [5].text=PlayerPrefs.GetInt ("Best").ToString ();
		TextS [6].text=PlayerPrefs.GetInt ("Last").ToString ();

		// A stored 1 means muted. A missing key reads as 0 and leaves StaticParams.isSound
		// unchanged.
		if (PlayerPrefs.GetInt ("Sounds") == 1) {
			Sounds.image.sprite=SoundsOff;
			StaticParams.isSound = false;
		}
		Sounds.onClick.AddListener (() => {
			if (StaticParams.isSound) {
				Sounds.image.sprite=SoundsOff;
				StaticParams.isSound=false;
				PlayerPrefs.SetInt ("Sounds",1);
			} else {
				Sounds.image.sprite=SoundsOn;
				StaticParams.isSound=true;
				PlayerPrefs.SetInt ("Sounds",0);
			}
		});


		GameObject r_log=GameObject.Find ("Rating_button");
		r_log.GetComponent<Button> ().onClick.AddListener (() => {
			Rating_Login();
			Rating_Show();
		});

		// Invoke finds the method by its name string, so renaming ActivateNews silently stops it
		// from running.
		Invoke ("ActivateNews", 3);

		componentAnalitycs.StartSession ();
		componentAnalitycs.LogEvent("App Lauched", "Main menu entered", "User in menu", 0);
		componentAnalitycs.LogEvent(new EventHitBuilder()
			.SetEventCategory("Game Started").SetEventAction("Start"));
		componentAnalitycs.LogScreen("Game");

		Rating_Login();
		Rating_Show();
	}

	void Update() 
	{
		if (Input.GetKey (KeyCode.Escape) && Controler_cristal.Status_Finish) 
		{
			Application.Quit();
		}
		if (Input.GetKey ("w"))
		{
			Time.timeScale=0;
		}
		if (Input.GetKey ("s"))
		{
			Time.timeScale=1;
		}
	}

	#region Rating
	void Rating_Login()
	{
		PlayGamesPlatform.Activate();

		// This will prompt the user for permission to access their Google Play account if needed.
		Social.localUser.Authenticate((bool success) => {
		});
	}

	void Rating_Show()
	{
		// Authentication reports back through a callback, so straight after Rating_Login this
		// check can still be false and nothing is posted.
		if (Social.localUser.authenticated) 
		{
			// The leaderboard UI opens only if reporting the stored best score succeeds.
			Social.ReportScore (PlayerPrefs.GetInt ("Best"), Gpgs220868256078.leaderboard_best_players, (bool success) => {
				if (success) 
				{
					((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(Gpgs220868256078.leaderboard_best_players);
				}
			});
		}
	}

	void Rating_Post(int _rscore)
	{
		if (Social.localUser.authenticated && PlayerPrefs.GetInt ("Icon") == -1) 
		{
			Social.ReportProgress("ACHIEVEMENT_ID", _rscore, (bool success) => {
			});
		}
	}
	#endregion

	#region News
	void ActivateNews()
	{
		ObtavelPushService.Instance.PSInit( "icon_app", "blank_title", "uid");
	}
	#endregion
}
