/*
 * In the attic scene, stops the house ambient sound on start. While narration is not hidden, it
 * draws a button in the player's language for going downstairs. The button shows only when the
 * worm screamer is off or the worm is dead. Pressing it sets the fade flag, plays this object's
 * audio and starts Right, which later loads "Scane13".
 */
using UnityEngine;
using System.Collections;

public class ButAttic : MonoBehaviour {
	public static int atticCode1, atticCode2, atticCode3, atticCode4, atticCode5, atticCode6, takeAxe;
	public GUISkin Woods_gui;//скин надписи и кнопок

	/// <summary>
	/// The half-second wait lets the fade and sound started by the button run before the four
	/// Inventory button flags are cleared and the next scene loads.
	/// </summary>
	IEnumerator Right (){//выход по кнопке вниз by_button
		yield return new WaitForSeconds (0.5f);
		Inventory.buttonInv1 = false;
		Inventory.buttonInv2 = false;
		Inventory.buttonInv3 = false;
		Inventory.buttonInv4 = false;
		Application.LoadLevel ("Scane13");
	}


	void Start (){
			AudioSource HouseSound = GameObject.Find ("HouseAmbient").GetComponent<AudioSource>();
			HouseSound.Stop ();
	}
	void OnGUI(){
		if(!Inventory.hideText){
		GUI.skin = Woods_gui;
		GUIStyle NewMinigame_style = Woods_gui.GetStyle ("Button");
		// Integer division scales text to screen width; e.g. 1280 wide with ButtonSize 20 gives
		// size 64.
		NewMinigame_style.fontSize = Screen.width / Inventory.ButtonSize;
		if(Inventory.lang==1){
		// A screamer that is on with the worm still alive hides the button; either condition alone
		// being favourable shows it.
		if(!(AtticStolbs.WormScreamer)||AtticStolbs.WormDead){
						if (GUI.Button (Inventory.rightbut, "Спуститься")) {//выход из комнаты нажатием кнопки врезу
								BlackIn.blackin = true;
								AudioSource BGM = GetComponent<AudioSource> ();
								BGM.Play ();
								StartCoroutine ("Right");
						}
				}
		}
		if(Inventory.lang==2){
			if(!(AtticStolbs.WormScreamer)||AtticStolbs.WormDead){
				if (GUI.Button (Inventory.rightbut, "Go downstairs")) {//выход из комнаты нажатием кнопки врезу
					BlackIn.blackin = true;
					AudioSource BGM = GetComponent<AudioSource> ();
					BGM.Play ();
					StartCoroutine ("Right");
				}
			}
		}
		}
	}
}
