/*
 * Runs one round of a falling-crystal game and ends it. Start_Game resets the score, and after one
 * second WaitAndStart spawns a ball, turns on the arcanoid object and adds one random line from
 * each of five prefab groups as children of this object. Line_move calls the static
 * Instant_next_line for later lines. Finish saves the scores, blows up every child crystal and
 * shows ads. Start must run before any spawning, because it fills line_prefabs and This_GO, which
 * the static methods depend on.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Controler_cristal : MonoBehaviour {
	
	public GameObject[] Effect;
	/// <summary>
	/// Each of line1 to line5 needs at least four entries, because Start copies indices 0 to 3 and
	/// spawning only ever draws from those four.
	/// </summary>
	[HideInInspector]
	public GameObject[]
		line1,
		line2,
		line3,
		line4,
		line5;
	AdmobMIRETRA banner;
	/// <summary>
	/// Counts finished rounds so that an interstitial shows on every second Finish.
	/// </summary>
	int show_banner = 0;
	AdmobMIRETRA_Interstitial interstital;

	public GameObject Effect_best;
	public GameObject Effect_last;

	public GameObject Ball_start, arcanoid, texts_menu, logo;
	public float speed;
	/// <summary>
	/// Static copy of the speed that each Line_move reads every frame. Start_Game overwrites it
	/// with 0.15 regardless of the inspector value.
	/// </summary>
	public static float speedS;

	/// <summary>
	/// Index of the prefab group spawned most recently. The next spawn is taken from a neighbouring
	/// group.
	/// </summary>
	public static int last_line;
	public static GameObject[][] line_prefabs = new GameObject[5][]; 
	public static float distance = -0.3f;
	/// <summary>
	/// Starts true, so lines stay still and Instant_next_line does nothing until WaitAndStart sets
	/// it to false.
	/// </summary>
	public static bool Status_Finish = true;
	public static Transform This_GO;

	void Start () {
		interstital = GameObject.Find("AdmobMIRETRAInterstitialObject").GetComponent<AdmobMIRETRA_Interstitial>();
		This_GO = gameObject.transform;
		speedS = speed;
		line_prefabs [0] = new GameObject[]{line1 [0],line1 [1],line1 [2],line1 [3]};
		line_prefabs [1] = new GameObject[]{line2 [0],line2 [1],line2 [2],line2 [3]};
		line_prefabs [2] = new GameObject[]{line3 [0],line3 [1],line3 [2],line3 [3]};
		line_prefabs [3] = new GameObject[]{line4 [0],line4 [1],line4 [2],line4 [3]};
		line_prefabs [4] = new GameObject[]{line5 [0],line5 [1],line5 [2],line5 [3]};
		banner = GameObject.Find("AdmobMIRETRAObject").GetComponent<AdmobMIRETRA>();
	}

	public static void Instant_next_line()
	{
		if (!Status_Finish) 
		{
			// Random.Range with int arguments excludes the upper bound, so rand is 0 or 1, giving
			// a coin flip between stepping up and stepping down.
			int rand = Random.Range (0, 2);

			if (rand == 1) 
			{
				// Stepping up from the top group wraps to group 1, not 0. For example, with
				// last_line 4 and rand 1, the next line comes from line2.
				if (last_line < line_prefabs.Length - 1) 
				{
					last_line++;
					GameObject obj = Instantiate (line_prefabs [last_line] [Random.Range (0, 4)], new Vector2 (0, 3.4f), Quaternion.identity);
					obj.transform.parent = This_GO;
					// Flagging the new line makes its Line_move request the following line, which
					// keeps the chain going.
					obj.GetComponent<Line_move> ().last_line = true;
				} 
				else 
				{
					last_line = 1;
					GameObject obj = Instantiate (line_prefabs [last_line] [Random.Range (0, 4)], new Vector2 (0, 3.4f), Quaternion.identity);
					obj.transform.parent = This_GO;
					obj.GetComponent<Line_move> ().last_line = true;
				}
			} 
			else 
			{
				// Stepping down from group 0 wraps to the top group, index 4.
				if (last_line == 0) 
				{
					last_line = line_prefabs.Length - 1;
					GameObject obj = Instantiate (line_prefabs [last_line] [Random.Range (0, 4)], new Vector2 (0, 3.4f), Quaternion.identity);
					obj.transform.parent = This_GO;
					obj.GetComponent<Line_move> ().last_line = true;
				} 
				else 
				{
					last_line--;
					GameObject obj = Instantiate (line_prefabs [last_line] [Random.Range (0, 4)], new Vector2 (0, 3.4f), Quaternion.identity);
					obj.transform.parent = This_GO;
					obj.GetComponent<Line_move> ().last_line = true;
				}
			}

			distance -= 0.3f;
		}
	}

	public void Finish()
	{
		GameObject.Find ("Music").GetComponent<AudioSource> ().pitch = 1;
		// The score is parsed from the score text. GetInt returns 0 for a missing key, so any
		// positive first score becomes the best.
		if (PlayerPrefs.GetInt ("Best") < int.Parse (Game_Controller.TextS [0].text)) 
		{
			PlayerPrefs.SetInt ("Best",int.Parse (Game_Controller.TextS [0].text));
			Game_Controller.TextS [5].text = Game_Controller.TextS [0].text;
		}
		PlayerPrefs.SetInt ("Last",int.Parse (Game_Controller.TextS [0].text));
		Game_Controller.TextS [6].text = Game_Controller.TextS [0].text;

		arcanoid.SetActive (false);
		Status_Finish = true;
		texts_menu.SetActive (true);
		logo.SetActive (true);
		logo.GetComponent<Animator> ().Play ("logo_anim");
		GameObject.Find ("Ui_top").GetComponent<Animator> ().Play ("Ui_top_end");
		// Walks lines, then the crystals inside them. Destroy only takes effect at the end of the
		// frame, so the loops still see every child. The emptied lines are then removed by their
		// own Line_move.
		foreach (Transform line in gameObject.transform) 
		{
			foreach (Transform crystal in line) 
			{
				Destroy (Instantiate (Effect [Random.Range (0, Effect.Length)], crystal.transform.position, Quaternion.identity), 3);

				Destroy (crystal.gameObject);
				SoundEffectsController.Play ("boom");
			}
		}
		show_banner += 1;
		if (show_banner == 2) 
		{
			show_banner = 0;
			// The next interstitial is prepared right after one is shown.
			interstital.showInterstitial();
			interstital.prepareInterstitial();
		}
		banner.showBanner();
	}

	public void Start_Game()
	{
		speedS = 0.15f;
		SoundEffectsController.Play ("boom");
		Destroy (Instantiate (Effect_best), 3);
		// The score resets at once, but balls and lines only appear one second later, from
		// WaitAndStart.
		Game_Controller.TextS [0].text = "0";
		SoundEffectsController.Play ("boom");
		Destroy (Instantiate (Effect_last), 3);
		StartCoroutine(WaitAndStart());
		banner.hideBanner();
	}

	IEnumerator WaitAndStart() 
	{
		yield return new WaitForSeconds(1);
		Instantiate (Ball_start);
		arcanoid.SetActive (true);
		arcanoid.transform.position = new Vector2(0,arcanoid.transform.position.y);
		Status_Finish = false;
		// Spawns groups 0 to 4 in order, at each prefab's own position. last_line ends at 4, and
		// only that top line is flagged.
		for (int i = 0; i < line_prefabs.Length; i++) 
		{
			GameObject obj = Instantiate (line_prefabs [i] [Random.Range (0, 4)]);
			obj.transform.parent = gameObject.transform;
			last_line = i;
			if (i == line_prefabs.Length - 1) 
			{
				obj.GetComponent<Line_move> ().last_line = true;
			}
		}

		// Adds every object tagged Ball to Control_arcanoid.Balls_Mass, including the ball
		// instantiated just above.
		foreach (GameObject item in GameObject.FindGameObjectsWithTag ("Ball")) 
		{
			Control_arcanoid.Balls_Mass.Add (item);
		}
	}
}
