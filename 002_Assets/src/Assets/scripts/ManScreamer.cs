/*
 * Reads WhiteIn.manchange every frame to stage the screamer. Values 1 and 2 move and rescale
 * ManDark closer. Value 3 removes him, hides the scene GUI through scane7death, slides the
 * screamer image up and marks the player dead.
 */
using UnityEngine;
using System.Collections;

public class ManScreamer : MonoBehaviour {
	public static bool scane7death;
	
	// Update is called once per frame
	void Update () {
		if (WhiteIn.manchange == 1) {
				GameObject a = GameObject.FindWithTag ("ManDark");
				a.transform.position = new Vector3 (3.6f, -3.68f, -1.4f);
				a.transform.localScale = new Vector3 (0.65f, 0.65f);
			}
		if (WhiteIn.manchange == 2) {
			GameObject a = GameObject.FindWithTag ("ManDark");
			a.transform.position = new Vector3 (-5.68f, -5.32f, -1.4f);
			a.transform.localScale = new Vector3 (0.8f, 0.8f);
		}
		if (WhiteIn.manchange == 3) {
			GameObject a = GameObject.FindWithTag ("ManDark");
			Destroy (a);
			scane7death = true;
			StartCoroutine ("Fade");
			// Moving the value to 4 makes this branch run only once, so the sound and coroutine
			// don't restart every frame.
			WhiteIn.manchange = 4;
			AudioSource b = GetComponent<AudioSource> ();
			b.Play ();
			deadScane2.dead = true;
		}
	}
	/// <summary>
	/// Raises the image in 20 steps of 0.5336 from y = -10.14. The last position set is -10.14 + 19
	/// × 0.5336 ≈ 0. The tiny wait means each step lasts about one frame.
	/// </summary>
	IEnumerator Fade(){
		GameObject manScreamer = GameObject.FindWithTag("ManScreamer");
	
		float y=-10.14f;
		for (int r = 0; r < 20; r++){
            manScreamer.transform.position = new Vector3(0.0f, y, -1.4f);
			y +=0.5336f; 
				yield return new WaitForSeconds( 0.00005f);
				
				
			}
			
		}
		
	}
