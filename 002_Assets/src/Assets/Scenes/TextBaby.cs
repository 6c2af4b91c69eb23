/*
 * Draws the caption box of the room scene with one description chosen from the crest and doll
 * state. The box and labels use fractions of the screen size, so the layout scales with
 * resolution. The whole block, box included, is hidden while Inventory.hideText is set.
 */
using UnityEngine;

public class TextBaby : MonoBehaviour {
	
	public GUISkin Woods_gui;
	
	void OnGUI () 
	{ 
	GUI.skin = Woods_gui; 
	GUIStyle G_Label = Woods_gui.GetStyle ("Label"); 
	// Integer division: a 1920 px wide screen with a LabelSize of 60 gives a font size of 32.
	G_Label.fontSize = Screen.width/Inventory.LabelSize; 
	
	if (!Inventory.hideText) {
		// On a 1920×1080 screen the box starts near (436, 885) and is about 1067×180. The label
		// rectangle sits a little inside it, starting near (468, 900).
		GUI.Box(new Rect( Screen.width/4.4f, Screen.height/1.22f, Screen.width/1.8f , Screen.height/6f ), string.Empty); 
		// Four cases per language: crest held with the doll placed; crest held without the doll;
		// crest not held but scane2text raised after putting it back; and the first-visit text.
		// The conditions exclude each other, so at most one label is drawn per language.
		if (Inventory.lang == 1 && crestHit.crestInventory && Inventory.putingDoll) {
			GUI.Label (new Rect( Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f , Screen.height/6.5f ), "Кукла упала в коляску. Прямо как живой младенец."); 
		}
		if (Inventory.lang == 2 && crestHit.crestInventory  && Inventory.putingDoll) {
			GUI.Label (new Rect( Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f , Screen.height/6.5f ), "You place a doll inside a pram.You feel much better now."); 
		}
		
		if (Inventory.lang == 1 && crestHit.crestInventory && !Inventory.putingDoll) {
			GUI.Label (new Rect( Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f , Screen.height/6.5f ), "Бледная женщина куда-то пропала, наверно это ее шаги вы услышали взяв распятие."); 
		}
		if (Inventory.lang == 2 && crestHit.crestInventory  && !Inventory.putingDoll) {
			GUI.Label (new Rect( Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f , Screen.height/6.5f ), "Pale woman dissapeared. You must have heard her footsteps."); 
		}
		
		// scane2text is raised only by CrestHitColider's put-back fade, so this text follows a
		// return of the crest.
		if (Inventory.lang == 1 && !crestHit.crestInventory && CrestHitColider.scane2text) {
			GUI.Label (new Rect( Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f , Screen.height/6.5f ), "Пока вы были у коляски, вам показалось что кто-то вышел из комнаты. Положив крест на место вы слышите приближающиеся шаги."); 
		}
		if (Inventory.lang == 2 && !crestHit.crestInventory && CrestHitColider.scane2text) {
			GUI.Label (new Rect( Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f , Screen.height/6.5f ), "While you observed a pram you heard someone leaving the shed. Looks like she is back now."); 
		}
		
		// The default description shows before the crest has ever been taken and put back.
		if (Inventory.lang == 1 && !crestHit.crestInventory && !CrestHitColider.scane2text) {
			GUI.Label (new Rect( Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f , Screen.height/6.5f ), "Первым делом вы замечаете бледную, худощавую женщину стоящую в углу. Похоже она вас не заметила. Поодаль от нее стоит детская коляска, по всей видимости плач исходит оттуда."); 
		}
		if (Inventory.lang == 2 && !crestHit.crestInventory && !CrestHitColider.scane2text) {
			GUI.Label (new Rect( Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f , Screen.height/6.5f ), "You notice a pale thin woman standing in the corner, looks like she didn't notice you. Beside her you see a pram, a cry is comming from it."); 
		}
		}
	}
}
