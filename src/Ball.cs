/*
 * Drives one arcanoid ball: each frame it renormalises the Rigidbody2D velocity so the ball never
 * travels almost horizontally and its speed stays inside a range. Collisions with crystals,
 * identified by object name, spawn explosion effects, add points to the score text and sometimes
 * drop a bonus drawn from a static pool shared with Control_arcanoid. Hitting the "Down" trigger
 * removes the ball from Control_arcanoid.Balls_Mass, and losing the last ball calls
 * Controler_cristal.Finish.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using System;

public class Ball : MonoBehaviour {

	public float MinimumSpeed = 18f;
	
	public float MaximumSpeed = 28f;
	
	public float MinimumVerticalMovement = 0.1f;
	
	/// <summary>
	/// Indexes 0 to 5, 8 and 9 are read in OnCollisionEnter2D, so the array needs at least ten
	/// entries.
	/// </summary>
	public GameObject[] Effect_explosion;
	public List<GameObject> Bonus_GO = new List<GameObject>();
	/// <summary>
	/// Static so that Control_arcanoid's timers can return spent bonus prefabs to the same pool
	/// that crystal hits draw from.
	/// </summary>
	public static List<GameObject> Bonus_GO_S = new List<GameObject>();
	public static int random;
	public static int s;
	private bool hasBeenLaunched;
	private Rigidbody2D rigidbody2D_ball;

	private void Start () {
	
		// The int overload excludes the upper bound, giving 3, 4 or 5, which becomes 0.3, 0.4 or
		// 0.5. InvariantCulture makes the "." parse the same under any system locale.
		int ran = UnityEngine.Random.Range(3, 6);
		MinimumVerticalMovement = float.Parse("0."+ran, System.Globalization.CultureInfo.InvariantCulture);
		// The static pool becomes the same list object as this ball's Bonus_GO, so every ball that
		// starts, including ones spawned by the ball bonus, repoints it.
		Bonus_GO_S = Bonus_GO;
		rigidbody2D_ball = gameObject.GetComponent<Rigidbody2D>();
		hasBeenLaunched = true;
	
	}
	
	private void Update() {
	
	if(hasBeenLaunched){
	Vector2 velocity = rigidbody2D_ball.velocity;
	var speed = velocity.magnitude;

	velocity.Normalize();

	// Worked example with 0.3: a speed of 10 and direction (0.999, 0.05) lies inside the band, so
	// the direction becomes (0.7, 0.3) and the velocity becomes (7, 3).
	if(velocity.y > -MinimumVerticalMovement && velocity.y < MinimumVerticalMovement){
	velocity.y = (velocity.y < 0) ? -MinimumVerticalMovement : MinimumVerticalMovement;
	velocity.x = (velocity.x < 0) ? -1 + MinimumVerticalMovement : 1 - MinimumVerticalMovement;	
		
		rigidbody2D_ball.velocity = velocity * speed; 
		}
	
	// The clamp uses the speed measured before the band correction.
	if(speed < MinimumSpeed || speed > MaximumSpeed){
		speed = Mathf.Clamp(speed,MinimumSpeed,MaximumSpeed);
		
		rigidbody2D_ball.velocity = velocity * speed;
			}
		}
	}
	/// <summary>
	/// The 0.1 s delay lets the tag change take effect before the list of live balls is rebuilt
	/// from every object still tagged "Ball".
	/// </summary>
	IEnumerator wait_check () {
	yield return new WaitForSeconds(0.1f);
	
	Control_arcanoid.Balls_Mass.Clear();
			foreach(GameObject ball in GameObject.FindGameObjectsWithTag("Ball")){
						Control_arcanoid.Balls_Mass.Add(ball);	
													}
	}
	void OnTriggerEnter2D(Collider2D coll){
	if(coll.gameObject.name == "Down"){
	// Retagging to "Player" keeps the dying ball out of wait_check's rebuild during the two
	// seconds before Destroy removes it.
	if(Control_arcanoid.Balls_Mass.Count >1){
	gameObject.tag = "Player";
	
	Destroy(gameObject,2);
	
	Control_arcanoid.Balls_Mass.Remove(gameObject);
	
	StartCoroutine (wait_check());
	
	}else{
	
	Control_arcanoid.Balls_Mass.Clear();
	gameObject.tag = "Player";
	Destroy(gameObject,2);
	// With no other ball in play, the round ends through the crystal controller.
	GameObject.Find("Cristal_Go_transform").GetComponent<Controler_cristal>().Finish();
	
	
	}
	
	
	}
	}
	void OnCollisionEnter2D (Collision2D coll){
		if(coll.gameObject.name == "Crista_g"){
		// While X2 is set, the points double and a different explosion prefab is used.
		if(!Control_arcanoid.X2){
		GameObject Boom = Instantiate (Effect_explosion[0],coll.transform.position,Quaternion.identity);
		Destroy(Boom , 4.0f);
		Game_Controller.TextS[0].text = (int.Parse(Game_Controller.TextS[0].text)+5).ToString();}
		else{
		
		GameObject Boom = Instantiate (Effect_explosion[1],coll.transform.position,Quaternion.identity);
		Destroy(Boom , 4.0f);
		Game_Controller.TextS[0].text = (int.Parse(Game_Controller.TextS[0].text)+10).ToString();
		
		
		}
		SoundEffectsController.Play("boom");
		Destroy(coll.gameObject);
		}else if(coll.gameObject.name == "Crista_p"){
		
		if(!Control_arcanoid.X2){
		GameObject Boom = Instantiate (Effect_explosion[2],coll.transform.position,Quaternion.identity);
		Destroy(Boom , 4.0f);
		Game_Controller.TextS[0].text = (int.Parse(Game_Controller.TextS[0].text)+10).ToString();
		}else{
		GameObject Boom = Instantiate (Effect_explosion[3],coll.transform.position,Quaternion.identity);
		Destroy(Boom , 4.0f);
		Game_Controller.TextS[0].text = (int.Parse(Game_Controller.TextS[0].text)+20).ToString();
		
		
		}
		SoundEffectsController.Play("boom");
		Destroy(coll.gameObject);	
			}else if(coll.gameObject.name == "Crista_y"){
			// A yellow crystal is not destroyed. The hit only enables its BoxCollider2D and plays
			// an effect.
			coll.gameObject.GetComponent<BoxCollider2D>().enabled = true;
			GameObject Boom = Instantiate (Effect_explosion[9],coll.transform.position,Quaternion.identity);
		Destroy(Boom , 4.0f);
			SoundEffectsController.Play("yellow");
			}else if(coll.gameObject.name == "Crista_b"){
			if(!Control_arcanoid.X2){
		GameObject Boom = Instantiate (Effect_explosion[4],coll.transform.position,Quaternion.identity);
		Destroy(Boom , 4.0f);
		Game_Controller.TextS[0].text = (int.Parse(Game_Controller.TextS[0].text)+5).ToString();}
		else{
		
		GameObject Boom = Instantiate (Effect_explosion[5],coll.transform.position,Quaternion.identity);
		Destroy(Boom , 4.0f);
		Game_Controller.TextS[0].text = (int.Parse(Game_Controller.TextS[0].text)+10).ToString();	
		
		
		}
		SoundEffectsController.Play("boom");
		Destroy(coll.gameObject);	
			// The upper bound is exclusive, so while the pool is not empty any index in it can be
			// drawn. The drawn prefab leaves the pool unless it is the ball bonus. It returns only
			// when Control_arcanoid's wait coroutine re-adds it.
			random = UnityEngine.Random.Range(0, Bonus_GO_S.Count);
			Instantiate(Bonus_GO_S[random],coll.transform.position, Quaternion.identity);
			if(Bonus_GO_S[random].tag != "Bonus_Ball"){
			Bonus_GO_S.RemoveAt(random);
			}
			}else if(coll.gameObject.name == "Cristal_double"){
			// Destroy runs at the end of the frame, so coll.transform.position is still readable
			// on the next line.
			Destroy(coll.gameObject);	
		GameObject Boom = Instantiate (Effect_explosion[8],coll.transform.position,Quaternion.identity);
		Destroy(Boom , 4.0f);
		SoundEffectsController.Play("double");
				}
	}
	
}
