/*
 * Draws the one button that leaves the pram close-up for Scane3. It acts only when both crest
 * coroutines are idle, so the player cannot leave mid-animation. Start raises the static scane4
 * flag, and a click lowers it before the fade, sound and delayed load.
 */
using UnityEngine;
using System.Collections;

public class ButCrest : MonoBehaviour
{
	public static bool scane4;
	public GUISkin Woods_gui;
	
	private IEnumerator Left()
	{ 
		yield return new WaitForSeconds (0.5f); 
		Application.LoadLevel ("Scane3"); 
	}
	
	void Start () {
		scane4=true;
	}
	
	void OnGUI () 
	{
		
		GUI.skin = Woods_gui; 
		GUIStyle G_Button = Woods_gui.GetStyle ("Button"); 
		G_Button.fontSize = Screen.width/Inventory.ButtonSize; 

			// GUI.Button is evaluated before the crest flags, so the button is still drawn while a
			// coroutine runs. Its clicks are just ignored then.
			if (Inventory.lang == 1 && GUI.Button (Inventory.leftbut, "Отойти от коляски") && crestHit.trigerCrest1 && CrestHitColider.crestTriger2) {
				scane4=false;
				BlackIn.blackin=true;
				AudioSource audio2 = GetComponent<AudioSource>();
				audio2.Play();
				StartCoroutine("Left");
			}
			
			if (Inventory.lang == 2 && GUI.Button (Inventory.leftbut, "Leave the pram") && crestHit.trigerCrest1 && CrestHitColider.crestTriger2) {
				scane4=false;
				BlackIn.blackin=true;
				AudioSource audio2 = GetComponent<AudioSource>();
				audio2.Play();
				StartCoroutine("Left");
			}
	}
}
