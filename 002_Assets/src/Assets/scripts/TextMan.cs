/*
 * Draws the scene's text box and picks one message from the static flags. The whole box is hidden
 * once scane7death is set.
 */
using UnityEngine;

public class TextMan : MonoBehaviour {
	public GUISkin Woods_gui;


	void OnGUI(){
		GUI.skin = Woods_gui;
		GUIStyle myStyle = Woods_gui.GetStyle ("Label");
		myStyle.fontSize = Screen.width / Inventory.LabelSize;
		// At 1920x1080 the box covers about x 436, y 885, 1067 by 180 pixels. The label inside
		// starts at about x 468, y 900 and is 1011 by 166 pixels.
		if (ManScreamer.scane7death == false) {
			GUI.Box (new Rect (Screen.width / 4.4f, Screen.height / 1.22f, Screen.width / 1.8f, Screen.height / 6f), string.Empty);
			if (Inventory.lang == 1) {
				// The "can't run" text, set by ButMan when leaving is tried during the man's
				// change, replaces all other messages. The English branch reaches the same result
				// with an else.
				if (ButMan.ManScremerText == false) {
					// Set by DollHit on pickup and cleared by ButMan when returning to Scane1.
					if (vklAnim.takeDollText == true) {
						GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "Вы подбираете детскую куклу, она изуродована. Что за люди вырастут из детей, что сотворили с куклой такое.");
					}
					if (vklAnim.takeDollText == false && ShowCrus.mangone == false) {
						GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "На другом конце длинной тропы вы замечаете силуэт мужчины. Он покачивается, слышен неразборчивый шепот. Может быть это оптическая иллюзия, но отсюда, возникает такое ощущение, что у мужчины нет рук.");
					}
					// Shown after the crest sequence until the player leaves via ButMan. ButMan's
					// coroutines then set ManGoneText, so later visits show the short "man gone"
					// line instead.
					if (ShowCrus.mangone == true && ButMan.ManGoneText==false) {
						GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "Вы достали крест и в этот момент человека в черном забила дрожь, он унесся вдаль, вам показалось что он буквально превратился в облако едкого дыма. Страх окутывает вас, но выхода нет, придется идти дальше.");
					}
					if (ButMan.ManGoneText == true) {
						GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "Мужчины больше нет, проход открыт.");	
					}

				}
			
				if (ButMan.ManScremerText == true) {				
						GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "Вы пытаетесь бежать, но ноги словно стальные шесты, вросли в землю.");
				}

			}
			if (Inventory.lang == 2) {
				if (ButMan.ManScremerText == false) {
					if (vklAnim.takeDollText == true) {
						GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "You pick up a mutilated doll. What a man will grow up from a kid that do such things to toys?.");
					}
					if (vklAnim.takeDollText == false && ShowCrus.mangone == false) {
						GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "On the other side of the pass you see a dark man. He is shaking. Maybe it's just an optical illusion, but it looks like he has no hands.");
					}
					if (ShowCrus.mangone == true && ButMan.ManGoneText==false) {
						GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "You take out the crucifix and this moment a dark man starts to tremble. He literally turned into a cloud of black smoke and flew away. You're frightened. Now the path is free.");
					}
					
					if (ButMan.ManGoneText == true) {
						GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "Man’s  gone. Pass is free now.");	
					}
				} else {
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "You’re trying to run, but some invisible force holding you.");
				}
				
			}
		}
	}
}
