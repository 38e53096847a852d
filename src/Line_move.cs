/*
 * Moves a line of crystals down at speedS while a round runs and destroys it once it is empty.
 * While flagged last_line, it requests the next line once it empties or drops below y 2.8.
 */
using UnityEngine;

public class Line_move : MonoBehaviour {

	public bool last_line;
	float distance = 2.8f;
	public GameObject effect;
	void Start () {

	}

	void Update () {
		if (!Controler_cristal.Status_Finish) 
		{
			gameObject.transform.Translate(0, -Controler_cristal.speedS * Time.deltaTime, 0);
		}

		int crystal_count = 0;
		foreach (Transform crystal in transform) 
		{
			crystal_count += 1;
		}
		// A flagged empty line is not destroyed here. It spawns the next line and clears its flag
		// first, then is removed on the next frame.
		if (crystal_count == 0 && !last_line) 
		{
			Destroy (gameObject);
		}
		if (last_line) 
		{
			if (crystal_count == 0) 
			{
				Controler_cristal.Instant_next_line ();
				last_line = false;
			}
			else if (gameObject.transform.position.y < distance)
			{
				Controler_cristal.Instant_next_line ();
				last_line = false;
			}
		}
	}
}
