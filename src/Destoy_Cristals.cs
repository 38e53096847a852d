/*
 * Removes any Untagged object that enters this trigger, plays a three-second effect at its
 * position and subtracts 20 from the score text.
 */
using UnityEngine;

public class Destoy_Cristals : MonoBehaviour {

	public GameObject effect;

	void Start () {
	
	}

	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.tag == "Untagged") {
			Destroy (coll.gameObject);
			GameObject obj = Instantiate (effect, new Vector2 (coll.transform.position.x, coll.transform.position.y), Quaternion.identity);
			Destroy (obj,3);
			Game_Controller.TextS [0].text = (int.Parse (Game_Controller.TextS [0].text) - 20).ToString ();
		}
	}
}
