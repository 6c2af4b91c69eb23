/*
 * Shows two scene-change buttons in the chosen language and, on scene start, starts the crying
 * sound unless it is already playing or was ended for good. A click sets the shared fade flag
 * BlackIn.blackin, plays this object's sound, and starts a coroutine that waits half a second
 * before loading the target scene.
 */
using UnityEngine;
using System.Collections;

public class ButBaby : MonoBehaviour
{
	public GUISkin Woods_gui;
	
	/// <summary>
	/// The half-second wait gives the fade and click sound time to start before the scene is
	/// replaced.
	/// </summary>
	private IEnumerator Right()
	{ 
		yield return new WaitForSeconds (0.5f); 
		Application.LoadLevel ("Scane4"); 

	}
	
	private IEnumerator Left()
	{ 
		yield return new WaitForSeconds (0.5f); 
		Application.LoadLevel ("Scane2"); 
	}
	
	/// <summary>
	/// Font size uses integer division of the screen width: at 1920 px wide and a ButtonSize of 40
	/// the text is 48. Languages 1 and 2 each get their own pair of buttons; any other value draws
	/// none.
	/// </summary>
	void OnGUI () {
		
		GUI.skin = Woods_gui; 
		GUIStyle G_Button = Woods_gui.GetStyle ("Button"); 
		G_Button.fontSize = Screen.width/Inventory.ButtonSize; 
		
		if (!Inventory.hideText) {
			if (Inventory.lang == 1 && GUI.Button (Inventory.leftbut, "Выйти из дома")) {
				BlackIn.blackin=true;
				AudioSource audio2 = GetComponent<AudioSource>();
				audio2.Play();
				StartCoroutine("Left");
			}
			
			if (Inventory.lang == 1 && GUI.Button (Inventory.rightbut, "Заглянуть в коляску")) {
				BlackIn.blackin=true;
				AudioSource audio2 = GetComponent<AudioSource>();
				audio2.Play();
				StartCoroutine("Right");
			}
				
			if (Inventory.lang == 2 && GUI.Button (Inventory.leftbut, "Go back")) {
				BlackIn.blackin=true;
				AudioSource audio2 = GetComponent<AudioSource>();
				audio2.Play();
				StartCoroutine("Left");
			}
				
			if (Inventory.lang == 2 && GUI.Button (Inventory.rightbut, "Look into the pram")) {
				BlackIn.blackin=true;
				AudioSource audio2 = GetComponent<AudioSource>();
				audio2.Play();
				StartCoroutine("Right");
			}
		}
	}
	
	/// <summary>
	/// vklSound is static, so the crying is not restarted on every return to this scene. soundCry2,
	/// set when the crest is picked up, keeps it off.
	/// </summary>
	void Start () {
		if (!soundCry.vklSound && !crestHit.soundCry2) {
		AudioSource audio = GameObject.Find("baby_crying").GetComponent < AudioSource >(); 
		audio.volume = 1; 
		audio.Play(); 
		soundCry.vklSound = true;
		}
	}
}
