/*
 * Handles clicks on the hall's clickable objects, choosing what to do by the clicked GameObject's
 * name inside one OnMouseDown. Every branch first requires that no inventory item is selected
 * (inven.invObjName empty or null); otherwise it broadcasts cantUse to ContrlPanel, except that
 * the health cabinet also accepts KeyHealth. Close-ups work in pairs: a small object hides the
 * inventory, broadcasts colOff and a blur or HideControls, then turns on the big object's sprite
 * and collider; clicking the big object turns them off and broadcasts the matching colOn, blurOff
 * or ShowControls. Progress lives in static fields on ButHall and ButBobina, which later clicks
 * read.
 */
using UnityEngine;
using UnityEngine.Analytics;
using System.Collections;

/// <summary>
/// Objects are shown and hidden by toggling their renderer and collider instead of deactivating
/// them, so they stay active and GameObject.Find can still locate them. Find returns null for
/// inactive or missing objects, and the following GetComponent call would then throw.
/// </summary>
public class butHallTouch : MonoBehaviour {
	/// <summary>
	/// Unity calls this only when the object's own enabled collider is clicked, so disabling a
	/// collider is what stops a branch from firing again.
	/// </summary>
	void OnMouseDown(){
		if (name == "bible") { //Подняли Библию
			if(inven.invObjName == string.Empty || inven.invObjName == null){
				Analytics.CustomEvent("TakeBible");
				GetComponent<BoxCollider2D>().enabled = false;
				// Receivers are named by string and sent with DontRequireReceiver, so renaming a
				// receiving method fails silently with no error.
				GameObject.Find("Script").BroadcastMessage("colOff", SendMessageOptions.DontRequireReceiver);
				GameObject.Find("Inventory").BroadcastMessage("hide", SendMessageOptions.DontRequireReceiver);
				GameObject.Find("ContrlPanel").BroadcastMessage("blurAll", SendMessageOptions.DontRequireReceiver);
				// The page's collider is enabled together with its sprite so the next click lands
				// on the bigBible1 branch.
				GameObject.Find("bigBible1").GetComponent<BoxCollider2D>().enabled = true;
				GameObject.Find("bigBible1").GetComponent<SpriteRenderer>().enabled = true;
			} else {
				GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
			}
		} else if (name == "bigBible1") { //Раскрыли первую страницу Библии
			if(inven.invObjName == string.Empty || inven.invObjName == null){
				GetComponent<BoxCollider2D>().enabled = false;
				// Whether the bullet page appears depends only on ButHall.revolverArmed. Once the
				// bullet is taken the value is 1, so the next click on the page closes the
				// close-up.
				if(ButHall.revolverArmed == 0){ //Если револьвер не заряжен
					GetComponent<SpriteRenderer> ().enabled = false;
					GameObject.Find("bigBible2").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("bulletSaint").GetComponent<SpriteRenderer> ().enabled = true;
					GameObject.Find("bulletSaint").GetComponent<BoxCollider2D>().enabled = true;
				} else { //Если заряжен текст и выход
					// Closing path. It restores colliders and blur in the reverse order of the
					// opening path and then shows the left-side text.
					GameObject.Find("bigBible2").GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("Script").BroadcastMessage("colOn", SendMessageOptions.DontRequireReceiver);
					GameObject.Find("ContrlPanel").BroadcastMessage("blurOff", SendMessageOptions.DontRequireReceiver);
					GameObject.Find("Script").BroadcastMessage("leftText", SendMessageOptions.DontRequireReceiver);
				}
			} else {
				GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
			}
		} else if (name == "bulletSaint") { //Взяли пулю из Библии
			if(inven.invObjName == string.Empty || inven.invObjName == null){
				GetComponent<BoxCollider2D>().enabled = false;
				GetComponent<SpriteRenderer> ().enabled = false;
				// Marks the Bible as used up and the revolver as loaded. These are the values the
				// bigBible1 branch checks on the next click.
				ButHall.bibleFound = 2;
				ButHall.revolverArmed = 1;
				GameObject.Find("revolverLoad").GetComponent<AudioSource>().Play();
				// Re-enables the page's collider. With revolverArmed now 1, clicking the page
				// takes the closing path.
				GameObject.Find ("bigBible1").GetComponent<BoxCollider2D> ().enabled = true;
				// The message text is chosen by Inventory.lang from 1 to 4. Any other value sends
				// no text, though the bullet is still taken.
				if(Inventory.lang == 1){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы уже по привычке заряжаете револьвер, в этом проклятом доме нельзя ходить с пустым барабаном.", SendMessageOptions.DontRequireReceiver);
				} else if(Inventory.lang == 2){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You load a bullet into the gun. You just can’t walk around with an empty barrel in this place.", SendMessageOptions.DontRequireReceiver);
				} else if(Inventory.lang == 3){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu recharges ton arme d'une balle. Tu ne peux juste pas te permettre de marcher avec une arme vide dans cet endroit.", SendMessageOptions.DontRequireReceiver);
				} else if(Inventory.lang == 4){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie bereits gewohnheitsmäßig laden die Waffe — in diesem verdammten Haus kann nicht mit einer leeren Trommel gehen.", SendMessageOptions.DontRequireReceiver);
				}
			} else {
				GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
			}
		} else if (name == "list") { //Дневник темной биографии Райта
			if(inven.invObjName == string.Empty || inven.invObjName == null){
				// Inventory capacity check. With 5 items, Count<6 passes; with 6, the
				// full-inventory sound and message play instead.
				if(inven.invList.Count<6){
					GetComponent<BoxCollider2D>().enabled = false;
					GetComponent<SpriteRenderer> ().enabled = false;
					GameObject.Find("Script").BroadcastMessage("colOff", SendMessageOptions.DontRequireReceiver);
					GameObject.Find("Inventory").BroadcastMessage("hide", SendMessageOptions.DontRequireReceiver);
					GameObject.Find("ContrlPanel").BroadcastMessage("blurAll", SendMessageOptions.DontRequireReceiver);
					// Passes 1 as the argument to showDiary. The diary itself is handled by the
					// ContrlPanel receiver.
					GameObject.Find("ContrlPanel").BroadcastMessage("showDiary", 1, SendMessageOptions.DontRequireReceiver);
					GameObject.Find("paperFlip").GetComponent<AudioSource>().Play();
				} else {
					GameObject.Find("invFull").GetComponent<AudioSource>().Play();
					GameObject.Find("ContrlPanel").BroadcastMessage("invFull", SendMessageOptions.DontRequireReceiver);
				}
			} else {
				GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
			}
		} else if (name == "leftMapSmall") { //Левая карта две НН Комнаты
			if(inven.invObjName == string.Empty || inven.invObjName == null){
				Analytics.CustomEvent("SawLeftMap");
				GameObject.Find("Script").BroadcastMessage("colOff", SendMessageOptions.DontRequireReceiver);
				GameObject.Find("Inventory").BroadcastMessage("hide", SendMessageOptions.DontRequireReceiver);
				GameObject.Find("ContrlPanel").BroadcastMessage("blurAll", SendMessageOptions.DontRequireReceiver);
				// Enabling leftMapBig's collider is the only way out of this close-up, because
				// colOff was just broadcast.
				GameObject.Find("leftMapBig").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find("leftMapBig").GetComponent<BoxCollider2D>().enabled = true;
			} else {
				GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
			}
		} else if (name == "leftMapBig") { //Левая карта две НН Комнаты - при нажатии возвращаем игру на место
			if(inven.invObjName == string.Empty || inven.invObjName == null){
				GetComponent<BoxCollider2D>().enabled = false;
				GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find("Script").BroadcastMessage("colOn", SendMessageOptions.DontRequireReceiver);
				GameObject.Find("ContrlPanel").BroadcastMessage("blurOff", SendMessageOptions.DontRequireReceiver);
				GameObject.Find("Script").BroadcastMessage("leftText", SendMessageOptions.DontRequireReceiver);
			} else {
				GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
			}
		} else if (name == "rightMapSmall") { //Правая карта две молитвенных Комнаты
			if(inven.invObjName == string.Empty || inven.invObjName == null){
				Analytics.CustomEvent("SawRightMap");
				GameObject.Find("Script").BroadcastMessage("colOff", SendMessageOptions.DontRequireReceiver);
				GameObject.Find("Inventory").BroadcastMessage("hide", SendMessageOptions.DontRequireReceiver);
				GameObject.Find("ContrlPanel").BroadcastMessage("blurAll", SendMessageOptions.DontRequireReceiver);
				GameObject.Find("rightMapBig").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find("rightMapBig").GetComponent<BoxCollider2D>().enabled = true;
				// Records in a static field that the right map has been seen.
				ButHall.showMap = 1;
			} else {
				GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
			}
		} else if (name == "rightMapBig") { //Правая карта две молитвенных Комнаты
			if(inven.invObjName == string.Empty || inven.invObjName == null){
				GetComponent<BoxCollider2D>().enabled = false;
				GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find("Script").BroadcastMessage("colOn", SendMessageOptions.DontRequireReceiver);
				GameObject.Find("ContrlPanel").BroadcastMessage("blurOff", SendMessageOptions.DontRequireReceiver);
				// The right map closes with rightText, while the left map closes with leftText.
				GameObject.Find("Script").BroadcastMessage("rightText", SendMessageOptions.DontRequireReceiver);
			} else {
				GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
			}
		} else if (name == "health") {//Шкафчик аптечка
			if(inven.invObjName == string.Empty || inven.invObjName == null){
				GameObject.Find("Script").BroadcastMessage("colOff", SendMessageOptions.DontRequireReceiver);
				GameObject.Find("Inventory").BroadcastMessage("hide", SendMessageOptions.DontRequireReceiver);
				// Unlike the other close-ups, the cabinet hides the controls instead of blurring.
				// The medkit1 branch undoes this with ShowControls.
				GameObject.Find("ContrlPanel").BroadcastMessage("HideControls", SendMessageOptions.DontRequireReceiver);
				GameObject.Find("medkit1").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find("medkit1").GetComponent<PolygonCollider2D>().enabled = true;
				GameObject.Find("medkit2").GetComponent<BoxCollider2D>().enabled = true;
			} else if(inven.invObjName == "KeyHealth"){
				Analytics.CustomEvent("OpenHealth");
				object[] objStorage = new object[2];
				objStorage[0] = "KeyHealth";
				// Scans every inventory entry for the key and stores its invObjNum as a string. If
				// several entries match, the last one wins, e.g. objStorage = {"KeyHealth", "3"}.
				inven.invList.ForEach( delegate(invBase item){
					if(item.invObjName == "KeyHealth"){
						objStorage[1] = string.Empty + item.invObjNum;
					}
				});
				// DelItem receives the two-element array as a single message argument: the name at
				// index 0 and the number at index 1.
				GameObject.FindWithTag("inv").BroadcastMessage("DelItem", objStorage, SendMessageOptions.DontRequireReceiver);
				// ButHall.health > 0 is what lets the medkit2 branch open the door.
				ButHall.health = 1;
				GameObject.Find("openLock").GetComponent<AudioSource>().Play();
			} else if(inven.invObjName == "KeyHealth" || inven.invObjName == "KeyDinner" || inven.invObjName == "KeyJanitor" || inven.invObjName == "Key203"){
				GameObject.Find("ContrlPanel").BroadcastMessage("wrongKey", SendMessageOptions.DontRequireReceiver);
			} else {
				GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
			}
		} else if (name == "medkit1") {//Аптечка 1 и 2 поменялись местами, выглядит не понятно, но отзывается событиями правильно
			if(inven.invObjName == string.Empty || inven.invObjName == null){
				// medkit1 acts as the close button of the cabinet close-up. Its polygon collider
				// stays enabled even after the door is opened and its sprite is hidden, so that
				// area still closes the view.
				GetComponent<PolygonCollider2D>().enabled = false;
				GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("medkit2").GetComponent<BoxCollider2D>().enabled = false;
				GameObject.Find("medkit2").GetComponent<SpriteRenderer>().enabled = false;
				// The reel is hidden only if it hasn't been taken (bobina3 < 1). Once taken, its
				// objects are left as they are.
				if(ButBobina.bobina3 < 1){
					GameObject.Find("bobina2").GetComponent<BoxCollider2D>().enabled = false;
					GameObject.Find("bobina2").GetComponent<SpriteRenderer>().enabled = false;
				}
				GameObject.Find("ContrlPanel").BroadcastMessage("ShowControls", SendMessageOptions.DontRequireReceiver);
				GameObject.Find("Script").BroadcastMessage("colOn", SendMessageOptions.DontRequireReceiver);
				GameObject.Find("Script").BroadcastMessage("rightText", SendMessageOptions.DontRequireReceiver);
			} else {
				GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
			}
		} else if (name == "medkit2") {//Аптечка 1 и 2 поменялись местами, выглядит не понятно, но отзывается событиями правильно
			if(inven.invObjName == string.Empty || inven.invObjName == null){
				// A locked cabinet (health 0) only plays closeHealth. An unlocked one swaps to the
				// open sprite and turns off its own collider, so it can't be opened twice in one
				// visit.
				if(ButHall.health > 0){
					GetComponent<BoxCollider2D>().enabled = false;
					GameObject.Find("medkit1").GetComponent<SpriteRenderer>().enabled = false;
					GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("openHealth").GetComponent<AudioSource>().Play();
					// The reel appears only while ButBobina.bobina3 is below 1, so after it is
					// taken, reopening shows an empty cabinet.
					if(ButBobina.bobina3 < 1){
						GameObject.Find("bobina2").GetComponent<BoxCollider2D>().enabled = true;
						GameObject.Find("bobina2").GetComponent<SpriteRenderer>().enabled = true;
					}
				} else {
					GameObject.Find("closeHealth").GetComponent<AudioSource>().Play();
				}
			} else {
				GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
			}
		} else if (name == "bobina2") {
			if(inven.invObjName == string.Empty || inven.invObjName == null){
				if(inven.invList.Count<6){
					Analytics.CustomEvent("Take3Bobina");
					// Blocks the close button for the length of the take animation. waitTakeBobina
					// re-enables it after 2 seconds.
					GameObject.Find("medkit1").GetComponent<PolygonCollider2D>().enabled = false;
					// The coroutine is started by its string name, so renaming waitTakeBobina
					// silently stops the close button from coming back.
					StartCoroutine("waitTakeBobina");
					GameObject.FindWithTag("inv").BroadcastMessage("AddItem", "Bobina3", SendMessageOptions.DontRequireReceiver);
					// Setting bobina3 to 1 is what keeps the reel hidden on later visits, through
					// the checks in the medkit branches.
					ButBobina.bobina3 = 1;
					GetComponent<Animation>().Play("takeBobina");
				} else {
					GameObject.Find("invFull").GetComponent<AudioSource>().Play();
					GameObject.Find("ContrlPanel").BroadcastMessage("invFull", SendMessageOptions.DontRequireReceiver);
				}
			} else {
				GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
			}
		}
	}
	/// <summary>
	/// Waits 2 seconds, then restores medkit1's collider, the only way to leave the open cabinet.
	/// </summary>
	IEnumerator waitTakeBobina(){
		yield return new WaitForSeconds(2);
		GameObject.Find("medkit1").GetComponent<PolygonCollider2D>().enabled = true;
	}
}
