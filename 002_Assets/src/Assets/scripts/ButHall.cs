/*
 * Runs a hall screen where the camera pans between a left and a right view and can leave for the
 * upstairs scene. Static flags keep the hall's state across scene loads. Start uses them to
 * restore the view and to start the ambient sound once. OnGUI shows buttons in the language set by
 * Inventory.lang, which start the Right, Left or Up coroutines. Those coroutines move the camera
 * and then set the flags that decide which buttons appear next.
 */
using UnityEngine;
using System.Collections;

public class ButHall : MonoBehaviour {
	public static int bibleFound, health, revolverArmed, showMap;
	
	public GUISkin Woods_gui;

	public static bool right = true;
	public static bool left;
	public static bool rightText;
	public static bool manHallGone;
	public static int hallText;
	public static bool ambiencOn;
	public static bool rightscreen;
	
	void Start()
	{
		// ambiencOn is static, so HouseAmbient is started only on the first Start.
		if(ambiencOn == false)
		{
			AudioSource audio = GameObject.Find("HouseAmbient").GetComponent<AudioSource>();
			audio.Play();	
			ambiencOn = true;
		}
		if(rightscreen == true)
		{
			Transform camera = GetComponent<Transform>();
			camera.transform.position = new Vector3(6.63f, 0.0f, -10.0f);	
		}
		
		// right is kept the opposite of left, so only one of the look buttons is shown.
		if(left == false)
		{
			right = true;
		}
		else
		{
			right = false;
		}
	}

	//--------------------------Camera Move-----------------
	IEnumerator Right()
	{
		Transform camera = GetComponent<Transform>();
		// Steps of 0.1 from -6.6 take about 131 frames; each wait lasts at least one frame.
		for(float i = -6.6f; i < 6.5f; i += 0.1f)
		{
			camera.transform.position = new Vector3(i, 0.0f, -10.0f);	
		 yield return new WaitForSeconds (0.0005f); 
		}
		// Only after the pan finishes does left become true, so no button shows while the camera
		// moves.
		left = true;
		rightscreen = true;
		hallText = hallText + 1;
		rightText = true;
	}
	
	IEnumerator Left()
    {
		Transform camera = GetComponent<Transform>();
		for(float i = 6.4999f; i > -6.67f; i -= 0.1f)
		{
			camera.transform.position = new Vector3(i, 0.0f, -10.0f);	
		 yield return new WaitForSeconds (0.0005f); 
		}
		rightscreen = false;
		right = true;
		rightText = false;
	}
	
	IEnumerator Up()
	{
		yield return new WaitForSeconds(0.5f);
		// Setting rightscreen makes Start place the camera on the right view when this scene loads
		// again.
		rightscreen = true;
		Application.LoadLevel("Scane13");
	}
	//--------------------------end Camera Move--------------
	
	//-----------GUI--------------
	
	void OnGUI () {
		
		if(Inventory.hideText == false)
		{
			GUI.skin = Woods_gui;
			GUIStyle myStyleButton = Woods_gui.GetStyle ("Button");
			myStyleButton.fontSize = Screen.width / Inventory.ButtonSize;
			
			if(Inventory.lang==1)
			{ 
				if(right){
					if(GUI.Button (Inventory.rightbut, "Посмотреть в право"))
					{
						StartCoroutine("Right");
						manHallGone = true;
						// Clearing right at once hides this button during the pan.
						right = false;
					}
				}
				
				if(left){
					if(GUI.Button (Inventory.leftbut, "Посмотреть в лево"))
					{
						StartCoroutine("Left");
						left = false;
					}
					if(GUI.Button (Inventory.rightbut, "Второй этаж"))
					{
						StartCoroutine("Up");
						BlackIn.blackin = true;
						AudioSource audio = GetComponent<AudioSource>();
						audio.Play();	
					}
				}
			}
			
			if(Inventory.lang==2)
			{ 
				if(right){
					if(GUI.Button (Inventory.rightbut, "Look right"))
					{
						StartCoroutine("Right");
						manHallGone = true;
						right = false;
					}
				}
			
				if(left){
					if(GUI.Button (Inventory.leftbut, "Look left"))
					{
						StartCoroutine("Left");
						left = false;
					}
					if(GUI.Button (Inventory.rightbut, "Go Upstairs"))
					{
						StartCoroutine("Up");
						BlackIn.blackin = true;
						AudioSource audio = GetComponent<AudioSource>();
						audio.Play();	
					}
				}
			}
		}
	}
}
