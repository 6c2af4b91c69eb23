/*
 * Each GUI pass draws a box at the bottom of the screen with a caption, picked by Inventory.lang
 * and Button.textscane1.
 */
using UnityEngine;

public class TextStart : MonoBehaviour {
	public GUISkin Woods_gui;

	void OnGUI(){
		GUI.skin = Woods_gui;
		GUIStyle n = Woods_gui.GetStyle("Label");
		// GetStyle returns the skin's shared style, so this size stays in the skin until changed.
		n.fontSize = Screen.width/Inventory.LabelSize;
		// Sizes are fractions of the screen, e.g. at 1920 wide the box starts near 436 px.
		GUI.Box (new Rect (Screen.width/4.40f, Screen.height/1.22f, Screen.width/1.8f, Screen.height/6f), string.Empty);
	if (Inventory.lang == 1) {

			if( Button.textscane1==true)
			{
				GUI.Label(new Rect (Screen.width/4.1f, Screen.height/1.20f,  Screen.width/1.9f, Screen.height/6.5f),
				          "Холод пронизывает вас, нужно скорее найти кров... Хотя бы на ночь.");
				
			}
			
			// This overrides the size set above, but only for Russian.
			n.fontSize = Screen.width/51;
			if( Button.textscane1==false)
			{
				GUI.Label(new Rect (Screen.width/4.1f, Screen.height/1.20f,  Screen.width/1.9f, Screen.height/6.5f),
				          "Вы просыпаетесь посреди деревьев. Ваша голова в крови, но вы не можете обнаружить рану. Разум отвечает тишиной на вопрос «Что произошло?». Начинает смеркаться.");
				
			}
	}
	// Any other lang value draws only the empty box.
	if (Inventory.lang == 2) {
			
			if( Button.textscane1==true)
			{
				GUI.Label(new Rect (Screen.width/4.1f, Screen.height/1.20f, Screen.width/1.9f, Screen.height/6.5f),
				          "It’s terribly cold here, better find a shelter for a night.");
				
			}
			if( Button.textscane1==false)
			{
				GUI.Label(new Rect (Screen.width/4.1f, Screen.height/1.20f, Screen.width/1.9f, Screen.height/6.5f),
				          "You wake up among the trees,There's blood on your head, but you can't find a wound. You're trying to understand what's happened but your mind responds with silence.");
			}
	}

	}

	
	// Update is called once per frame
	void Update () {
	
	}
}
