/*
 * Handles clicks on several scene objects by branching on the clicked object's name, so the same
 * component can sit on each of them and only the matching block runs. Most actions need an empty
 * hand, read from inven.invObjName; holding anything else broadcasts cantUse to ContrlPanel. A box
 * opens a close-up whose contents depend on ButMsWoods.bullet: love1 leads to love2, which arms
 * the revolver and sets bullet to 1, so later openings show love3. The woman opens a close-up
 * (womanIn) with a diary hotspot, and the revolver gets a reaction that depends on
 * ButHall.revolverArmed.
 */
using UnityEngine;
using UnityEngine.Analytics;


public class butMsWoodsTouch : MonoBehaviour {


	/// <summary>
	/// Unity calls this when a collider on this object is clicked, so the branches below disable a
	/// collider to stop an object from taking further clicks.
	/// </summary>
	void OnMouseDown(){

		if (gameObject.name == "203_icon") {
			if (inven.invObjName == string.Empty || inven.invObjName == null) {
				// With an empty hand ContrlPanel receives znack; DontRequireReceiver means nothing
				// fails if no component handles it.
				GameObject.Find ("ContrlPanel").BroadcastMessage ("znack", SendMessageOptions.DontRequireReceiver);
			} else {
				GameObject.Find ("ContrlPanel").BroadcastMessage ("cantUse", SendMessageOptions.DontRequireReceiver);
			}
		}

		if (gameObject.name == "box") {
			if (inven.invObjName == string.Empty || inven.invObjName == null) {
				// These three broadcasts open the close-up state; the love2 and love3 branches
				// undo it with colOn and blurOff.
				GameObject.Find ("Script").BroadcastMessage ("colOff", SendMessageOptions.DontRequireReceiver);	
				GameObject.Find ("Inventory").BroadcastMessage ("hide", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("ContrlPanel").BroadcastMessage ("blurAll", SendMessageOptions.DontRequireReceiver);

				// Example: on the first opening bullet is 0, so love1 appears; after love2 is
				// taken bullet is 1, so every later opening shows love3.
				if (ButMsWoods.bullet == 0) {
					// GameObject.Find returns only active objects, so love1, love2 and love3 are
					// hidden by toggling their renderer and collider rather than by deactivating
					// them.
					GameObject.Find ("love1").GetComponent<BoxCollider2D> ().enabled = true;
					GameObject.Find ("love1").GetComponent<SpriteRenderer> ().enabled = true;
				} else {
					GameObject.Find ("love3").GetComponent<BoxCollider2D> ().enabled = true;
					GameObject.Find ("love3").GetComponent<SpriteRenderer> ().enabled = true;
				}
			} else {
				GameObject.Find ("ContrlPanel").BroadcastMessage ("cantUse", SendMessageOptions.DontRequireReceiver);
			}
		}

		if (gameObject.name == "love1") {
			if (inven.invObjName == string.Empty || inven.invObjName == null) {
				// Turning off its own collider stops this branch from running again; love2 takes
				// its place and the box sound plays.
				gameObject.GetComponent<BoxCollider2D> ().enabled = false;
				gameObject.GetComponent<SpriteRenderer> ().enabled = false;

				GameObject.Find ("love2").GetComponent<BoxCollider2D> ().enabled = true;
				GameObject.Find ("love2").GetComponent<SpriteRenderer> ().enabled = true;

				GameObject.Find ("boxOpen").GetComponent<AudioSource> ().Play ();
			} else {
				GameObject.Find ("ContrlPanel").BroadcastMessage ("cantUse", SendMessageOptions.DontRequireReceiver);
			}
		}

		if (gameObject.name == "love2") {
			if (inven.invObjName == string.Empty || inven.invObjName == null) {
				// The event is sent once per pickup, because the collider is disabled on the next
				// line.
				Analytics.CustomEvent ("Take203Bullet");
				gameObject.GetComponent<BoxCollider2D> ().enabled = false;
				gameObject.GetComponent<SpriteRenderer> ().enabled = false;

				// Both statics are set together: revolverArmed changes the revolver response in
				// the woman branch, and bullet makes the box open love3 from now on.
				ButHall.revolverArmed = 1;
				ButMsWoods.bullet = 1;

				GameObject.Find ("Script").BroadcastMessage ("colOn", SendMessageOptions.DontRequireReceiver);	
				GameObject.Find ("ContrlPanel").BroadcastMessage ("blurOff", SendMessageOptions.DontRequireReceiver);

				// Passes the number 4 to Showbut, the same value the love3 and womanIn exits send.
				GameObject.Find ("ContrlPanel").BroadcastMessage ("Showbut", 4, SendMessageOptions.DontRequireReceiver);

				// Inventory.lang picks one of four texts; any other value sends no text, but the
				// sound below still plays.
				if (Inventory.lang == 1) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Вы вставляете пулю в револьвер и прокручиваете барабан — хоть какое-то чувство безопасности.", SendMessageOptions.DontRequireReceiver);
				} else if (Inventory.lang == 2) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "You load the gun and spin the barrel. You feel more safe now.", SendMessageOptions.DontRequireReceiver);
				} else if (Inventory.lang == 3) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Tu recharges le revolver et fait tourner le barillet, tu te sens un peu plus en sécurité maintenant.", SendMessageOptions.DontRequireReceiver);
				} else if (Inventory.lang == 4) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Sie legen eine Kugel in die Revolvertrommel und blättern. Es gibt ein Gefühl der Sicherheit.", SendMessageOptions.DontRequireReceiver);
				}  

				GameObject.Find ("revoLoad").GetComponent<AudioSource> ().Play ();
			} else {
				GameObject.Find ("ContrlPanel").BroadcastMessage ("cantUse", SendMessageOptions.DontRequireReceiver);
			}
		}

		// Closing the empty close-up restores colliders, blur and the Showbut call without
		// changing any state.
		if (gameObject.name == "love3") {
			if (inven.invObjName == string.Empty || inven.invObjName == null) {
				gameObject.GetComponent<BoxCollider2D> ().enabled = false;
				gameObject.GetComponent<SpriteRenderer> ().enabled = false;

				GameObject.Find ("Script").BroadcastMessage ("colOn", SendMessageOptions.DontRequireReceiver);	
				GameObject.Find ("ContrlPanel").BroadcastMessage ("blurOff", SendMessageOptions.DontRequireReceiver);

				GameObject.Find ("ContrlPanel").BroadcastMessage ("Showbut", 4, SendMessageOptions.DontRequireReceiver);
			} else {
				GameObject.Find ("ContrlPanel").BroadcastMessage ("cantUse", SendMessageOptions.DontRequireReceiver);
			}
		}

		if (gameObject.name == "woman") {
			// With an empty hand this opens the womanIn view, enabling its collider and the
			// showDiary collider and hiding inventory and controls; the womanIn branch reverses
			// each of these steps.
			if (inven.invObjName == string.Empty || inven.invObjName == null) {
				GameObject.Find ("Script").BroadcastMessage ("colOff", SendMessageOptions.DontRequireReceiver);	
				GameObject.Find ("womanIn").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find ("womanIn").GetComponent<PolygonCollider2D>().enabled = true;
				GameObject.Find ("showDiary").GetComponent<BoxCollider2D> ().enabled = true;
				GameObject.Find ("Inventory").BroadcastMessage ("hide", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("ContrlPanel").BroadcastMessage ("HideControls", SendMessageOptions.DontRequireReceiver);

			} else if (inven.invObjName == "Revolver") {
				// When revolverArmed is 0 the empty-click sound plays with its text; otherwise
				// only a text is shown, and neither case changes any state.
				if (ButHall.revolverArmed == 0) {
					GameObject.Find ("revoEmpty").GetComponent<AudioSource> ().Play ();
					if (Inventory.lang == 1) {
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Преодолевая страх, вы давите на курок револьвера. Он не заряжен. Кажется, девушка на это никак не отреагировала.", SendMessageOptions.DontRequireReceiver);
					} else if (Inventory.lang == 2) {
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Overcoming fear, you point the gun at the woman. You realise that your gun is empty. The woman ignores it.", SendMessageOptions.DontRequireReceiver);
					} else if (Inventory.lang == 3) {
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Surmontant ta peur, tu pointes ton arme sur la femme. Tu réalises que ton arme n'est pas chargé. La femme l'ignore.", SendMessageOptions.DontRequireReceiver);
					} else if (Inventory.lang == 4) {
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Die Überwindung der Angst, drücken Sie den Auslöser des Revolvers. Er war nicht in Rechnung gestellt. Es scheint, das Mädchen es nicht reagieren.", SendMessageOptions.DontRequireReceiver);
					}
				} else {
					if (Inventory.lang == 1) {
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Вы наводите револьвер на беззащитную девушку, но совесть не позволяет совершить столь низкий поступок. Странно, от ее вида вам не по себе.", SendMessageOptions.DontRequireReceiver);
					} else if (Inventory.lang == 2) {
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "You aim the gun at the unarmed woman. Your conscience doesn't allow you to do something so cheap. Weird, her look gives you chills.", SendMessageOptions.DontRequireReceiver);
					} else if (Inventory.lang == 3) {
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Tu mets en joue la femme désarmé avec le revolver. Ta conscience ne t'autorise pas un geste aussi lâche. Bizarrement, elle te donne des frisson.", SendMessageOptions.DontRequireReceiver);
					} else if (Inventory.lang == 4) {
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Sie zielen darauf ab, die Waffe auf das wehrlose Mädchen, aber Gewissen erlaubt es nicht, eine so niedrige Handlung zu machen. Von dem Mädchen ist beunruhigend.", SendMessageOptions.DontRequireReceiver);
					}
				}
			} else {
				GameObject.Find ("ContrlPanel").BroadcastMessage ("cantUse", SendMessageOptions.DontRequireReceiver);
			}
		}

		if (gameObject.name == "womanIn") {
			// The colOn here pairs with the colOff sent when the woman was clicked.
			if (inven.invObjName == string.Empty || inven.invObjName == null) {
				gameObject.GetComponent<SpriteRenderer>().enabled = false;
				gameObject.GetComponent<PolygonCollider2D>().enabled = false;
				GameObject.Find ("showDiary").GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("Script").BroadcastMessage ("colOn", SendMessageOptions.DontRequireReceiver);	
				GameObject.Find ("ContrlPanel").BroadcastMessage ("ShowControls", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("ContrlPanel").BroadcastMessage ("Showbut", 4, SendMessageOptions.DontRequireReceiver);		
			} else {
				GameObject.Find ("ContrlPanel").BroadcastMessage ("cantUse", SendMessageOptions.DontRequireReceiver);
			}
		}

		if (gameObject.name == "showDiary") {
			if (inven.invObjName == string.Empty || inven.invObjName == null) {
				// After this, neither womanIn nor showDiary responds to clicks until something
				// re-enables these colliders, while the womanIn sprite stays visible.
				GameObject.Find ("womanIn").GetComponent<PolygonCollider2D> ().enabled = false;
				GameObject.Find ("showDiary").GetComponent<BoxCollider2D> ().enabled = false;

				// The branch sets sawHore to 1 and nothing here resets it, so opening the diary
				// again leaves it at 1.
				ButMsWoods.sawHore = 1;

				GameObject.Find ("ContrlPanel").BroadcastMessage ("blurAll", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("ContrlPanel").BroadcastMessage ("showDiary4", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("paperFlip").GetComponent<AudioSource> ().Play ();
			} else {
				GameObject.Find ("ContrlPanel").BroadcastMessage ("cantUse", SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}
