/*
 * When any non-ball collider enters this object's trigger, it checks the other object's name
 * against five crystal kinds. A matching crystal is destroyed, an explosion effect spawns and is
 * removed after four seconds, points are added to the score label, and a sound plays. This object
 * then destroys itself. Control_arcanoid.X2 selects the doubled score and the second effect of
 * each pair. Blue crystals also drop a random bonus.
 */
using UnityEngine;




public class Yellow_cristal : MonoBehaviour {

    /// <summary>
    /// Explosion prefabs indexed by crystal kind and mode: 0-1 green, 2-3 purple, 4-5 blue, 6-7
    /// yellow, 8 double. The even index is used in normal mode and the odd index when X2 is on.
    /// </summary>
    public GameObject[] Effect_explosion;



    void Start()
    {
        // Borrows the first ball's prefab array, so Balls_Mass must already hold a ball with a
        // Ball component when this Start runs.
        Effect_explosion = Control_arcanoid.Balls_Mass[0].GetComponent<Ball>().Effect_explosion;
    }

    void Update()
    {

      

    }





    void OnTriggerEnter2D(Collider2D coll) //of collizion
    {
        // Balls pass through untouched; any other collider, crystal or not, ends with this
        // object's destruction at the bottom of the block.
        if (coll.tag != "Ball")
        {
            


          // Exact name comparison; an object with any other name skips every branch and only
          // triggers the self-destroy at the end.
          if(coll.gameObject.name=="Crista_g") // green
            {
                // X2 doubles each award: green goes from 5 to 10, purple from 10 to 20, yellow and
                // blue from 5 to 10.
                if (!Control_arcanoid.X2)
                {
                    Destroy(coll.gameObject);
                    GameObject effect = Instantiate(Effect_explosion[0], coll.transform.position, Quaternion.identity);
                    Destroy(effect, 4);
                    // The score exists only as label text, which is parsed, increased and written
                    // back; for example "40" becomes "45". Non-integer text makes int.Parse throw.
                    Game_Controller.TextS[0].text = (int.Parse(Game_Controller.TextS[0].text) + 5).ToString();
                }
				else
				{
					Destroy(coll.gameObject);
					GameObject effect = Instantiate(Effect_explosion[1], coll.transform.position, Quaternion.identity);
					Destroy(effect, 4);
					Game_Controller.TextS[0].text = (int.Parse(Game_Controller.TextS[0].text) + 10).ToString();
				}

				SoundEffectsController.Play("boom");
			}

            if (coll.gameObject.name == "Crista_p") // purple
            {
                if (!Control_arcanoid.X2)
                {
                    Destroy(coll.gameObject);
                    GameObject effect = Instantiate(Effect_explosion[2], coll.transform.position, Quaternion.identity); // purple
                    Destroy(effect, 4);
                    Game_Controller.TextS[0].text = (int.Parse(Game_Controller.TextS[0].text) + 10).ToString();
                }
                else
                {
                    Destroy(coll.gameObject);
                    GameObject effect = Instantiate(Effect_explosion[3], coll.transform.position, Quaternion.identity); // purple
                    Destroy(effect, 4);
                    Game_Controller.TextS[0].text = (int.Parse(Game_Controller.TextS[0].text) + 20).ToString();
                }
				SoundEffectsController.Play("boom");
			}


            if (coll.gameObject.name == "Crista_y") // yelow
            {

                if (!Control_arcanoid.X2)
                {
                    Destroy(coll.gameObject);
                    GameObject effect = Instantiate(Effect_explosion[6], coll.transform.position, Quaternion.identity);// yellow
                    Destroy(effect, 4);
                    Game_Controller.TextS[0].text = (int.Parse(Game_Controller.TextS[0].text) + 5).ToString();
                }
                else
                {
                    Destroy(coll.gameObject);
                    GameObject effect = Instantiate(Effect_explosion[7], coll.transform.position, Quaternion.identity);// yellow
                    Destroy(effect, 4);

                    Game_Controller.TextS[0].text = (int.Parse(Game_Controller.TextS[0].text) + 10).ToString();
                }
				// Yellow plays its own clip, found as a substring of clip names by
				// SoundEffectsController.
				SoundEffectsController.Play("yellow");
			}


            if (coll.gameObject.name == "Crista_b") // blue
            {
                if (!Control_arcanoid.X2)
                {
                    Destroy(coll.gameObject);
                    GameObject effect = Instantiate(Effect_explosion[4], coll.transform.position, Quaternion.identity);
                    Destroy(effect, 4);
                    Game_Controller.TextS[0].text = (int.Parse(Game_Controller.TextS[0].text) + 5).ToString();
                }
                else
                {
                    Destroy(coll.gameObject);
                    GameObject effect = Instantiate(Effect_explosion[5], coll.transform.position, Quaternion.identity);
                    Destroy(effect, 4);
                    Game_Controller.TextS[0].text = (int.Parse(Game_Controller.TextS[0].text) + 10).ToString();
                }





                // Range excludes its upper bound, so three prefabs give index 0, 1 or 2. The index
                // is stored in the static Ball.random and reused for the tag check and removal
                // below.
                Ball.random = Random.Range(0, Ball.Bonus_GO_S.Count); // list random calculation
                Instantiate(Ball.Bonus_GO_S[Ball.random], coll.transform.position, Quaternion.identity);


                // Every bonus other than the ball bonus is removed after it drops once.
                if (Ball.Bonus_GO_S[Ball.random].tag != "Bonus_Ball") 
                {
                    // Removing from the shared static list shrinks later draws; for example, three
                    // prefabs become two after a non-ball bonus drops.
                    Ball.Bonus_GO_S.RemoveAt(Ball.random); // delite prefab
                }



				SoundEffectsController.Play("boom");
			}


          // The double crystal only explodes and plays a sound; it awards no points and ignores
          // X2.
          if (coll.gameObject.name == "Cristal_double") // double
            {
                Destroy(coll.gameObject);
                GameObject effect = Instantiate(Effect_explosion[8], coll.transform.position, Quaternion.identity);// double
                Destroy(effect, 4);


				SoundEffectsController.Play("boom");
			}



			
			


            // Runs after every non-ball contact, so this object disappears even when the other
            // collider matched none of the names.
            Destroy(gameObject);
        }

        


        
    }
}
