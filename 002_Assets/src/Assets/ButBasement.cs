using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ButBasement : MonoBehaviour {//кнопки перемешения игрока
	public GUISkin Woods_gui;
	public static bool exitText;
	
	void Start () {
		Inventory.hideText = false;//подключение  текста, который может быть выключен другой функцией

	}

	void Update () {

	}

	IEnumerator Exit(){//для выхода из подвала
		yield return new WaitForSeconds(0.0005f);
		exitText = true;//триггерная переменная для обработки текста,который после выхода из подвала меняет свой состав
	}

	IEnumerator Front(){//передвижение вперед
		yield return new WaitForSeconds(0.05f);
		Application.LoadLevel ("Scane12");
	}

	void OnGUI() {
		if (Inventory.hideText == false) {
			GUI.skin = Woods_gui;
			// GetStyle returns the skin's shared style, so this font size applies to every button
			// drawn with it.
			GUIStyle buttons = Woods_gui.GetStyle ("Button");
			buttons.fontSize = Screen.width/Inventory.ButtonSize;
			if (Inventory.lang == 1 ) {
				// Hidden only while posterText is 1, that is while the poster is open.
				if (PosterColid.posterText > 1 || PosterColid.posterText == 0) {//пока не обработаны записи на стене или не увиден мертвый манекен, то кнопка не работает
					if (GUI.Button (Inventory.leftbut, "Выйти из подвала")) {
						StartCoroutine ("Exit");
						// Needs an object named "man" with an AudioSource in the scene, or this
						// throws.
						AudioSource audio = GameObject.Find("man").GetComponent<AudioSource>();
						audio.Play();
					}
				}
				// Shown only after the poster has been opened and then closed.
				if(PosterColid.posterText > 1){
					if (GUI.Button (Inventory.rightbut, "Пройти дальше")) {//для перехода на другую сцену
						StartCoroutine ("Front");
					}
				}
			}
			if (Inventory.lang == 2 ) {
				if (PosterColid.posterText > 1 || PosterColid.posterText == 0) {//пока не обработаны записи на стене или не увиден мертвый манекен, то кнопка не работает
					if (GUI.Button (Inventory.leftbut, "Leave the basement")) {
						StartCoroutine ("Exit");
						AudioSource audio = GameObject.Find("man").GetComponent<AudioSource>();
						audio.Play();
					}
				}
				if(PosterColid.posterText > 1){
					if (GUI.Button (Inventory.rightbut, "Go Forth")) {//для перехода на другую сцену
						StartCoroutine ("Front");
					}
				}
			}
		}
	}
}
