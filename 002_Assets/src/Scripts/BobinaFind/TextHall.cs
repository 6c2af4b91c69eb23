/*
 * Draws the hall's caption panel: a box across the lower part of the screen and one label chosen
 * from ButHall.rightText and ButHall.hallText, in the language set by Inventory.lang. Those values
 * come from other scripts; for example, ButHallway sets hallText to 2 when the player goes
 * downstairs. Start overwrites both public fields with the diary object under Main Camera and its
 * BoxCollider.
 */
using UnityEngine;

public class TextHall : MonoBehaviour {
	public BoxCollider ListColid;
	public GameObject listObj;
	public GUISkin Woods_gui;
	
	void OnGUI (){
		if(!Inventory.hideText){
			GUI.skin = Woods_gui;
			GUIStyle style = Woods_gui.GetStyle("Label");
			// Label size scales with screen width and is reset on every call, so the smaller size
			// set further down lasts only for the rest of that call.
			style.fontSize = Screen.width/Inventory.LabelSize;
			GUI.Box (new Rect ((Screen.width/4.4f),(Screen.height/1.22f),(Screen.width/1.8f),(Screen.height/6f)), string.Empty);
			if(Inventory.lang == 1)
			{
				// Case table. With rightText false, 0 gives the first-arrival text, 90 gives the
				// bullet text and any other value gives the barricaded-door text. With rightText
				// true, 1 gives the figure text, values above 1 give the stairs text, and 0 or
				// below show no label. For example, hallText 2 with rightText false shows the
				// barricaded-door line.
				if(!ButHall.rightText && ButHall.hallText == 0)
					GUI.Label (new Rect ((Screen.width/4.1f),(Screen.height/1.2f),(Screen.width/1.9f),(Screen.height/6.5f)),"Темнота выплевывает вас в просторный холл, как вы и думали, дверь заколочена и изнутри. Кто-то оставил шляпу на шляпной вешалке.");
				if(!ButHall.rightText && ButHall.hallText != 0 && ButHall.hallText != 90)
					GUI.Label (new Rect ((Screen.width/4.1f),(Screen.height/1.2f),(Screen.width/1.9f),(Screen.height/6.5f)),"Вы видите заколоченную изнутри дверь, и сразу же задаетесь вопросом - что же тут могло произойти?");
				if(ButHall.rightText && ButHall.hallText>1)
					GUI.Label (new Rect ((Screen.width/4.1f),(Screen.height/1.2f),(Screen.width/1.9f),(Screen.height/6.5f)),"Лестница ведет на второй этаж, приемный стол, на нем стоит телефон. Стол, на удивление, чистый");
				if(!ButHall.rightText && ButHall.hallText == 90)
					GUI.Label (new Rect ((Screen.width/4.1f),(Screen.height/1.2f),(Screen.width/1.9f),(Screen.height/6.5f)),"Вы уже по привычке заряжаете пулю, в этом проклятом доме нельзя ходить с пустым барабаном.");
				// Only the lang 1 block shrinks the font here, to 35 at width 1920, for the longer
				// figure caption drawn next.
				style.fontSize = Screen.width/54;
				if(ButHall.rightText && ButHall.hallText==1)
					GUI.Label (new Rect ((Screen.width/4.1f),(Screen.height/1.2f),(Screen.width/1.9f),(Screen.height/6.5f)),"Вы переводите взгляд и краем глаза замечаете напряженную фигуру, которая стремительно поднимается по лестнице, по всей видимости ведущей на второй этаж. Вы не успеваете разглядеть деталей, но вам не по себе.");
			}
			if(Inventory.lang == 2)
			{
				if(!ButHall.rightText && ButHall.hallText == 0)
					GUI.Label (new Rect ((Screen.width/4.1f),(Screen.height/1.2f),(Screen.width/1.9f),(Screen.height/6.5f)),"Darkness throws you to a vivid hall. As you thought - the door is barricaded from the inside. Someone left a hat on a rack.");
				if(!ButHall.rightText && ButHall.hallText != 0 && ButHall.hallText != 90)
					GUI.Label (new Rect ((Screen.width/4.1f),(Screen.height/1.2f),(Screen.width/1.9f),(Screen.height/6.5f)),"You see a barricaded door. What's happened in here?");
				if(ButHall.rightText && ButHall.hallText==1)
					GUI.Label (new Rect ((Screen.width/4.1f),(Screen.height/1.2f),(Screen.width/1.9f),(Screen.height/6.5f)),"In the corner of your eye you see a figure that rushes upstairs. You can't tell if it's a human being. You feel uncomfortable");
				if(ButHall.rightText && ButHall.hallText>1)
					GUI.Label (new Rect ((Screen.width/4.1f),(Screen.height/1.2f),(Screen.width/1.9f),(Screen.height/6.5f)),"Stairs leads to a second floor. Reception table with a phone on it. Table is oddly clean.");
				if(!ButHall.rightText && ButHall.hallText == 90)
					GUI.Label (new Rect ((Screen.width/4.1f),(Screen.height/1.2f),(Screen.width/1.9f),(Screen.height/6.5f)),"You load a bullet into the gun. You just can’t walk around with an empty barrel in this place");
			}
		}
	}
	/// <summary>
	/// The path form finds the child named diary under the object named Main Camera. If either one
	/// is missing, Find returns null and the GetComponent call throws.
	/// </summary>
	void Start (){
		listObj = GameObject.Find("Main Camera/diary");
		ListColid = listObj.GetComponent<BoxCollider>();
	}
}
