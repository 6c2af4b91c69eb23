/*
 * Shows the three direction choices of the first scene with immediate-mode GUI, in the language
 * set by Inventory.lang. Each choice sets BlackIn.blackin, clears scane1, plays this object's
 * sound and starts a coroutine that loads Scane2, Scane5 or Scane7.
 */
using UnityEngine;
using System.Collections;

public class Button : MonoBehaviour {

	/// <summary>
	/// scane1 is set to true in Start and to false on any choice. textscane1 is set to true before
	/// every scene load.
	/// </summary>
	public static bool scane1=false;
	public static bool textscane1=false;
	public GUISkin Woods_gui;

	void Start () {
		scane1 = true;
	}
	
	
	void Update () {
		
	}
	IEnumerator Right ()
	{
		// If crestHit.soundCry2 is true, the crying is skipped and only a half-second wait
		// remains. Otherwise the volume of baby_crying rises in 0.05 steps every 0.05 s, about 21
		// steps or one second, before Scane2 loads.
		if (crestHit.soundCry2 == true) {
				yield return new WaitForSeconds (0.5f);
	}
	   if (crestHit.soundCry2 == false) {
			AudioSource audio = GameObject.Find ("baby_crying").GetComponent<AudioSource> ();
			audio.Play();
			for (float i=0; i<1.05f; i+=0.05f) {
				audio.volume = i;
					yield return new WaitForSeconds(0.05f);
			}
		}
		textscane1 = true;
		Application.LoadLevel("Scane2");
	}
	IEnumerator Left ()
	{
		yield return new WaitForSeconds(0.5f);
		textscane1=true;
		
		Application.LoadLevel("Scane5");
	}
	
	IEnumerator Front ()
	{
		yield return new WaitForSeconds(0.5f);
		textscane1=true;
		
		Application.LoadLevel("Scane7");
	}
	void OnGUI(){
		GUI.skin = Woods_gui;
		GUIStyle n = Woods_gui.GetStyle("Button");
		// Font size scales with screen width; for example, 1920 pixels with a ButtonSize of 40
		// gives 48. This is integer division, so ButtonSize must not be zero.
		n.fontSize = Screen.width/Inventory.ButtonSize;
		if (Inventory.lang == 1) {
			if(GUI.Button(Inventory.rightbut,"Пойти направо"))
			{
				BlackIn.blackin = true;
				scane1=false;

				AudioSource audio = GetComponent<AudioSource> ();
				audio.Play ();
				StartCoroutine("Right");
			}	
			
			// The forward button's rect is computed here from screen fractions and differs between
			// languages. Right and left share their rects from Inventory.
			if(GUI.Button(new Rect(Screen.width/2.40f,Screen.height/1.34f,Screen.width/5.65f,Screen.height/15f),"Пойти прямо"))
			{
				BlackIn.blackin = true;
				scane1=false;
				
				AudioSource audio = GetComponent<AudioSource> ();
				audio.Play ();
				StartCoroutine("Front");
			}	
			
			if(GUI.Button(Inventory.leftbut,"Пойти налево"))
			{
				BlackIn.blackin = true;
				scane1=false;
				
				AudioSource audio = GetComponent<AudioSource> ();
				audio.Play ();
				StartCoroutine("Left");
			}


		}
		if (Inventory.lang == 2) {
			
			if(GUI.Button(Inventory.rightbut,"Go Right"))
			{	
				BlackIn.blackin = true;
				scane1=false;
				AudioSource audio = GetComponent<AudioSource> ();
				audio.Play ();
				StartCoroutine("Right");
			}
			
			if(GUI.Button(new Rect(Screen.width/2.25f,Screen.height/1.35f,Screen.width/6f,Screen.height/15f),"Go Forth"))
			{
				BlackIn.blackin = true;
				scane1=false;
				
				AudioSource audio = GetComponent<AudioSource> ();
				audio.Play ();
				StartCoroutine("Front");
			}	
			
			if(GUI.Button(Inventory.leftbut,"Go Left"))
			{
				BlackIn.blackin = true;
				scane1=false;
				
				AudioSource audio = GetComponent<AudioSource> ();
				audio.Play ();
				StartCoroutine("Left");
			}

		}
	}




}
