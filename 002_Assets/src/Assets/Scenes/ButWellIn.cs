/*
 * Inside the well, offers a button to move away and one to reach for the key. Both hide while text
 * is suppressed, while HandShow.handshow is set, or once Inventory.wellscreamer reaches 2.
 * Reaching only increments wellscreamer and sets TextWellIn.wellintext to 0, so the second reach
 * removes both buttons. Moving away starts the fade and sound, then loads Scane5 half a second
 * later.
 */
using UnityEngine;
using System.Collections;

public class ButWellIn : MonoBehaviour
{
	public static bool textKeyInv;
	
	
	public GUISkin Woods_gui;
	
	/// <summary>
	/// textKeyInv is only ever set here, never cleared, so once the key is held on leaving it stays
	/// true. wellintext is set to 1 just before the load.
	/// </summary>
	private IEnumerator Right()
	{
		yield return new WaitForSeconds (0.5f);
		if (Inventory.keyinv){
		textKeyInv = true;	
		}
		TextWellIn.wellintext = 1;
		Application.LoadLevel("Scane5");
	}
	
	void OnGUI () {
		GUI.skin = Woods_gui;
		GUIStyle G_Button = Woods_gui.GetStyle ("Button");
		G_Button.fontSize = Screen.width/Inventory.ButtonSize;
		
		
		if (Inventory.lang == 1 && !Inventory.hideText && !HandShow.handshow && Inventory.wellscreamer < 2) {
			if (GUI.Button (Inventory.rightbut, "Отойти от колодца")) {	
				BlackIn.blackin = true;
				AudioSource audio2 = GetComponent<AudioSource> ();
				audio2.Play ();
				StartCoroutine ("Right");
			}	
		}
		
		// The reach button also disappears once Inventory.keyinv is true, leaving only the
		// move-away button.
		if (Inventory.lang == 1 && !Inventory.hideText && !HandShow.handshow && !Inventory.keyinv && Inventory.wellscreamer < 2) {
			if (GUI.Button (Inventory.leftbut, "Потянуться к ключу")) {
				Inventory.wellscreamer++;
				TextWellIn.wellintext = 0; 
			}
		}
		
		
		if (Inventory.lang == 2 && !Inventory.hideText && !HandShow.handshow && Inventory.wellscreamer < 2) {
			if (GUI.Button (Inventory.rightbut, "Move away")) {	
				BlackIn.blackin = true;
				AudioSource audio2 = GetComponent<AudioSource> ();
				audio2.Play ();
				StartCoroutine ("Right");
			}	
		}
		
		if (Inventory.lang == 2 && !Inventory.hideText && !HandShow.handshow && !Inventory.keyinv && Inventory.wellscreamer < 2) {
			if (GUI.Button (Inventory.leftbut, "Reach the key")) {
				Inventory.wellscreamer++;
				TextWellIn.wellintext = 0; 
			}
		}
	}
}
