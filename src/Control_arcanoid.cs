/*
 * Moves the paddle (GO) under the mouse while the button is held, and applies bonuses that the
 * paddle's trigger catches, each identified by tag. Each timed bonus changes paddle scale, ball
 * scale, ball speed limits, music pitch or Controler_cristal.speedS, then a coroutine reverts it
 * after 5 or 10 seconds and adds that bonus's prefab back to Ball.Bonus_GO_S. Balls_Mass is the
 * static list of live balls that Ball also edits when a ball falls out.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;

public class Control_arcanoid : MonoBehaviour
{
	/// <summary>
	/// Read by Ball when scoring; true for ten seconds after an X2 pickup.
	/// </summary>
	public static	bool X2;
	public GameObject GO;
	public GameObject Ball_temp;
	public List<GameObject> Bonus_GO = new List<GameObject>();

	public static List<GameObject>Balls_Mass = new List<GameObject> ();
	public List<GameObject>Balls_MassS = new List<GameObject> ();
	GameObject Temp_ball;
	void Start ()
	{
	// Points the inspector-visible field at the same static list so it can be watched in the
	// editor.
	Balls_MassS = Balls_Mass;
	}

	void Update ()
	{
	

		///--mouse 
		if (Input.GetMouseButton (0)) {

					// Only the x coordinate follows the mouse in world space, and the paddle keeps
					// its height.
					GO.transform.position = new Vector2 (Camera.main.ScreenToWorldPoint (Input.mousePosition).x, GO.transform.position.y);

		}
	}

	void OnTriggerEnter2D (Collider2D coll)
	{
	
		// The bonus pool drops each drawn prefab until its timer returns it, so the same bonus
		// cannot be running twice at once.
		if (coll.gameObject.tag == "Bonus_X2") {
	
						X2 = true; 
						Destroy (coll.gameObject);
						StartCoroutine (X2_wait ());
						SoundEffectsController.PlayRandomName ("PickItem");
		
						} else if (coll.gameObject.tag == "Bonus_Ball") {

						// The ball bonus has no timer. Its prefab never left the pool, and the new
						// ball is tracked at once so later size and speed bonuses reach it.
						Temp_ball = Instantiate (Ball_temp, new Vector2 (coll.transform.position.x, coll.transform.position.y), Quaternion.identity);
						Balls_Mass.Add (Temp_ball);

						Destroy (coll.gameObject);
						SoundEffectsController.PlayRandomName ("PickItem");
		
						}else if (coll.gameObject.tag == "Bonus_Ap") {

						// Paddle grow and shrink share the 0.9 reset, so if both are running,
						// whichever timer ends first restores normal size.
						GO.transform.localScale = new Vector2 (1.2f, 1.2f);
						Destroy (coll.gameObject);
						StartCoroutine (Bonus_Ap_wait ());
						SoundEffectsController.PlayRandomName ("PickItem");
																	

						}else if (coll.gameObject.tag == "Bonus_Am") {

						GO.transform.localScale = new Vector2 (0.7f, 0.7f);
						Destroy (coll.gameObject);
						StartCoroutine (Bonus_Am_wait ());
						SoundEffectsController.PlayRandomName ("PickItem");
	
															
						}else if (coll.gameObject.tag == "Bonus_Bp") {
							// Only balls already in Balls_Mass are resized, so a ball added
							// afterwards keeps its own scale.
							foreach (GameObject ball in Balls_Mass) {
							ball.GetComponent <Ball>().gameObject.transform.localScale = new Vector3(1, 1, 1);
							}
						
						Destroy (coll.gameObject);
						StartCoroutine (Bonus_Bp_wait ());
						SoundEffectsController.PlayRandomName ("PickItem");
						
						}else if (coll.gameObject.tag == "Bonus_Bm") {
							foreach (GameObject ball in Balls_Mass) {
							ball.GetComponent<Ball>().gameObject.transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
							}
						
						Destroy (coll.gameObject);
						StartCoroutine (Bonus_Bm_wait ());
						SoundEffectsController.PlayRandomName ("PickItem");
						}else if (coll.gameObject.tag == "Bonus_Cp") {
						// Sets the shared speed read through Controler_cristal: 0 for Cp and -0.1
						// for Cm, then back to 0.15 after five seconds.
						Controler_cristal.speedS = 0f;
						Destroy (coll.gameObject);
						StartCoroutine (Bonus_Cp_wait ());
						SoundEffectsController.PlayRandomName ("PickItem");

						}else if (coll.gameObject.tag == "Bonus_Cm") {
						Controler_cristal.speedS = -0.1f;
						Destroy (coll.gameObject);
						StartCoroutine (Bonus_Cm_wait ());
						SoundEffectsController.PlayRandomName ("PickItem");
						}else if (coll.gameObject.tag == "Bonus_Sp") {
						// Music pitch is changed along with the speed limits, and both are
						// restored by the matching wait coroutine.
						GameObject.Find("Music").GetComponent<AudioSource>().pitch = 1.5f;
							foreach(GameObject ball in Balls_Mass){
							// These limits replace the Ball defaults of 18 to 28. The reverting
							// coroutine sets 5 to 8, not the defaults.
							ball.GetComponent <Ball>().MinimumSpeed = 6f;
							ball.GetComponent <Ball>().MaximumSpeed = 10f;
								
								}
						Destroy (coll.gameObject);
						StartCoroutine (Bonus_Sp_wait ());
						SoundEffectsController.PlayRandomName ("PickItem");
						}else if (coll.gameObject.tag == "Bonus_Sm") {
						GameObject.Find("Music").GetComponent<AudioSource>().pitch = 0.5f;
					foreach(GameObject ball in Balls_Mass){
							ball.GetComponent <Ball>().MinimumSpeed = 3f;
							ball.GetComponent <Ball>().MaximumSpeed = 6f;
								
							
							}
						Destroy (coll.gameObject);
						StartCoroutine (Bonus_Sm_wait ());
						SoundEffectsController.PlayRandomName ("PickItem");
						}
	}

	IEnumerator X2_wait ()
	{
		yield return new WaitForSeconds(10);
		// Index 9 of the inspector list must be the X2 prefab. Each wait coroutine returns its own
		// fixed index: Ap 0, Am 1, Bp 2, Bm 3, Cp 4, Cm 5, Sp 6, Sm 7.
		Ball.Bonus_GO_S.Add (Bonus_GO [9]);
		X2 = false;

	}

	IEnumerator Bonus_Ap_wait ()
	{
		yield return new WaitForSeconds(10);
		GO.transform.localScale = new Vector2 (0.9f, 0.9f);
		Ball.Bonus_GO_S.Add (Bonus_GO [0]);
	}

	IEnumerator Bonus_Am_wait ()
	{
		yield return new WaitForSeconds(10);
		GO.transform.localScale = new Vector2 (0.9f, 0.9f);
		Ball.Bonus_GO_S.Add (Bonus_GO [1]);
	}
	IEnumerator Bonus_Sp_wait ()
	{
		yield return new WaitForSeconds(10);
		GameObject.Find("Music").GetComponent<AudioSource>().pitch = 1f;
		// Uses Balls_Mass as it stands after the wait, so balls lost or added meanwhile are
		// handled by that later state.
		foreach(GameObject ball in Balls_Mass){
							ball.GetComponent <Ball>().MinimumSpeed = 5f;
							ball.GetComponent <Ball>().MaximumSpeed = 8f;
							
							
							}
							Ball.Bonus_GO_S.Add(Bonus_GO[6]);
	}
	IEnumerator Bonus_Sm_wait ()
	{
		yield return new WaitForSeconds(10);
		GameObject.Find("Music").GetComponent<AudioSource>().pitch = 1f;
						foreach(GameObject ball in Balls_Mass){
							ball.GetComponent <Ball>().MinimumSpeed = 5f;
							ball.GetComponent <Ball>().MaximumSpeed = 8f;
							
							
							}
							Ball.Bonus_GO_S.Add(Bonus_GO[7]);
		
	}
	IEnumerator Bonus_Cp_wait ()
		{
		yield return new WaitForSeconds(5);
		Controler_cristal.speedS = 0.15f;
		Ball.Bonus_GO_S.Add(Bonus_GO[4]);

		}
		IEnumerator Bonus_Cm_wait ()
		{
		yield return new WaitForSeconds(5);
		Controler_cristal.speedS = 0.15f;
		Ball.Bonus_GO_S.Add(Bonus_GO[5]);

		}

	IEnumerator Bonus_Bp_wait ()
	{
		yield return new WaitForSeconds (10);
							// Both ball-size timers restore 0.7, the scale between the 1 and 0.4
							// that the bonuses set.
							foreach (GameObject ball in Balls_Mass) {
							ball.GetComponent <Ball>().gameObject.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);	
							}
							Ball.Bonus_GO_S.Add (Bonus_GO [2]);
	}
	IEnumerator Bonus_Bm_wait ()
	{
		yield return new WaitForSeconds(10);
							foreach (GameObject ball in Balls_Mass) {
							ball.GetComponent <Ball>().gameObject.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);	
							}
							Ball.Bonus_GO_S.Add (Bonus_GO [3]);
	}
}
