/*
 * Draws the well scene's caption each frame unless Inventory.hideText is set: a box across the
 * lower screen, with one line of Russian text when Inventory.lang is 1 or English text when it is
 * 2. The line shown depends on flags read from TakeKey, CrestDrop and Inventory. These are tested
 * in a fixed order, so the first one that holds wins. When none holds, or lang is neither 1 nor 2,
 * the box is drawn empty.
 */
using UnityEngine;

public class TextWellIn : MonoBehaviour {
	public static bool showlabel;
	public static bool textnext;
	public static int wellintext;
	public GUISkin Woods_gui;

	void OnGUI () 
	{ 
		if (!Inventory.hideText) {
			GUI.skin = Woods_gui; 
			GUIStyle G_Label = Woods_gui.GetStyle ("Label"); 
			// This is integer division: at 1280 pixels wide and a LabelSize of 40 the font is 32,
			// and a LabelSize of 0 throws.
			G_Label.fontSize = Screen.width/Inventory.LabelSize; 
			GUI.Box(new Rect( Screen.width/4.4f, Screen.height/1.22f, Screen.width/1.8f , Screen.height/6f ), string.Empty); 
			Rect label = new Rect( Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f , Screen.height/6.5f );

			if (Inventory.lang == 1) {
				if (TakeKey.keyTriger) {
					GUI.Label (label, "Вы вытягиваете ключ с помощью веревки и крюка, при этом рука медленно уходит в темную глубь воды... Мурашки по коже.");
				} else if (TakeKey.hookkey) {
					GUI.Label (label, "Крюк бы подошел для того, чтобы зацепить ключ. Жаль что он коротковат...");
				} else if (TakeKey.hangkey) {
					GUI.Label (label, "Веревка достает до руки, но ей никак не подцепить ключ...");
				} else if (Inventory.wellscreamer == 1 && wellintext == 0) {
					GUI.Label (label, "Вы пытаетесь дотянуться до ключа, но он слишком далеко. У вас возникло ощущение, что кто-то может столкнуть вас вниз. Рисковать не стоит.");
				} else if (CrestDrop.CrestDropText) {
					GUI.Label (label, "Вы пытаетесь дотянуться крестом до руки и случайно роняете его в воду. Теперь вас не покидает ощущение, что вы совершили ужасную ошибку.");
				}
			}
			if (Inventory.lang == 2) {
				if (TakeKey.keyTriger) {
					GUI.Label (label, "You pick up the key. The arm slowly drowns. Your skin is crawling.");
				} else if (TakeKey.hookkey) {
					GUI.Label (label, "The hook would do great, but it's too short...");
				} else if (TakeKey.hangkey) {
					GUI.Label (label, "The rope can reach the key, but it can't hook it...");
				} else if (Inventory.wellscreamer == 1 && wellintext == 0) {
					GUI.Label (label, "You're trying to reach the key, but it's too far away. You'd better be careful.");
				} else if (CrestDrop.CrestDropText) {
					GUI.Label (label, "You're trying to reach the key with a crucifix, and accidentally drop it into the water. You feel like you've made a terrible mistake.");
				}
			}
		}
	}
}
