/*
 * Draws the narration panel for the woman's room: an empty box, then one line of text in the
 * language Inventory.lang selects. The static womenText picks which of six lines, 0 to 5, is
 * shown. When LookHore.textbullet is true, its own line replaces all of them. Both values are read
 * on every OnGUI call, so other code that sets them changes the text at the next repaint.
 */
using UnityEngine;

public class TextMsWoods : MonoBehaviour {
	/// <summary>
	/// Static, so every instance shares one value, and it keeps that value across scene loads until
	/// something sets it again. When textbullet is false, a value outside 0 to 5 leaves the box
	/// empty.
	/// </summary>
	public  static int womenText;
	public GUISkin Woods_gui;

	/// <summary>
	/// Draws nothing while Inventory.hideText is set, and only the empty box when Inventory.lang is
	/// neither 1 nor 2.
	/// </summary>
	void OnGUI(){
		if (!Inventory.hideText) {
			GUI.skin = Woods_gui;
			GUIStyle Mystyle = Woods_gui.GetStyle ("Label");
			// Changes the Label style held by the skin, so this size also applies to other labels
			// drawn with it.
			Mystyle.fontSize = Screen.width / Inventory.LabelSize;
			// The box and label rectangles match the forest text panel and scale with Screen.width
			// and Screen.height.
			GUI.Box (new Rect (Screen.width / 4.4f, Screen.height / 1.22f, Screen.width / 1.8f, Screen.height / 6f), string.Empty);
		
			//								Русский 
			if (Inventory.lang == 1) {
				// Every womenText check also requires textbullet to be false, so at most one label
				// draws per frame.
				if (LookHore.textbullet == false && womenText == 0)
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "В комнате пахнет парфюмом, на кровати сидит женщина, вам кажется, что она плачет.");
				if (LookHore.textbullet == false && womenText == 1)
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "Вы теряете равновесие и падаете на пол ожидая худшего.");
				if (LookHore.textbullet == false && womenText == 2)
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "Вы открываете глаза и понимаете что ничего страшного не случилось. Девушка исчезла!");
				if (LookHore.textbullet == false && womenText == 3)
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "Комната пуста, тишина начинает сводить вас с ума.");
				// This sits between the womenText 3 and 4 checks, but the other checks exclude
				// textbullet, so its position does not change what is shown.
				if (LookHore.textbullet == true)
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "Вы вставляете пулю в револьвер и прокручиваете барабан, хоть какое -то чувство безопасности.");
				if (LookHore.textbullet == false && womenText == 4)
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "Преодолевая страх вы все же давите на курок револьвера, но сразу же понимаете что он не заряжен. Кажется девушка на это никак не отреагировала");
				if (LookHore.textbullet == false && womenText == 5)
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "Собравшись с мыслями вы производите выстрел. Пуля попадает точно в цель, и словно растворяется в теле девушки. Она даже не пошевелилась - вы непереставая повторяете про себя.");
			}

			//										Английский 
			if (Inventory.lang == 2) {
				// The English block mirrors the Russian one case for case, so a new womenText
				// value needs a label in both blocks.
				if (LookHore.textbullet == false && womenText == 0)
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "Room smells of perfume. You see a woman sitting on a bed, she doesn't react at you. She is crying.");
				if (LookHore.textbullet == false && womenText == 1)
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "You're losing your consciousness. You fell down on a floor waiting for the worst to happen.");
				if (LookHore.textbullet == false && womenText == 2)
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "You open your eyes and realise that nothing happened. Woman's gone!");
				if (LookHore.textbullet == false && womenText == 3)
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "Room is empty. Where did that woman go.");
				if (LookHore.textbullet == true)
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "You load the gun and spin the barrel, you feel more safe now.");
				if (LookHore.textbullet == false && womenText == 4)
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "Overcoming fear, you point the gun at the woman. You realise that your gun is empty. Woman ignores it.");
				if (LookHore.textbullet == false && womenText == 5)
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "After some thoughts you made a precise shot. But bullet disappears in woman's body without making any wounds. He hasn't move even a bit. You feel the terror.");
			}
		}
	}
}
