/*
 * Draws the forest scene's narration panel, an empty box near the bottom of the screen with label
 * text over it. The text comes from Inventory.lang and the static flags Inventory.putingDoll,
 * crestHit.crestInventory, CrestHitColider.scane2text and crestHit.soundCry2. Nothing is drawn
 * while Inventory.hideText is set.
 */
using UnityEngine;

public class TextForest : MonoBehaviour {

	public GUISkin Woods_gui;
	
	
	void OnGUI()
	{
		if (!Inventory.hideText) {
			GUI.skin = Woods_gui;
			GUIStyle Mystyle = Woods_gui.GetStyle ("Label");
			// GetStyle returns the skin's own style object, so this font size stays on the skin
			// for later labels too.
			Mystyle.fontSize = Screen.width / Inventory.LabelSize;
			// Sizes are screen fractions. At 1920x1080 the box is about 436,885 and 1067x180, and
			// each label is about 468,900 and 1011x166, inset over it.
			GUI.Box (new Rect (Screen.width / 4.4f, Screen.height / 1.22f, Screen.width / 1.8f, Screen.height / 6f), string.Empty);
		
			//											Русский
			if (Inventory.lang == 1) {
				// These three conditions can hold together, and then their labels draw over each
				// other in the same rectangle.
				if (Inventory.putingDoll == true)
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.200f, Screen.width / 1.9f, Screen.height / 6.5f), "Кажется, девушка исчезла, но вы по-прежнему ощущаете ее присутствие."); 

				if (crestHit.crestInventory == false && CrestHitColider.scane2text == false)
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.200f, Screen.width / 1.9f, Screen.height / 6.5f), "На пригорке вы видите дом, или лучше сказать - сарай. Он совсем не похож на жилое строение, но из него доносится детский плач.");
			
				if (crestHit.soundCry2 == true && Inventory.putingDoll == false)
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.200f, Screen.width / 1.9f, Screen.height / 6.5f), "Плач ребенка больше не доносится из сарая. Но вы по-прежнему ощущаете холодный взгляд из окна.");
			}
		
			//											Английский 
			if (Inventory.lang == 2) {
				if (Inventory.putingDoll == true)
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.200f, Screen.width / 1.9f, Screen.height / 6.5f), "It seems that woman disappeared, but you still can sense her presence."); 

				if (crestHit.crestInventory == false && CrestHitColider.scane2text == false)
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.200f, Screen.width / 1.9f, Screen.height / 6.5f), "You see a tiny wooden shed on a hill, It doesn’t looks like a place for living, but you can clearly hear a crying baby ");
			
				if (crestHit.soundCry2 == true && Inventory.putingDoll == false)
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.200f, Screen.width / 1.9f, Screen.height / 6.5f), "Crying stopped, but you feel like someone staring at your back.");
			}
		}
	}
}
