/*
 * Shows a single back button that returns to Scane8. Clicks are ignored while
 * OpenDoor.rightbutclose is true. Before loading, the coroutine clears the hang and lock messages
 * so they don't carry over. Start marks the scene as visited through the static scane9 flag.
 */
using UnityEngine;
using System.Collections;

public class ButRightHouse : MonoBehaviour {
	public static int hangHookTake;
	public GUISkin Woods_gui;
	public static bool scane9;
	IEnumerator Left(){		
		yield return new WaitForSeconds (0.5f);
		HangHit.texthang = false;
		OpenDoor.textLock = false;
		Application.LoadLevel("Scane8");
	}
	void Start () {
		scane9 = true;

	}
	
	void OnGUI(){
		GUI.skin =Woods_gui;
		GUIStyle myStyle = Woods_gui.GetStyle("Button");
		myStyle.fontSize =Screen.width / Inventory.ButtonSize;

		if (Inventory.lang == 1) {
			if (GUI.Button (Inventory.leftbut, "Вернуться обратно")) {
				// The button is always drawn, but it only acts when the door has not closed it
				// off.
				if (OpenDoor.rightbutclose == false) {
					BlackIn.blackin = true;
					AudioSource a = GetComponent<AudioSource> ();
					a.Play ();
					StartCoroutine ("Left");
				}
			}
		}
		if (Inventory.lang == 2) {
			if (GUI.Button (Inventory.leftbut, "Go back")) {
				if (OpenDoor.rightbutclose == false) {
					BlackIn.blackin = true;
					AudioSource a = GetComponent<AudioSource> ();
					a.Play ();
					StartCoroutine ("Left");
				}
			}
		}
	}
}
