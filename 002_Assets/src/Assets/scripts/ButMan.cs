/*
 * Runs the scene's choice buttons: one returns the way you came, and one either calls out to the
 * man or moves on once he is gone. Labels are in Russian when Inventory.lang is 1 and in English
 * when it is 2. Each path that leaves the scene starts a fade to black, plays this object's sound
 * and loads the next scene from a coroutine half a second later. Static flags such as
 * ShowCrus.mangone, ShowCrus.showcresttriger and WhiteIn.manchange decide which buttons respond.
 * The flags set here are read by TextMan for its message.
 */
using UnityEngine;
using System.Collections;

public class ButMan : MonoBehaviour {
	public static int dollTake;
	 /// <summary>
	 /// True from Start until one of the scene-leaving buttons is pressed.
	 /// </summary>
	 public static bool scane7;
	public static bool ManGoneText;
	public static bool ManScremerText;
	public GUISkin Woods_gui;
	bool manscraction;
	/// <summary>
	/// Clears the doll message before loading Scane1. The lines after LoadLevel still run in the
	/// same coroutine step, and since ManGoneText is static it keeps its value into the next scene.
	/// </summary>
	IEnumerator Right(){		
		yield return new WaitForSeconds (0.5f);
		vklAnim.takeDollText = false;	
		Application.LoadLevel("Scane1");
		if (ShowCrus.mangone == true) {
			ManGoneText = true;		
		}
	}
		IEnumerator Left(){		
			yield return new WaitForSeconds (0.5f);
			Application.LoadLevel("Scane8");
		if (ShowCrus.mangone == true) {
			ManGoneText = true;		
		}
		}
	
	/// <summary>
	/// Sets WhiteIn.whitein three times, 2 s and then 2.5 s apart. After the third set it raises
	/// manscraction, which removes every button for the rest of the scene.
	/// </summary>
	IEnumerator Screamer(){		

		WhiteIn.whitein = true;
		yield return new WaitForSeconds (2);
		WhiteIn.whitein = true;
		yield return new WaitForSeconds (2.5f);
		WhiteIn.whitein = true;
		manscraction = true;
	}

	/// <summary>
	/// Resets scane7death so the scene's GUI is shown each time the scene is entered.
	/// </summary>
	void Start () {
		scane7 = true;
		Inventory.inv1 = true;
		ManScreamer.scane7death = false;

	}
	
	void OnGUI(){
		if (ManScreamer.scane7death == false) {
			GUI.skin = Woods_gui;
			GUIStyle myStyle = Woods_gui.GetStyle ("Button");
			// Integer division: a 1920-pixel-wide screen with a divisor of 60 gives a 32-point
			// font. The style belongs to the skin, so the change applies to every button drawn
			// with it.
			myStyle.fontSize = Screen.width / Inventory.ButtonSize;
			if (Inventory.lang == 1) {
				if (manscraction == false) {
					if (GUI.Button (Inventory.rightbut, "Вернуться обратно")) {
						// Leaving is blocked while the crest animation runs or once the man has
						// started changing. A click in that case does nothing except, after the
						// change has begun, show the "can't run" message.
						if (ShowCrus.showcresttriger == false && WhiteIn.manchange == 0) {
							scane7 = false;
							BlackIn.blackin = true;
							AudioSource a = GetComponent<AudioSource> ();
							a.Play ();
							StartCoroutine ("Right");

						}
						if (WhiteIn.manchange > 0) {		
							ManScremerText = true;	
						}
					}
                    // The && operators evaluate in order. This button is drawn only while the man
                    // is present, and it is drawn before the manchange and crest checks. So it
                    // stays visible during those states but ignores clicks.
                    if (ShowCrus.mangone == false && GUI.Button(Inventory.leftbut, "Окликнуть мужчину") && WhiteIn.manchange == 0 && ShowCrus.showcresttriger == false)
                    {
                        Inventory.hideText = true;
                        StartCoroutine ("Screamer");
                    }
					if (ShowCrus.mangone && GUI.Button (Inventory.leftbut, "Пройти дальше") && ShowCrus.showcresttriger == false) {
						BlackIn.blackin = true;
						scane7 = false;
						AudioSource b = GetComponent<AudioSource> ();
						b.Play ();
						StartCoroutine ("Left");

					}
				}
			}
			if (Inventory.lang == 2) {
				if (manscraction == false) {
					if (GUI.Button (Inventory.rightbut, "Go back")) {
						if (ShowCrus.showcresttriger == false && WhiteIn.manchange == 0) {
							scane7 = false;
							BlackIn.blackin = true;
							AudioSource c = GetComponent<AudioSource> ();
							c.Play ();
							StartCoroutine ("Right");

						}
						if (WhiteIn.manchange > 0) {		
							ManScremerText = true;	
						}
					}
					if (ShowCrus.mangone == false && GUI.Button (Inventory.leftbut, "Hail the man") && WhiteIn.manchange == 0 && ShowCrus.showcresttriger == false) {
                        Inventory.hideText = true;
                        StartCoroutine ("Screamer");
					}
					if (ShowCrus.mangone && GUI.Button (Inventory.leftbut, "Go Forth") && ShowCrus.showcresttriger == false) {
						BlackIn.blackin = true;
						scane7 = false;
						AudioSource d = GetComponent<AudioSource> ();
						d.Play ();
						StartCoroutine ("Left");

					}
				}
			}
		}
	}
	

}
