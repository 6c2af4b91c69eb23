/*
 * Shows a back button labelled by language; clicking it fades to black, plays this object's sound
 * and, after half a second, clears the door and inventory button flags and loads Scane13. On start
 * it also stops the house ambient audio.
 */
using UnityEngine;
using System.Collections;

public class ButJanitor : MonoBehaviour 
{
	public static int openLock1, openLock2, openLock3, revolver, shkatCode1, shkatCode2, shkatCode3, shkatCode4;
	public GUISkin Woods_gui;
	
	void Start ()
	{
		if(ShowJanitor.levertriger == true)
		{
			ShowJanitor.JanText = 12;
		}
		AudioSource HouseAmbient = GameObject.Find("HouseAmbient").GetComponent<AudioSource>();
		HouseAmbient.Stop();
	}

	IEnumerator Right()
	{
		// The half-second wait lets the click sound and fade run before the level switches.
		yield return new WaitForSeconds (0.5f);
		DoorSound.doortry = false;
		Inventory.buttonInv1 = false;
		Inventory.buttonInv2 = false;
		Inventory.buttonInv3 = false;
		Inventory.buttonInv4 = false;
		Application.LoadLevel("Scane13");
	}
	
	void OnGUI()
	{
		GUI.skin = Woods_gui;
		GUIStyle Buttext = Woods_gui.GetStyle("Button");
		// Font size scales with screen width, e.g. a width of 1280 with ButtonSize 40 gives 32.
		Buttext.fontSize = Screen.width/Inventory.ButtonSize;
		if(Inventory.hideText == false)
		{
			if (Inventory.lang == 1)
			{	
				if(GUI.Button(Inventory.rightbut, "Вернуться"))
				{	
					BlackIn.blackin = true;
					AudioSource RightBut = GetComponent<AudioSource>();
					RightBut.Play();		
					StartCoroutine("Right");
				}	
			}

			if (Inventory.lang == 2)
			{	
				if(GUI.Button(Inventory.rightbut, "Go back") )
				{	
					BlackIn.blackin = true;
					AudioSource RightBut = GetComponent<AudioSource>();
					RightBut.Play();		
					StartCoroutine("Right");
				}
			}
		}

	}
}
