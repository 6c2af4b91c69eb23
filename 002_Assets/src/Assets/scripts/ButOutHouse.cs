/*
 * Offers three ways away from the boarded-up house: around its right side (Scane9), around its
 * left side (Scane10), or back (Scane7). Each button fades to black, plays this object's sound and
 * loads the scene after 0.5 s. Every route clears DoorSound.doortry so the door message is gone on
 * a later visit. The left route also counts visits in ButLeftHouse.firstLook.
 */
using UnityEngine;
using System.Collections;

public class ButOutHouse : MonoBehaviour {
	public GUISkin Woods_gui;
	IEnumerator Right(){		
		yield return new WaitForSeconds (0.5f);
		DoorSound.doortry =false;
		Application.LoadLevel("Scane9");
	}
	IEnumerator Left(){		
		yield return new WaitForSeconds (0.5f);
		DoorSound.doortry =false;
		// Counts how many times the left side has been entered. The counter is static, so it keeps
		// growing across scene loads.
		ButLeftHouse.firstLook = ButLeftHouse.firstLook + 1;
		Application.LoadLevel("Scane10");
	}
		IEnumerator Front(){		
			yield return new WaitForSeconds (0.5f);
		DoorSound.doortry =false;
			Application.LoadLevel("Scane7");
		}
	void OnGUI(){
		GUI.skin = Woods_gui;
		GUIStyle myStyle = Woods_gui.GetStyle ("Button");
		myStyle.fontSize = Screen.width / Inventory.ButtonSize;
		if (Inventory.lang == 1) {
			if (GUI.Button (Inventory.rightbut, "Обойти дом справа")) {
				BlackIn.blackin = true;
				AudioSource a = GetComponent<AudioSource> ();
				a.Play ();
				StartCoroutine ("Right");
				
			}
			// The middle button is sized from the screen. At 1920x1080 it starts at about (800,
			// 806) and is about 340 by 72 pixels.
			if (GUI.Button (new Rect (Screen.width / 2.4f, Screen.height / 1.34f, Screen.width / 5.65f, Screen.height / 15f), "Вернуться")) {
				BlackIn.blackin = true;
				AudioSource b = GetComponent<AudioSource> ();
				b.Play ();
				StartCoroutine ("Front");
				
				
			}
			if (GUI.Button (Inventory.leftbut, "Обойти дом слева")) {
				BlackIn.blackin = true;
				AudioSource c = GetComponent<AudioSource> ();
				c.Play ();
				StartCoroutine ("Left");
				
			}
		}
		if (Inventory.lang == 2) {
			if (GUI.Button (Inventory.rightbut, "Go to the right")) {
				BlackIn.blackin = true;
				AudioSource a = GetComponent<AudioSource> ();
				a.Play ();
				StartCoroutine ("Right");
				
			}
			if (GUI.Button (new Rect (Screen.width / 2.4f, Screen.height / 1.34f, Screen.width / 5.65f, Screen.height / 15f), "Go back")) {
				BlackIn.blackin = true;
				AudioSource b = GetComponent<AudioSource> ();
				b.Play ();
				StartCoroutine ("Front");
				
				
			}
			if (GUI.Button (Inventory.leftbut, "Go the left")) {
				BlackIn.blackin = true;
				AudioSource c = GetComponent<AudioSource> ();
				c.Play ();
				StartCoroutine ("Left");
			}
		}
	}

}
