/*
 * Draws the attic narration box near the bottom of the screen on every GUI pass. It picks one of
 * four fixed passages by AtticShow.AtticText (0 to 3) and Inventory.lang (1 shows Russian, 2
 * English). Nothing is drawn while Inventory.hideText is set.
 */
using UnityEngine;

public class TextAttic : MonoBehaviour {
	public GUISkin Woods_gui;

	void OnGUI (){
		if(!Inventory.hideText){
		GUI.skin = Woods_gui;
		GUIStyle itemsPlace1_style = Woods_gui.GetStyle("Label");
		// The style is fetched from the shared skin, so this font size also applies to everything
		// else that uses the same skin's Label style.
		itemsPlace1_style.fontSize = Screen.width / Inventory.LabelSize;

		// Box rect for a 1920x1080 screen is about x 436, y 885, 1067 by 180; the labels (x/4.1,
		// y/1.2) sit slightly inside it at about x 468, y 900.
		GUI.Box (new Rect (Screen.width/4.4f, Screen.height/1.22f, Screen.width/1.8f, Screen.height/6f), string.Empty);







	// An AtticText outside 0 to 3, or a lang other than 1 or 2, leaves only the empty box on
	// screen.
	if(Inventory.lang==1){
			if(AtticShow.AtticText==0){
				GUI.Label(new Rect(Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f, Screen.height/6.5f), "Вы поднимаетесь по лестнице в темный чердак. Из дыры с правой стороны просачивается свет, но его не достаточно для освещения. Видимо это дыра от трупа в столовой.");
			}
			if(AtticShow.AtticText==1){
				GUI.Label(new Rect(Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f, Screen.height/6.5f), "Помещение озаряется светом и перед вами предстает ужасающая картина: На полу лежит окровавленный труп маленькой девочки. На стенах начертаны станистские знаки. Вы замечаете странные готические колонны исписанные чем-то липким.");
			}
			if(AtticShow.AtticText==2){
				GUI.Label(new Rect(Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f, Screen.height/6.5f), "Вы понимаете что это труп маленькой Рози Вудс, кровь застывает у вас в венах. Вы дотрагиваетесь до ее руки, пульса нет...");
				
			}
			if(AtticShow.AtticText==3){
				GUI.Label(new Rect(Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f, Screen.height/6.5f), "Вы стреляете в чудище, оно падает на пол. На шее у него вы замечаете что-то блестящее.");
				
			}
		}
		// Same four passages as above, in English, with identical rectangles so both languages
		// occupy the same spot.
		if(Inventory.lang==2){
			if(AtticShow.AtticText==0){
				GUI.Label(new Rect(Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f, Screen.height/6.5f), "You climb up. First of all you see a hole that gives some light, but it's not enough. Headless man was lying here i guess.");
			}
			if(AtticShow.AtticText==1){
				GUI.Label(new Rect(Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f, Screen.height/6.5f), "Flashlight is on. You see a horrifying picture: A body of a little girl spread on a pentagram. Satanic signs is all over the place. You notice two gothic columns with a signs on it.");
			}
			if(AtticShow.AtticText==2){
				GUI.Label(new Rect(Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f, Screen.height/6.5f), "You realise that this is a corpse of a little Rossie Woods. There is no pulse.Blood freezes in your veins. ...");
				
			}
			if(AtticShow.AtticText==3){
				GUI.Label(new Rect(Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f, Screen.height/6.5f), "Loud shot. Creature falls down as you shoot it. You noticed that something hangs on his neck.");
				
			}
		}
			}
	}
}
