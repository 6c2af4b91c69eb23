/*
 * Draws a narration panel near the bottom of the screen on each GUI pass and fills it with one
 * line of text chosen by two static values. Inventory.lang selects the language block (Russian
 * text for 1, English for 2), and ShowJanitor.JanText selects the line within it. The script only
 * reads these values, so which text appears, and when, depends on wherever they are assigned. When
 * Inventory.hideText is true, nothing is drawn: no panel and no text.
 */
using UnityEngine;

public class TextJanitor : MonoBehaviour {
	
	/// <summary>
	/// Skin assigned in the Inspector. It becomes the active GUI skin, and its style named "Label"
	/// is looked up and resized before any text is drawn.
	/// </summary>
	public GUISkin Woods_gui;
	
	/// <summary>
	/// Unity can call OnGUI several times per frame for different events, so the box and label are
	/// drawn again on every call rather than kept between calls.
	/// </summary>
	void OnGUI(){
		
		if (Inventory.hideText == false) {
			
			GUI.skin = Woods_gui;
			// GetStyle returns the skin's own style object, so setting fontSize changes the Label
			// style for all later drawing with this skin, not just this panel.
			GUIStyle style1 = Woods_gui.GetStyle("Label");
			// Integer division scales the text with screen width. For example, a 1920-pixel-wide
			// screen and a LabelSize of 60 give a font size of 32.
			style1.fontSize = Screen.width/Inventory.LabelSize;
			
			// The box is an empty backdrop. At 1920x1080 it starts near (436, 885) and measures
			// about 1067 by 180, ending just above the bottom edge.
			GUI.Box(new Rect(Screen.width/4.4f, Screen.height/ 1.22f, Screen.width/1.8f, Screen.height/6f),string.Empty);
			
			// Each JanText value is tested by a separate if statement, and only one value can
			// match, so at most one label is drawn per pass. A lang other than 1 or 2 shows only
			// the empty backdrop.
			if (Inventory.lang == 1) {
				if (ShowJanitor.JanText == 0) {
					// Every label uses this same rectangle. At 1920x1080 it sits at about (468,
					// 900) and measures 1011 by 166, so it is inset inside the backdrop box.
					GUI.Label (new Rect (Screen.width/4.1f, Screen.height/ 1.2f, Screen.width/1.9f, Screen.height/6.5f), "Вы входите в небольшую комнату. Здесь пахнет сыростью. Вы явно ощущаете чье-то присутствие. Кажется еще немного и холодная рука возьмет вас за плечо.");
				}
				if (ShowJanitor.JanText == 4) {
					GUI.Label (new Rect (Screen.width/4.1f, Screen.height/ 1.2f, Screen.width/1.9f, Screen.height/6.5f), "Вы включаете фонарик, помещение освещено слабым ореолом света. Стена исписана словами. Что за сумасшедший такое натворил.");
				}
				if (ShowJanitor.JanText == 1) {
					GUI.Label (new Rect (Screen.width/4.1f, Screen.height/ 1.2f, Screen.width/1.9f, Screen.height/6.5f), "Вы подбираете старый ремингтон, кажется патронов в нем нет.");
				}
				if (ShowJanitor.JanText == 2) {
					GUI.Label (new Rect (Screen.width/4.1f, Screen.height/ 1.2f, Screen.width/1.9f, Screen.height/6.5f), "Вы нечаянно задеваете шляпу, висящую на крючке.");
				}
				if (ShowJanitor.JanText == 5) {
					GUI.Label (new Rect (Screen.width/4.1f, Screen.height/ 1.2f, Screen.width/1.9f, Screen.height/6.5f), "Постер с голой девушкой на каком-то диком звере. У нее привлекательные формы");
				}
				if (ShowJanitor.JanText == 6) {
					GUI.Label (new Rect (Screen.width/4.1f, Screen.height/ 1.2f, Screen.width/1.9f, Screen.height/6.5f), "Вы еще раз смотрите на постер, картинка у вас в голове проясняется.");
				}
				if (ShowJanitor.JanText == 7) {
					GUI.Label (new Rect (Screen.width/4.1f, Screen.height/ 1.2f, Screen.width/1.9f, Screen.height/6.5f), "Да это же Вавилонская блудница, вы заметили что постер немного вздут.");
				}
				// The tests are not in numeric order, since 14 sits between 7 and 8. The order
				// does not change the result, because each test compares against a different
				// value.
				if (ShowJanitor.JanText == 14) {
					GUI.Label (new Rect (Screen.width/4.1f, Screen.height/ 1.2f, Screen.width/1.9f, Screen.height/6.5f), "Вы прикасаетесь к постеру и ваша рука проваливается в стену открывая виду старый ржавый переключатель.");
				}
				if (ShowJanitor.JanText == 8) {
					GUI.Label (new Rect (Screen.width/4.1f, Screen.height/ 1.2f, Screen.width/1.9f, Screen.height/6.5f), "Вы с силой дергаете рычаг, но ржавчина крепко сцепила механизм.");
				}
				if (ShowJanitor.JanText == 9) {
					GUI.Label (new Rect (Screen.width/4.1f, Screen.height/ 1.2f, Screen.width/1.9f, Screen.height/6.5f), "Сода сыпется сквозь механизм на пол, в таком состоянии она не сработает.");
				}
				if (ShowJanitor.JanText == 10) {
					GUI.Label (new Rect (Screen.width/4.1f, Screen.height/ 1.2f, Screen.width/1.9f, Screen.height/6.5f), "Сода медленно разъедает ржавчину, вам кажется, что теперь рычаг возможно повернуть.");
				}
				if (ShowJanitor.JanText == 11) {
					GUI.Label (new Rect (Screen.width/4.1f, Screen.height/ 1.2f, Screen.width/1.9f, Screen.height/6.5f), "Теперь рычаг поддается, вы слышите грохот в коридоре.");
				}
				if (ShowJanitor.JanText == 12) {
					GUI.Label (new Rect (Screen.width/4.1f, Screen.height/ 1.2f, Screen.width/1.9f, Screen.height/6.5f), "Чем дольше вы находитесь в этой комнате, тем больше вам начинает казаться, что вы сходите с ума");
				}
			}
			
			// The English block repeats the Russian one code for code, so a new JanText value
			// needs a branch in both blocks to show in either language.
			if (Inventory.lang == 2) {
				if (ShowJanitor.JanText == 0) {
					GUI.Label (new Rect (Screen.width/4.1f, Screen.height/ 1.2f, Screen.width/1.9f, Screen.height/6.5f), "A tiny room. Looks like it's not illuminated. You feel someone's presence. Like someone is going to touch your shoulder..");
				}
				if (ShowJanitor.JanText == 4) {
					GUI.Label (new Rect (Screen.width/4.1f, Screen.height/ 1.2f, Screen.width/1.9f, Screen.height/6.5f), "You turn on the flashlight. Room is filled with a weak light. horrific things written on a wall. What a madman lived here?");
				}
				if (ShowJanitor.JanText == 1) {
					GUI.Label (new Rect (Screen.width/4.1f, Screen.height/ 1.2f, Screen.width/1.9f, Screen.height/6.5f), "You pick up an old Remington with an empty barrel.");
				}
				if (ShowJanitor.JanText == 2) {
					GUI.Label (new Rect (Screen.width/4.1f, Screen.height/ 1.2f, Screen.width/1.9f, Screen.height/6.5f), "You accidently touched a hat on a hook. A sheet fell down from it..");
				}
				if (ShowJanitor.JanText == 5) {
					GUI.Label (new Rect (Screen.width/4.1f, Screen.height/ 1.2f, Screen.width/1.9f, Screen.height/6.5f), "A picture of a naked woman on some kind of a beast. She is attractive.");
				}
				if (ShowJanitor.JanText == 6) {
					GUI.Label (new Rect (Screen.width/4.1f, Screen.height/ 1.2f, Screen.width/1.9f, Screen.height/6.5f), "You observe the poster. Wait a minute...");
				}
				if (ShowJanitor.JanText == 7) {
					GUI.Label (new Rect (Screen.width/4.1f, Screen.height/ 1.2f, Screen.width/1.9f, Screen.height/6.5f), "Oh! This is The Whore of Babylon. It's seems like the poster is shaking...");
				}
				if (ShowJanitor.JanText == 14) {
					GUI.Label (new Rect (Screen.width/4.1f, Screen.height/ 1.2f, Screen.width/1.9f, Screen.height/6.5f), "You touch the poster and your arm rips through it. It's a hidden lever.");
				}
				if (ShowJanitor.JanText == 8) {
					GUI.Label (new Rect (Screen.width/4.1f, Screen.height/ 1.2f, Screen.width/1.9f, Screen.height/6.5f), "You pull the lever, but it's stuck. Rust. You gotta remove the rust.");
				}
				if (ShowJanitor.JanText == 9) {
					GUI.Label (new Rect (Screen.width/4.1f, Screen.height/ 1.2f, Screen.width/1.9f, Screen.height/6.5f), "Soda went through. It's no use in such condition..");
				}
				if (ShowJanitor.JanText == 10) {
					GUI.Label (new Rect (Screen.width/4.1f, Screen.height/ 1.2f, Screen.width/1.9f, Screen.height/6.5f), "Soda cleans of the rust. Lever is now seem to work.");
				}
				if (ShowJanitor.JanText == 11) {
					GUI.Label (new Rect (Screen.width/4.1f, Screen.height/ 1.2f, Screen.width/1.9f, Screen.height/6.5f), "You pull a lever and hear a noise in the corridor. Something fallen.");
				}
				// This is the last code handled. Values with no branch here, such as 3, 13,
				// anything above 14 or any negative number, leave only the empty backdrop on
				// screen.
				if (ShowJanitor.JanText == 12) {
					GUI.Label (new Rect (Screen.width/4.1f, Screen.height/ 1.2f, Screen.width/1.9f, Screen.height/6.5f), "You feel that being in this room will drive you crazy.");
				}
			}
		}
	}
}
