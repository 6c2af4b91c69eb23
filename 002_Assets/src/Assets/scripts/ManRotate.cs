/*
 * Sways the object named "anchorMan" unless the man is already gone when the scene starts.
 */
using UnityEngine;
using System.Collections;

public class ManRotate : MonoBehaviour {



	void Start () {
				
		StartCoroutine ("Fade");

	}
	IEnumerator Fade(){
		
        GameObject ManDark = GameObject.Find("anchorMan");
		
		if(ShowCrus.mangone == false){
        // r never changes, so the sway loops for the object's lifetime. Steps of 0.2° every 0.05 s
        // give a ±2° swing lasting 2 s per cycle.
        for (int r = 0; r < 100;) {
				
				for (int i = 0; i < 10; i++) {
					ManDark.transform.Rotate(0, 0, 0.2f);
					yield return new WaitForSeconds (0.05f);
				}
			for (int y = 0; y < 20; y++) {
				ManDark.transform.Rotate(0, 0, -0.2f);
					yield return new WaitForSeconds (0.05f);
				}
			for (int x = 0; x < 10; x++) {
				ManDark.transform.Rotate(0, 0, 0.2f);
					yield return new WaitForSeconds (0.05f);
				}
			
				}	
			}

		
		
	}

	
	
}
