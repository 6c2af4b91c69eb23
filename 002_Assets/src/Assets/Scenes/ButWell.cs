/*
 * Well-scene navigation with two language-specific buttons. The right one loads Scane1 and the
 * left one loads Scane6, each after a half-second delay so the fade flag and click sound can start
 * first. No button is drawn while Inventory.hideText is set.
 */
using UnityEngine;
using System.Collections;

public class ButWell : MonoBehaviour
{
	public static int showHand;
	public GUISkin Woods_gui;
	
	private IEnumerator Right()
	{
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel("Scane1");
	}
	private IEnumerator Left()
	{
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel("Scane6");
	}
	
	void OnGUI () {

		if (!Inventory.hideText) {
		GUI.skin = Woods_gui;
		GUIStyle G_Button = Woods_gui.GetStyle ("Button");
		// Integer division: a 1280 px wide screen with a ButtonSize of 40 gives 32.
		G_Button.fontSize = Screen.width / Inventory.ButtonSize;
		
			// Each language has one right-side and one left-side button at the shared Inventory
			// rectangles. A language value other than 1 or 2 shows nothing.
			if (Inventory.lang == 1 && GUI.Button (Inventory.rightbut, "К развилке")) { 
			BlackIn.blackin = true;
			AudioSource audio2 = GetComponent<AudioSource> ();
			audio2.Play ();
			StartCoroutine ("Right");
			}

			if (Inventory.lang == 1 && GUI.Button (Inventory.leftbut, "Заглянуть в колодец")) { 
			BlackIn.blackin = true;
			AudioSource audio2 = GetComponent<AudioSource> ();
			audio2.Play ();
			StartCoroutine ("Left");
			}
			
			if (Inventory.lang == 2 && GUI.Button (Inventory.rightbut, "Go back")) { 
				BlackIn.blackin = true;
				AudioSource audio2 = GetComponent<AudioSource> ();
				audio2.Play ();
				StartCoroutine ("Right");
			}
			
			if (Inventory.lang == 2 && GUI.Button (Inventory.leftbut, "Look into the well")) { 
				BlackIn.blackin = true;
				AudioSource audio2 = GetComponent<AudioSource> ();
				audio2.Play ();
				StartCoroutine ("Left");
			}
		}
	
	}
}
