/*
 * Shows a back button labelled for Inventory.lang; pressing it fades to black, plays this object's
 * sound and, after 0.5 s, loads scene Scane13, first recording a playing tape as paused.
 */
using UnityEngine;
using System.Collections;

public class ButBobina : MonoBehaviour 
{
	public static int bobina1, bobina2, bobina3, picture, scalpel, showDoll;
	public GUISkin Woods_gui;
	
	void Start () 
	{
		// Silences the ambient track on entering this view.
		AudioSource bobinaMusic = GameObject.Find("HouseAmbient").GetComponent< AudioSource >();
		bobinaMusic.Stop();
	}
	
	void Update () 
	{ 

	}
	
	void OnGUI()
	{
		if ( !Inventory.hideText )
		{
			GUI.skin = Woods_gui;
			GUIStyle myStyle = Woods_gui.GetStyle("Button");
			// Font size scales with screen width: 1280 px with ButtonSize 40 gives 32.
			myStyle.fontSize = Screen.width / Inventory.ButtonSize;
		
			if ( Inventory.lang == 1 && GUI.Button(Inventory.rightbut, "Вернуться"))
			{

				// The doll is hidden only once two or more tapes have been counted.
				if ( Inventory.bobinaKol > 1 )
				{
					ShowDoll.hidedoll = true;
				}

				BlackIn.blackin = true;
				AudioSource audio = GetComponent<AudioSource>();
				audio.Play();
				StartCoroutine("Right");
			}
			
			if ( Inventory.lang == 2 && GUI.Button(Inventory.rightbut, "Go back"))
			{
				if ( Inventory.bobinaKol > 1 )
				{
					ShowDoll.hidedoll = true;
				}
				BlackIn.blackin = true;
				AudioSource audio = GetComponent<AudioSource>();
				audio.Play();
				StartCoroutine("Right");
			}
		}
	}
	
	IEnumerator Right()
	{
		yield return new WaitForSeconds(0.5f);
		if ( cartinaPush.cartdown )
		{
			cartinaPush.cartinText = 10;
		}

		// PlayBobina.Start restores either state as a paused player when its scene loads.
		if ( PlayBobina.playerPlay )
		{
			PlayBobina.playerPause = true;
			PlayBobina.playerPlay = false;
		}

		Application.LoadLevel("Scane13");
	}
}
