/*
 * Shows the description of the boarded house. Once the door has been clicked (DoorSound.doortry),
 * the text changes to a message that it won't open.
 */
using UnityEngine;

public class TextOutHouse : MonoBehaviour {
      public GUISkin Woods_gui;
  	
        void OnGUI(){
             GUI.skin =Woods_gui;
             GUIStyle myStyle = Woods_gui.GetStyle("Label");
             myStyle.fontSize =Screen.width / Inventory.LabelSize;
             GUI.Box (new Rect ( Screen.width/ 4.4f, Screen.height/1.22f, Screen.width/ 1.8f, Screen.height /6f), string.Empty);
		if (Inventory.lang == 1) {
			if (DoorSound.doortry==true) {
				GUI.Label(new Rect (Screen.width/4.1f, Screen.height/1.2f ,Screen.width/1.9f, Screen.height/6.5f),
				          "Вы пытаетесь открыть дверь, но она надежно заколочена досками в несколько слоев. К чему такие предосторожности...");
			}
			
			// Labels use the font size in effect when they are drawn. So only the longer Russian
			// description uses width/59, for example 32 on a 1920-wide screen. The door message
			// above it keeps the normal size.
			myStyle.fontSize =Screen.width / 59;
			if (DoorSound.doortry==false) {
				GUI.Label(new Rect (Screen.width/4.1f, Screen.height/1.2f ,Screen.width/1.9f, Screen.height/6.5f),
				          "Тропа заканчивается мрачным особняком, окна и двери которого плотно заколочены. Складывается ощущение, что дом изолирован от этого мира. Вам показалось что в одном из окон вы заметили движение… С правой стороны дома вы различаете слабое свечение.");
			}

		}

		// Restores the normal size before the English labels are drawn.
		myStyle.fontSize =Screen.width / Inventory.LabelSize;
		if (Inventory.lang == 2) {
			if (DoorSound.doortry==false) {
			GUI.Label(new Rect (Screen.width/4.1f, Screen.height/1.2f ,Screen.width/1.9f, Screen.height/6.5f),
			          "The pass leads to an old mansion, with doors shut and windows boarded up. You thought that you have noticed a movement in one of the windows. It seems like if someone wanted to isolate this house from the world... .");
			}
			if (DoorSound.doortry==true) {
				GUI.Label(new Rect (Screen.width/4.1f, Screen.height/1.2f ,Screen.width/1.9f, Screen.height/6.5f),
				          "You're trying to open the door, but it's tightly boarded up. There's no way you could enter here");
			}
		}
			
			

		
	}
}
