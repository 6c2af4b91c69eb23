/*
 * Runs the final choice in the Woods scene. On start it caches the door-close sound and stops the
 * house ambient. While Woods.showBut is set, it offers two buttons in the player's language.
 * Running plays the door sound and switches TextWoods to reply text 2. Giving the hand swaps
 * sprites, plays the shot, sets lastdeath to hide the buttons and starts DeahtWoods. DeahtWoods
 * fades in an overlay, shows a timed epilogue, fades it out and sets deadScane2.dead.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ButWoods : MonoBehaviour {
	public GUISkin Woods_gui;//скин надписи и кнопок
	AudioSource closeDoorAud;//звук закрывающихя дверей
	/// <summary>
	/// Static, so it keeps its value across scene loads; once true, OnGUI draws nothing here, which
	/// also blocks a second press of either button.
	/// </summary>
	public static bool lastdeath;

	void Start (){
		// Cached once because OnGUI runs several times per frame; if either object is missing at
		// load, GetComponent on the null Find result throws.
		closeDoorAud = GameObject.Find ("CloseDoorSound").GetComponent<AudioSource>();//найдем обьект-звук закрывающихся дверей
		AudioSource HouseSound = GameObject.Find ("HouseAmbient").GetComponent<AudioSource>();
		HouseSound.Stop ();
	}

	void OnGUI(){
		if(!lastdeath){
		GUI.skin = Woods_gui;
		GUIStyle NewMinigame_style = Woods_gui.GetStyle ("Button");
		NewMinigame_style.fontSize = Screen.width / Inventory.ButtonSize;




		if(Inventory.lang==1&&Woods.showBut){
			if (GUI.Button (Inventory.rightbut, "Сбежать")) {//выход из комнаты нажатием кнопки врезу
				
				closeDoorAud.Play ();//звук закрывания дверей
				TextWoods.WoodsText =2;
					
			}
			if (GUI.Button (Inventory.leftbut, "Подать руку")) {//выход из комнаты нажатием кнопки влево
				// These lookups only run once, since lastdeath then hides the buttons.
				SpriteRenderer _woodHand = GameObject.Find ("wood2").GetComponent<SpriteRenderer> ();
				AudioSource shotAudio = GameObject.Find ("woods_shot").GetComponent<AudioSource> ();
				// One "woods_shot" object holds both the shot sound and the death sprite.
				SpriteRenderer _woodDea = GameObject.Find ("woods_shot").GetComponent<SpriteRenderer> ();
					shotAudio.Play ();
					_woodHand.enabled = false;
					_woodDea.enabled = true;
					lastdeath=true;
					StartCoroutine ("DeahtWoods");
			}
		}






		if(Inventory.lang==2&&Woods.showBut){
			if (GUI.Button (Inventory.rightbut, "Run")) {//выход из комнаты нажатием кнопки врезу
				
				closeDoorAud.Play ();//звук закрывания дверей
				TextWoods.WoodsText =2;
				
			}
			if (GUI.Button (Inventory.leftbut, "Give the hand")) {//выход из комнаты нажатием кнопки влево

				SpriteRenderer _woodHand = GameObject.Find ("wood2").GetComponent<SpriteRenderer> ();
				AudioSource shotAudio = GameObject.Find ("woods_shot").GetComponent<AudioSource> ();
				SpriteRenderer _woodDea = GameObject.Find ("woods_shot").GetComponent<SpriteRenderer> ();
				shotAudio.Play ();
				_woodHand.enabled = false;
				_woodDea.enabled = true;
				lastdeath=true;
				StartCoroutine ("DeahtWoods");

			}
		}


		}
	}





		IEnumerator DeahtWoods(){

		Image FonRen = GameObject.Find ("Fon").GetComponent<Image>();
		Text text3 = GameObject.Find ("Text3").GetComponent<Text> ();

		TextWoods.WoodsText = 3;

		yield return new WaitForSeconds (2);
		float opa = 0;
		// Alpha is set before the step, so it goes 0, 0.03 … 1.02 over 35 steps; the last steps
		// reach full opacity after about 1.75 s.
		for(int i=0;i<35;i++){

			FonRen.color=new Color (1f,1f,1f,opa);
			
			opa+=0.03f;
			yield return new WaitForSeconds (0.05f);
		}
		// Hides TextWoods' narration box, which checks this flag, so only the UI Text3 epilogue
		// remains.
		Inventory.hideText=true;
		if(Inventory.lang==1){
		text3.text = "Вы чуствуете что вас тащат куда то, и с силой забрасывают наверх." ;
		text3.enabled = true;
		yield return new WaitForSeconds (10);
		text3.text = "Ащущение резкой вони не дает вам потерять сознание, но и сил чтобы открыть глаза у вас уже нет." ;
		yield return new WaitForSeconds (10);
		text3.text = "Звук топора, вздымающегося над вами прозвучал как приговор.. Резкая боль.. и пустота...";
		}
		if(Inventory.lang==2){
			text3.text = "You feel someone drags you through the floor. He lift you up and throw somewhere." ;
			text3.enabled = true;
			yield return new WaitForSeconds (10);
			text3.text = "Your body is numb, you're trying to stay conscious." ;
			yield return new WaitForSeconds (10);
			text3.text = "The sound of an axe blade ,being dragged, wakes you up. You hear a swing. Sharp pain... and silence...";
		}
		yield return new WaitForSeconds (1);
		
		// Fades text alpha from 1 in 0.02 steps until it passes -0.05, about 53 steps of 0.1 s,
		// roughly 5.3 s; the final negative alpha renders as transparent.
		for(float i=1;i>-0.05;){
			yield return new WaitForSeconds (0.1f);
			text3.color=new Color (1f,1f,1f,i);
			i-=0.02f;
		}
		// Set only after the fade ends; the trailing 10 s wait changes nothing further.
		deadScane2.dead=true;
		yield return new WaitForSeconds (10);
	}

}
