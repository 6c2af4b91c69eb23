using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ButLeftHouse : MonoBehaviour {
	public GUISkin Woods_gui;
	public static bool textlistclear;
	public static bool scane10;
	public static int firstLook;
	public GameObject soundFirst;

	void Start () {
		// Start runs on every scene load, so scane10 is set true each time. The first-visit sound
		// plays only while firstLook == 1.
		soundFirst = GameObject.Find("FirstLook");//обработка звука при первом входе в комнату
		ButLeftHouse.scane10 = true;
		if (firstLook == 1) {
			AudioSource audio = soundFirst.GetComponent<AudioSource>();
			audio.Play();//проигрывание звука при первом визите комнаты
		}
	}
	
	
	public static bool texthookclear = false;//отображает текст при уборе тела с двери
	
	/// <summary>
	/// The 0.5 s delay lets the fade and the button sound start before Scane8 loads. With both
	/// items cleaned the hook text wins and the list text is cleared; with only the list cleaned
	/// the list text shows.
	/// </summary>
	IEnumerator Right(){//функция фейда сцен и возврата в начальную комнату
		yield return new WaitForSeconds(0.5f);
		if (HookHit.hookdel == true && ListHit.dellist == true) {//если убрана кровь с 2х предметов, то текст в комнате меняется
			texthookclear = true;
			textlistclear = false;
		}
		if (HookHit.hookdel == false && ListHit.dellist == true) {
			textlistclear = true;
		}
		HookHit.texthook = false;//отключение текстов центральной комнаты при заходе в левую
		ListHit.textlist = false;
		print (texthookclear);
		print (textlistclear);

		print (HookHit.texthook);
		print (ListHit.textlist);
		Application.LoadLevel("Scane8");
	}

	
	void OnGUI() {
		GUI.skin = Woods_gui;
        GUIStyle buttons = Woods_gui.GetStyle("Button");
		// Font size scales with screen width, e.g. 1920 / 40 = 48; ButtonSize must be non-zero.
		buttons.fontSize = Screen.width/Inventory.ButtonSize;
		
		// Only lang 1 and 2 draw a return button here.
		if (Inventory.lang == 1 ) {
			if (GUI.Button (Inventory.rightbut, "Вернуться")) {//кнкопка возврата в комнату
				BlackIn.blackin = true;
				AudioSource audio = GetComponent<AudioSource>();
				audio.Play();
				StartCoroutine("Right");
			}
		}
		if (Inventory.lang == 2 ) {
			if (GUI.Button (Inventory.rightbut, "Go back")) {//кнкопка возврата в комнату
				BlackIn.blackin = true;
				AudioSource audio = GetComponent<AudioSource>();
				audio.Play();
				StartCoroutine("Right");
			}
		}
	}
}
