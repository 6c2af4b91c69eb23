/*
 * Swings the ManDark object back and forth from Start.
 */
using UnityEngine;
using System.Collections;

public class HangRotate : MonoBehaviour {
	


		void Start () {
			
			StartCoroutine ("Fade");
			
		}
	IEnumerator Fade(){

        GameObject ManDark = GameObject.FindWithTag("ManDark");
		// r is never incremented, so the swing repeats for as long as this object exists. Each
		// cycle turns +1.4°, then -2.8°, then +1.4° at 0.1 s per step. That is 2.8 s per cycle and
		// no net rotation.
		for (int r = 0; r < 100;) {
			for (int i = 0; i < 7; i++) {
				ManDark.transform.Rotate(0, 0, 0.2f);
				yield return new WaitForSeconds (0.1f);
				
				
			}

			for (int y = 0; y < 14; y++) {
				ManDark.transform.Rotate(0, 0, -0.2f);
				yield return new WaitForSeconds (0.1f);
				
				

			}
				
			for (int x = 0; x < 7; x++) {
				ManDark.transform.Rotate(0, 0, 0.2f);
				yield return new WaitForSeconds (0.1f);
				
				
			}
			
			
		}
		
		
		
	}

		
	
}
