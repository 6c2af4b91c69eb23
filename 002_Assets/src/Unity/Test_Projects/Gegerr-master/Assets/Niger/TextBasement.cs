/*
 * Draws the basement scene's caption box on each GUI pass and picks one narration line from static
 * flags held on other classes. The language comes from Inventory, then the line is chosen by
 * ManBasmentSreamer.textman, ButBasement.exitText, WhiteIn.killtext and PosterColid.posterText.
 * When the door message shows, a coroutine clears ButBasement.exitText after two seconds, so the
 * caption falls back to the other branches. Nothing is drawn while Inventory.hideText is true.
 */
using UnityEngine;
using System.Collections;

public class TextBasement : MonoBehaviour {

	public GUISkin Woods_gui;

	void OnGUI () {
		if(!Inventory.hideText) {

			GUI.skin = Woods_gui;
			GUIStyle lableStyle;
			lableStyle = Woods_gui.GetStyle ("Label");
			// GetStyle returns the skin's own style object, so this size stays on the skin's Label
			// style for later labels too. It uses integer division: a width of 1920 with a
			// LabelSize of 40 gives 48.
			lableStyle.fontSize = (Screen.width/Inventory.LabelSize);

			// The box is sized by fractions of the screen: at 1920x1080 it sits at about (436,
			// 885) and is about 1067 by 180. The labels use slightly different divisors so the
			// text lands inside it, at about (468, 900).
			GUI.Box( new Rect((Screen.width / 4.4f), (Screen.height / 1.22f), (Screen.width / 1.8f), (Screen.height / 6f)),string.Empty);

			// Only the values 1 and 2 have text; any other value leaves the box empty.
			if (Inventory.lang == 1) {
				if (ManBasmentSreamer.textman == false) {
					GUI.Label (new Rect ((Screen.width / 4.1f), (Screen.height / 1.20f), (Screen.width / 1.9f), (Screen.height / 6.5f)), "Старые двери привели вас в подвал дома и закрылись за вами мертвым грузом. Здесь пахнет сыростью, очень темно не возможно ничего разглядеть.");
				}
				// The door message takes priority over the others, because both other branches
				// need exitText to be false.
				if (ManBasmentSreamer.textman == true) {
					if (ButBasement.exitText == false) {
						if (WhiteIn.killtext == false) {
							GUI.Label (new Rect ((Screen.width / 4.1f), (Screen.height / 1.20f), (Screen.width / 1.9f), (Screen.height / 6.5f)), "В проходе вы видите размытые очертания, силуэт медленно двигается в вашу сторону. Похоже , это тот самый мужчина из леса, вас охватывает ужас при звуке его шагов.");

						}
					}

					if (ButBasement.exitText == true) {
						GUI.Label (new Rect ((Screen.width / 4.1f), (Screen.height / 1.20f), (Screen.width / 1.9f), (Screen.height / 6.5f)), "Вы пытаетесь открыть двери подвала, но такое ощущение что кто-то завалил их чем-то тяжелым снаружи. Ваш сердечный ритм участился.");
						// The coroutine is looked up by name, so the method below must keep this
						// name. This call runs on each GUI pass while the flag is true, so several
						// timers can be waiting; the first one to end clears the flag.
						StartCoroutine ("exitText");
					}
					if (ButBasement.exitText == false) {
						if (WhiteIn.killtext == true) {
							// Within this branch, posterText values of 0, 1 and above 1 pick the
							// three messages; a negative value shows none.
							if (PosterColid.posterText == 1) {
								GUI.Label (new Rect ((Screen.width / 4.1f), (Screen.height / 1.20f), (Screen.width / 1.9f), (Screen.height / 6.5f)), "Фотография семьи владельца этого дома, по всей видимости - гостиницы. Все лица, кроме лица мальчика, запятнаны. Лицо мальца кажется вам знакомым.");

							}
							if (PosterColid.posterText > 1) {
								GUI.Label (new Rect ((Screen.width / 4.1f), (Screen.height / 1.20f), (Screen.width / 1.9f), (Screen.height / 6.5f)), "Теперь в проходе никого нет, только темнота. Видимо у вас нет другого выбора.");

							}
							if (PosterColid.posterText == 0) {
								GUI.Label (new Rect ((Screen.width / 4.1f), (Screen.height / 1.20f), (Screen.width / 1.9f), (Screen.height / 6.5f)), "Вы вытаскиваете старый крест и пытаетесь ударить им мужчину. Успех! Крест входит в силуэт как в кусок масла, при этом мужчина издает душераздирающий крик и растворяется на ваших глазах.");

							}
						}
					}


				}
			}

			if (Inventory.lang == 2) {
				if (ManBasmentSreamer.textman == false) {
					GUI.Label (new Rect ((Screen.width / 4.1f), (Screen.height / 1.20f), (Screen.width / 1.9f), (Screen.height / 6.5f)), "Old doors led to the basement, and and shortly closed after you stepped in it. It's too dark too here");
				}
				// Uses the same branch layout as the language 1 block above, with English text.
				if (ManBasmentSreamer.textman == true) {
					if (ButBasement.exitText == false) {
						if (WhiteIn.killtext == false) {
							GUI.Label (new Rect ((Screen.width / 4.1f), (Screen.height / 1.20f), (Screen.width / 1.9f), (Screen.height / 6.5f)), "You see a silhouette that appeared at the end of the pathway. You think you've seen it before. It's a dark man! He is coming at you.");
						}
					}
					if (ButBasement.exitText == true) {
						GUI.Label (new Rect ((Screen.width / 4.1f), (Screen.height / 1.20f), (Screen.width / 1.9f), (Screen.height / 6.5f)), "You’re trying to open up the doors behind you, but it’s useless. like if someone held them outside.");
						StartCoroutine ("exitText");
					}
					if (ButBasement.exitText == false) {
						if (WhiteIn.killtext == true) {
							if (PosterColid.posterText == 1) {
								GUI.Label (new Rect ((Screen.width / 4.1f), (Screen.height / 1.20f), (Screen.width / 1.9f), (Screen.height / 6.5f)), "This is a family photo. Looks like this house is some kind of hotel. Faces seem to be spoiled, but you can clearly see a boys face. It looks familiar.");
							}
							if (PosterColid.posterText > 1) {
								GUI.Label (new Rect ((Screen.width / 4.1f), (Screen.height / 1.20f), (Screen.width / 1.9f), (Screen.height / 6.5f)), "There’s no obstacles now, the path is open");
							}
							if (PosterColid.posterText == 0) {
								GUI.Label (new Rect ((Screen.width / 4.1f), (Screen.height / 1.20f), (Screen.width / 1.9f), (Screen.height / 6.5f)), "You take out an old crucifix and hit a man with it. Success! He scream in agony and slowly disappears. What is this thing?!");
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Waits two seconds of scaled game time, then clears the flag shared with ButBasement.
	/// </summary>
	IEnumerator exitText () {
		yield return new WaitForSeconds (2f);
		ButBasement.exitText = false;
	}
}
