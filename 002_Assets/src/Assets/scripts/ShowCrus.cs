/*
 * Runs the crest sequence when crestcoliderman.showcrest is raised. The man is removed and
 * Inventory.mandead is set, which vklAnim and manGone react to.
 */
using UnityEngine;
using System.Collections;

public class ShowCrus : MonoBehaviour {
	public BoxCollider colid;
    public static bool showcresttriger;
    public static bool mangone;

	
	/// <summary>
	/// The first lines clear showcrest before any yield, so Update starts this coroutine only once.
	/// showcresttriger blocks ButMan's buttons until the crest is gone.
	/// </summary>
	IEnumerator Fade(){
        showcresttriger = true;
        crestcoliderman.showcrest = false;
		mangone = true;
		GameObject crestObj= GameObject.FindWithTag("Crest");
		float x=2.73f;
		float y=-9.39f;
		// 70 steps of +0.1 y and +0.01 x move the crest from (2.73, -9.39) to about (3.42, -2.49),
		// turning it -10.5°. The return pass starts there and reverses both the movement and the
		// turn.
		for (int r = 0; r < 70; r++){
			crestObj.transform.position =new Vector3(x, y, -1);
			y +=0.1f; 
			x +=0.01f; 
			crestObj.transform.Rotate(0, 0, -0.15f);
			yield return new WaitForSeconds( 0.005f);
		}
		GameObject man = GameObject.FindWithTag("ManGone");
		GameObject anime = GameObject.FindWithTag("ManGonaAnim");
		AudioSource gone = anime.GetComponent<AudioSource> ();
		gone.Play ();
		Destroy (man);
		Inventory.mandead = true;
		yield return new WaitForSeconds (0.5f);
			float x2=3.41999f;
			float y2=-2.49f;
		for (int r = 0; r < 70; r++){
			crestObj.transform.position =new Vector3(x2, y2, -1);
			y2 -=0.1f; 
			x2 -=0.01f; 
			crestObj.transform.Rotate(0, 0, 0.15f);
			yield return new WaitForSeconds( 0.005f);
		}
        showcresttriger = false;
		Destroy (crestObj);
        }

		

	// Update is called once per frame
    void Update()
    {
        if (crestcoliderman.showcrest == true)
        {
            StartCoroutine("Fade");
        }
    }
}
