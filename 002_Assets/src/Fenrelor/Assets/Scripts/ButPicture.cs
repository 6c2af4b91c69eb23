/*
 * Draws a back button over the picture view and handles its press. If UnderBed.darkroom is false,
 * the press starts the BlackIn fade and loads Scane13 after half a second. If it is true, the
 * press starts the dark screamer instead. Start stops HouseAmbient and caches the 202_3 audio
 * source that the dark case plays.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ButPicture : MonoBehaviour 
{
	public static int openPicture, screamerPicture, takeFlashLight;
	public static string handsome;
	public GUISkin Woods_gui;
	private GameObject mainDark;
	private AudioSource mainDarkAud;

	void Start () 
	{
		AudioSource audio = GameObject.Find("HouseAmbient").GetComponent<AudioSource>();
		audio.Stop();
		mainDark = GameObject.Find("202_3");
		mainDarkAud = mainDark.GetComponent<AudioSource>();
	}
	
	void Update () 
	{
	
	}

	/// <summary>
	/// The half-second wait comes after BlackIn.blackin is set; the four inventory button flags are
	/// cleared before the scene loads.
	/// </summary>
	private IEnumerator Exit()
	{
		yield return new WaitForSeconds(0.5f);
		Inventory.buttonInv1 = false;
		Inventory.buttonInv2 = false;
		Inventory.buttonInv3 = false;
		Inventory.buttonInv4 = false;
		Application.LoadLevel("Scane13");
	}

	void OnGUI()
	{
		if (!Inventory.hideText)
		{
		GUI.skin = Woods_gui;
		
		GUIStyle newStyle = Woods_gui.GetStyle("Button");
		// The style comes from the shared skin, so this changes it for every button that uses it;
		// a 1920-wide screen with ButtonSize 40 gives size 48.
		newStyle.fontSize = Screen.width / Inventory.ButtonSize;

		// A lang of 1 shows the Russian label and 2 the English one; any other value draws no
		// button.
		if (Inventory.lang == 1)
		{
		if (GUI.Button(Inventory.rightbut, ("Вернуться")))
		{
			if (!UnderBed.darkroom)
			{
				StartCoroutine("Exit");
				BlackIn.blackin = true;
			}

			if (UnderBed.darkroom)
			{
				DarkScreamer.screamerDarkStart = true;
				mainDarkAud.Play();
				DarkScreamer.darkText = 1;
			}
			
		}
		}

		if (Inventory.lang == 2)
		{
		if (GUI.Button(Inventory.rightbut, ("Go back")))
		{
			if (!UnderBed.darkroom)
			{
				StartCoroutine("Exit");
				BlackIn.blackin = true;
			}

			if (UnderBed.darkroom)
			{
				DarkScreamer.screamerDarkStart = true;
				mainDarkAud.Play();
				DarkScreamer.darkText = 1;
			}
		}
		}

		}
	}
}
