/*
 * Each GUI pass draws a text panel across the lower part of the screen and fills it with one
 * description. The description is chosen by the language value in Inventory.lang and two static
 * flags, HangHit.texthang and OpenDoor.textLock. The rope text wins whenever texthang is true,
 * because both other texts require it to be false.
 */
using UnityEngine;

public class TextRightHouse : MonoBehaviour {
	
	public GUISkin Woods_gui;

    void OnGUI()
	{
		GUI.skin = Woods_gui;
		GUIStyle labelStyle = Woods_gui.GetStyle("Label");
		// Integer division sets the font size in pixels, so any fraction is dropped. The size is
		// reset here on every pass, which also undoes the smaller size set further down.
		labelStyle.fontSize = Screen.width/Inventory.LabelSize;
		GUI.Box(new Rect(Screen.width/4.4f,Screen.height/1.22f, Screen.width/1.8f,Screen.height/6f),string.Empty);
		// Only language values 1 and 2 print text. Any other value leaves just the empty box.
		if( Inventory.lang == 1) {
			if ( HangHit.texthang == true)
			{
				GUI.Label(new Rect(Screen.width/4.1f,Screen.height/1.2f, Screen.width/1.9f,Screen.height/6.5f), "Вы дергаете за петлю висельника, она с легкостью падает вам в руки. Узел ослаб, видимо она висит здесь очень давно.");
			}
			if ( HangHit.texthang == false && OpenDoor.textLock == true)
			{
				GUI.Label(new Rect(Screen.width/4.1f,Screen.height/1.2f, Screen.width/1.9f,Screen.height/6.5f), "Стальной замок крепко мертвой хваткой вцепился в двери, без ключа не обойтись.");
			}
			
			// The longer default description uses a smaller font at a fixed fraction of the width:
			// a 1180-pixel-wide screen gives 20. This change applies only to the Russian branch.
			labelStyle.fontSize = Screen.width/59;
			if ( HangHit.texthang == false && OpenDoor.textLock == false)
			{
				GUI.Label(new Rect(Screen.width/4.1f,Screen.height/1.2f, Screen.width/1.9f,Screen.height/6.5f), "Вашему взгляду предстает вход в подвальное помещение, надежно защищенный массивным замком. Над ним окно, ничем не отличающееся от других. Кто-то начертал на стене приветствие. Всю эту картину освещает газовая лампа. Кто мог ее зажечь?");
			}
		}
		if( Inventory.lang == 2 ) {
			if ( HangHit.texthang == true)
			{
				GUI.Label(new Rect(Screen.width/4.1f,Screen.height/1.2f, Screen.width/1.9f,Screen.height/6.5f), "You grab the rope and it slips into your hands easily. Looks like it’s been here for a very long time.");
			}
			if ( HangHit.texthang == false && OpenDoor.textLock == false)
			{
				GUI.Label(new Rect(Screen.width/4.1f,Screen.height/1.2f, Screen.width/1.9f,Screen.height/6.5f), "You see the basement entrance that is secured with a massive lock. Someone wrote a greetings on a wall. Gas lamp is lit, i wonder who did that?");
			}
			
			
			
			if ( HangHit.texthang == false && OpenDoor.textLock == true)
			{
				GUI.Label(new Rect(Screen.width/4.1f,Screen.height/1.2f, Screen.width/1.9f,Screen.height/6.5f), "Massive steel lock seals the doors, you probably need a key to remove it.");
			}
		}

	}
}
