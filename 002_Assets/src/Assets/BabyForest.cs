/*
 * Drives the forest scene's two exits and its crying sound. Start plays the baby_crying source
 * only while soundCry.vklSound and crestHit.soundCry2 are both false, then sets vklSound so it
 * does not start again. In OnGUI, a click on either button sets BlackIn.blackin, plays this
 * object's own AudioSource and starts Right or Left, which load Scane3 or Scane1.
 */
using UnityEngine;
using System.Collections;

public class BabyForest : MonoBehaviour {

	public GUISkin Woods_gui;
	

	/// <summary>
	/// Started by name, so renaming Right or Left breaks the StartCoroutine calls without a compile
	/// error.
	/// </summary>
	IEnumerator Right(){
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel ("Scane3");
	}
	
	IEnumerator Left(){
		if (crestHit.soundCry2) {
			yield return new WaitForSeconds (0.5f);
		}
		
		if (crestHit.soundCry2 == false) {
			AudioSource audio = GameObject.Find ("baby_crying").GetComponent<AudioSource> ();
			// Volume drops from 1 by 0.05 every 0.05 seconds, about 20 steps or one second, before
			// the source is paused and Scane1 loads.
			float i = 1;
			while (i > 0) {
				audio.volume = i;
				yield return new WaitForSeconds (0.05f);
				i -= 0.05f;
			}
			audio.Pause ();
		}
		Application.LoadLevel ("Scane1");
	}
		
	// Use this for initialization
	void Start () {
		if (soundCry.vklSound == false && crestHit.soundCry2 == false) {
			AudioSource audio1 = GameObject.Find ("baby_crying").GetComponent<AudioSource> ();
			audio1.volume = 1;
			audio1.Play ();
			soundCry.vklSound = true;
		}
	}
	void OnGUI(){
		if (!Inventory.hideText) {
			GUI.skin = Woods_gui;
			GUIStyle Mystyle = Woods_gui.GetStyle ("Button");
			Mystyle.fontSize = Screen.width / Inventory.ButtonSize;
		
			//									Русский
			if (Inventory.lang == 1) {
				if (GUI.Button (Inventory.rightbut, "Зайти в сарай")) {
					BlackIn.blackin = true;
					AudioSource audio = GetComponent<AudioSource> ();
					audio.Play ();
					StartCoroutine ("Right");
				}

				if (GUI.Button (Inventory.leftbut, "К развилке")) {
					BlackIn.blackin = true;
					AudioSource audio = GetComponent<AudioSource> ();
					audio.Play ();
					StartCoroutine ("Left");
				}
			}
			//										Английский
			if (Inventory.lang == 2) {
				if (GUI.Button (Inventory.rightbut, "Into the shed")) {
					BlackIn.blackin = true;
					AudioSource audio = GetComponent<AudioSource> ();
					audio.Play ();
					StartCoroutine ("Right");
				}
				if (GUI.Button (Inventory.leftbut, "Back to glade")) {
					BlackIn.blackin = true;
					AudioSource audio = GetComponent<AudioSource> ();
					audio.Play ();
					StartCoroutine ("Left");
				}
			}
		}
	}
}
