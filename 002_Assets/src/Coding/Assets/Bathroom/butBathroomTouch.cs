/*
 * Handles clicks on the objects of the bathroom scene. One component sits on several objects and
 * branches on the clicked object's name. Each branch then checks the selected inventory item in
 * inven.invObjName: empty or null means a bare click, some item names start a combination, and any
 * other item broadcasts cantUse. Progress is shared through static fields on ButBathroom (water,
 * shtora, dinnerKey), through ButMenu.GameProgress and through this class's own takeSoda flag.
 * Player text goes to ContrlPanel's changeText and is picked by Inventory.lang 1 to 4; any other
 * value shows no text. Coroutines turn colliders back on after fades and animations.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class butBathroomTouch : MonoBehaviour {

	/// <summary>
	/// Static, so every instance shares it. The soda object's click sets it, and the shkafch
	/// object's click reads and clears it, so the pickup message shows when the cupboard close-up
	/// is closed, not when the soda is clicked.
	/// </summary>
	static bool takeSoda = false;

	/// <summary>
	/// Unity calls this only while the object has an enabled collider, so turning a collider off
	/// here blocks further clicks until a coroutine or another branch turns it back on.
	/// </summary>
	void OnMouseDown() {
		if (gameObject.name == "Water") {
			// An empty or null selection means the player clicked with no item in hand, and the
			// object's own action runs.
			if (inven.invObjName == string.Empty || inven.invObjName == null) {
				// Toggles water between 0 and 1. Any value other than 0 counts as on, so the next
				// click sets it to 0.
				if (ButBathroom.water == 0) {
					Analytics.CustomEvent("OpenWater");
					ButBathroom.water = 1;
				} else {
					Analytics.CustomEvent("CloseWater");
					ButBathroom.water = 0;
				}
					
				// The tap ignores clicks until its fade ends. The collider comes back on at the
				// end of Time or Time2.
				GetComponent<BoxCollider2D>().enabled = false;
				if (ButBathroom.water == 1) 
				{
					GameObject.Find("waterLoop").GetComponent<AudioSource>().Play();
					GetComponent<BoxCollider2D>().enabled = false;
					GetComponent<Animator>().enabled = true;

					// Stopping Time2 before Time starts cancels a fade-out still in progress.
					// Otherwise that fade-out would keep lowering the sprite's alpha, stop
					// waterLoop and turn the Animator off after the water was turned back on.
					// Stopping Time first restarts any running fade-in from alpha 0.
					StopCoroutine("Time2");
					StopCoroutine("Time");
					StartCoroutine("Time");
						if (Inventory.lang == 1) 
						{
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Вода есть, но она темноватого цвета. Не думаю, что стоит ее пить.", SendMessageOptions.DontRequireReceiver);
						} else if (Inventory.lang == 2) 
						{
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Well, at least it has water. Looks cloudy. It's not the best idea to drink it.", SendMessageOptions.DontRequireReceiver);
						} else if (Inventory.lang == 3) 
						{
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Eh bien, au moins il y'a de l'eau. Elle est trouble. En boire n'est pas la meilleure chose à faire.", SendMessageOptions.DontRequireReceiver);
						} else if (Inventory.lang == 4) 
						{
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Das Wasser ist da, aber es ist dunkeln Farbe. Ich glaube nicht, es lohnt sich, es zu trinken.", SendMessageOptions.DontRequireReceiver);
						}
				}
				// Water has already been toggled above, so exactly one of the on block and the off
				// block runs per click.
				if (ButBathroom.water == 0) 
				{
					GetComponent<BoxCollider2D>().enabled = false;
					StopCoroutine("Time2");
					StartCoroutine("Time2");
				}
			} else if (inven.invObjName == "Soda" && ButBathroom.water == 1) {
				Analytics.CustomEvent("WaterWetSoda");

				// The DelItem payload is a two-slot array: slot 0 holds the item name and slot 1
				// the item's number as a string.
				object[] tempStorage = new object[2];
				tempStorage[0] = "Soda";

				// Scans the whole list. If several entries are named Soda, the last one's number
				// ends up in slot 1.
				inven.invList.ForEach(delegate(invBase item) {
					if (item.invObjName == "Soda") {
						// Concatenating with string.Empty turns the number into text, so an
						// invObjNum of 3 becomes "3".
						tempStorage[1] = string.Empty + item.invObjNum;
					}
				});

				// Broadcasts DelItem with the payload to the object tagged inv, then AddItem with
				// SodaWet, swapping the held item.
				GameObject.FindWithTag("inv").BroadcastMessage("DelItem", tempStorage, SendMessageOptions.DontRequireReceiver);
				GameObject.FindWithTag("inv").BroadcastMessage("AddItem", "SodaWet", SendMessageOptions.DontRequireReceiver);
				// Setting 14 moves progress past the < 13 checks in the cupboard branches, so the
				// soda sprite is no longer switched on or off there.
				ButMenu.GameProgress = 14;
				GameObject.Find("vodaSoda").GetComponent<AudioSource>().Play();

				if (Inventory.lang == 1) 
				{
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Теперь сода стала вязкой — отличное чистящее средство.", SendMessageOptions.DontRequireReceiver);
				} else if (Inventory.lang == 2) 
				{
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Soda is viscous now. A good cleaning material.", SendMessageOptions.DontRequireReceiver);
				} else if (Inventory.lang == 3) 
				{
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Le bicarbonate de soude est visqueux maintenant. Un bon nettoyant.", SendMessageOptions.DontRequireReceiver);
				} else if (Inventory.lang == 4) 
				{
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Jetzt viskos Soda werden — ein hervorragendes Reinigungsmittel.", SendMessageOptions.DontRequireReceiver);
				}
			} else if (inven.invObjName == "SodaWet" && ButBathroom.water == 1) {
				if (Inventory.lang == 1) 
				{
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Сода достаточно вязкая, не стоит добавлять больше воды.", SendMessageOptions.DontRequireReceiver);
				} else if (Inventory.lang == 2) 
				{
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Soda is viscous enough, no need to add more water.", SendMessageOptions.DontRequireReceiver);
				} else if (Inventory.lang == 3) 
				{
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Le soda est assez visqueux, pas besoin d'ajouter plus d'eau.", SendMessageOptions.DontRequireReceiver);
				} else if (Inventory.lang == 4) 
				{
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Soda ist ausreichend viskos. Keine Notwendigkeit, mehr Wasser hinzufügen.", SendMessageOptions.DontRequireReceiver);
				}
			} else {
			GameObject.Find ("ContrlPanel").BroadcastMessage ("cantUse", SendMessageOptions.DontRequireReceiver);
			}
	} else if (gameObject.name == "tolkan") {
			if (inven.invObjName == string.Empty || inven.invObjName == null) {
				// dinnerKey becomes 1 in the keyDinner branch, so once the key is taken a bare
				// click here only plays the waterfall sound and shows text.
				if (ButBathroom.dinnerKey == 1)
				{
					
					GameObject.Find("waterfall").GetComponent<AudioSource>().Play();
					if (Inventory.lang == 1) 
					{
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Несмотря на запущенность этого дома, вода в нем по-прежнему есть.", SendMessageOptions.DontRequireReceiver);
					} else if (Inventory.lang == 2) 
					{
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Well, at least it has running water. Works fine.", SendMessageOptions.DontRequireReceiver);
					} else if (Inventory.lang == 3) 
					{
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Bon, au moins, il y a de l'eau. Ça marche bien.", SendMessageOptions.DontRequireReceiver);
					} else if (Inventory.lang == 4) 
					{
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Trotz die Verwahrlosung des Hauses, ist das Wasser immer noch da.", SendMessageOptions.DontRequireReceiver);
					}
				} else if (inven.invList.Count < 6) {
				Analytics.CustomEvent("TakeDinnerKey");
				// Shows the key as a close-up: its sprite and collider turn on, and colOff, hide
				// and blurAll are broadcast. The keyDinner branch undoes this with colOn and
				// blurOff.
				GetComponent<BoxCollider2D>().enabled = false;
				GameObject.Find ("takeKey").GetComponent<AudioSource>().Play();
				GameObject.Find("keyDinner").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find("keyDinner").GetComponent<BoxCollider2D>().enabled = true;
				GameObject.Find("Script").BroadcastMessage("colOff", SendMessageOptions.DontRequireReceiver);
				GameObject.Find("Inventory").BroadcastMessage("hide", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("ContrlPanel").BroadcastMessage ("blurAll", SendMessageOptions.DontRequireReceiver);
				} else {
					GameObject.Find("invFull").GetComponent<AudioSource>().Play();
					GameObject.Find ("ContrlPanel").BroadcastMessage ("invFull", SendMessageOptions.DontRequireReceiver);
				}
			} else if (inven.invObjName == "Soda") {
				Analytics.CustomEvent("ToiletWetSoda");

				object[] tempStorage = new object[2];
				tempStorage[0] = "Soda";

				inven.invList.ForEach(delegate(invBase item) {
					if (item.invObjName == "Soda") {
						tempStorage[1] = string.Empty + item.invObjNum;
					}
				});

				GameObject.FindWithTag("inv").BroadcastMessage("DelItem", tempStorage, SendMessageOptions.DontRequireReceiver);
				GameObject.FindWithTag("inv").BroadcastMessage("AddItem", "SodaWet", SendMessageOptions.DontRequireReceiver);
				ButMenu.GameProgress = 14;
				GameObject.Find("vodaSoda").GetComponent<AudioSource>().Play();

				if (Inventory.lang == 1) 
				{
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Не лучший способ размочить соду, но сгодится.", SendMessageOptions.DontRequireReceiver);
				} else if (Inventory.lang == 2) 
				{
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Not the best way to soak soda, but will do.", SendMessageOptions.DontRequireReceiver);
				} else if (Inventory.lang == 3) 
				{
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Ce n'est pas le meilleur moyen de tremper le soda, mais ça fera l'affaire.", SendMessageOptions.DontRequireReceiver);
				} else if (Inventory.lang == 4) 
				{
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Nicht der beste Weg, um Soda zu tränken, aber wird es tun.", SendMessageOptions.DontRequireReceiver);
				}
			} else if (inven.invObjName == "SodaWet") {
				if (Inventory.lang == 1) 
				{
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Сода достаточно вязкая, не стоит добавлять больше воды.", SendMessageOptions.DontRequireReceiver);
				} else if (Inventory.lang == 2) 
				{
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Soda is viscous enough, no need to add more water.", SendMessageOptions.DontRequireReceiver);
				} else if (Inventory.lang == 3) 
				{
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Le soda est assez visqueux, pas besoin d'ajouter plus d'eau.", SendMessageOptions.DontRequireReceiver);
				} else if (Inventory.lang == 4) 
				{
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Soda ist ausreichend viskos. Keine Notwendigkeit, mehr Wasser hinzufügen.", SendMessageOptions.DontRequireReceiver);
				}
			} else {
				GameObject.Find ("ContrlPanel").BroadcastMessage ("cantUse", SendMessageOptions.DontRequireReceiver);
			}
	} else if (gameObject.name == "keyDinner") {
			if (inven.invObjName == string.Empty || inven.invObjName == null) {
				// Adds KeyDinner and sets dinnerKey to 1, which sends later bare clicks on tolkan
				// to the waterfall path.
				GameObject.FindWithTag("inv").BroadcastMessage("AddItem", "KeyDinner", SendMessageOptions.DontRequireReceiver);
				ButBathroom.dinnerKey = 1;
				GameObject.Find("Script").BroadcastMessage("colOn", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("ContrlPanel").BroadcastMessage ("blurOff", SendMessageOptions.DontRequireReceiver);
				// Destroying the key object ends its close-up and stops it from being picked up
				// twice.
				Destroy(gameObject);
			} else {
				GameObject.Find ("ContrlPanel").BroadcastMessage ("cantUse", SendMessageOptions.DontRequireReceiver);
			}
	} else if (gameObject.name == "shtora") {
			if (inven.invObjName == string.Empty || inven.invObjName == null) {
				// The curtain ignores clicks for 0.5 seconds until Time3 turns its collider back
				// on.
				GetComponent<BoxCollider2D>().enabled = false;
				StartCoroutine("Time3");
				// shtora has three states: 0 before the first opening, 1 open and 2 closed. The
				// first click opens the curtain and also plays sawHead and the head text. Later
				// clicks alternate between 1 and 2, turning the nic_head and bath_icon colliders
				// on or off to match.
				if (ButBathroom.shtora == 0) {
					GetComponent<Animation>().Play("shtoraOpen");
					GameObject.Find("nic_head").GetComponent<BoxCollider2D>().enabled = true;
					GameObject.Find("bath_icon").GetComponent<BoxCollider2D>().enabled = true;
					ButBathroom.shtora = 1;
					GameObject.Find("sawHead").GetComponent<AudioSource>().Play();
					textHead();
				} else if (ButBathroom.shtora == 1) {
					Analytics.CustomEvent("OpenShtoraBathroom");
					ButBathroom.shtora = 2;
					GameObject.Find("nic_head").GetComponent<BoxCollider2D>().enabled = false;
					GameObject.Find("bath_icon").GetComponent<BoxCollider2D>().enabled = false;
					GetComponent<Animation>().Play("shtoraClose");
				} else {
					Analytics.CustomEvent("CloseShtoraBathroom");
					ButBathroom.shtora = 1;
					GameObject.Find("nic_head").GetComponent<BoxCollider2D>().enabled = true;
					GameObject.Find("bath_icon").GetComponent<BoxCollider2D>().enabled = true;
					GetComponent<Animation>().Play("shtoraOpen");
				}
				// The openShtora sound plays on every transition, whichever animation was chosen.
				GameObject.Find ("openShtora").GetComponent<AudioSource>().Play();
			} else {
				GameObject.Find ("ContrlPanel").BroadcastMessage ("cantUse", SendMessageOptions.DontRequireReceiver);
			}
	} else if (gameObject.name == "nic_head") {
			// This object can only be clicked while its collider is on, which the curtain branch
			// allows only while shtora is 1.
			if (inven.invObjName == string.Empty || inven.invObjName == null) {
				textHead();
			} else if (inven.invObjName == "Scalpel") {
				Analytics.CustomEvent("HitScalpelHead");
				GetComponent<Animation>().Play("hitHead");
				GameObject.Find("hitHead").GetComponent<AudioSource>().Play();
				if (Inventory.lang == 1) 
				{
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Вы втыкаете скальпель в сгнившую голову, ничего не происходит. Для чего вы сделали это? Похоже вы начинаете терять рассудок.", SendMessageOptions.DontRequireReceiver);
				} else if (Inventory.lang == 2) 
				{
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "You cut the head with a scalpel. Why have you done that? Looks like you're going crazy.", SendMessageOptions.DontRequireReceiver);
				} else if (Inventory.lang == 3) 
				{
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Tu coupes la tête avec un scalpel. Pourquoi est-ce que tu as fait ça ? On dirait que tu deviens fou.", SendMessageOptions.DontRequireReceiver);
				} else if (Inventory.lang == 4) 
				{
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Sie verstopfen Skalpell im morsch Kopf — es passiert nichts. Warum hast du das getan? Es sieht aus wie Sie Urteilskraft verlieren.", SendMessageOptions.DontRequireReceiver);
				}
			} else {
				GameObject.Find ("ContrlPanel").BroadcastMessage ("cantUse", SendMessageOptions.DontRequireReceiver);
			}
	} else if (gameObject.name == "bath_icon") {
			if (inven.invObjName == string.Empty || inven.invObjName == null) {
				// A bare click broadcasts znack to ContrlPanel. Any held item gets cantUse
				// instead.
				GameObject.Find("ContrlPanel").BroadcastMessage("znack", SendMessageOptions.DontRequireReceiver);
			} else {
				GameObject.Find ("ContrlPanel").BroadcastMessage ("cantUse", SendMessageOptions.DontRequireReceiver);
			}
		} else if (gameObject.name == "openShkaf") {
			if (inven.invObjName == string.Empty || inven.invObjName == null) 
			{
				// Progress above 11 unlocks the cupboard. For example, at 12 it opens with the
				// soda shown; at 13 or 14 it opens without the soda; at 11 or less only the
				// lockedShkaf sound plays.
				if (ButMenu.GameProgress > 11) 
				{
					// Opening the close-up turns off this collider, the scene colliders (colOff),
					// the inventory (hide) and the controls. The shkafch branch turns these back
					// on.
					GetComponent<BoxCollider2D>().enabled = false;
					GameObject.Find("Script").BroadcastMessage("colOff", SendMessageOptions.DontRequireReceiver);
					GameObject.Find("Inventory").BroadcastMessage("hide", SendMessageOptions.DontRequireReceiver);
					GameObject.Find ("ContrlPanel").BroadcastMessage ("HideControls", SendMessageOptions.DontRequireReceiver);
					GameObject.Find("shkafch").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("shkafch").GetComponent<PolygonCollider2D>().enabled = true;

					if (ButMenu.GameProgress < 13) 
					{
						GameObject.Find("soda").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("soda").GetComponent<BoxCollider2D>().enabled = true;
					}
				} 
				else 
				{
					GameObject.Find("lockedShkaf").GetComponent<AudioSource>().Play();
				}
			} else {
				GameObject.Find ("ContrlPanel").BroadcastMessage ("cantUse", SendMessageOptions.DontRequireReceiver);
			}
		} else if (gameObject.name == "shkafch") {
			if (inven.invObjName == string.Empty || inven.invObjName == null) 
			{
				// Closing the close-up reverses the openShkaf branch: it hides the close-up and
				// broadcasts colOn, ShowControls and Showbut with 4, and it re-enables openShkaf's
				// collider.
				GetComponent<PolygonCollider2D>().enabled = false;
				GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("Script").BroadcastMessage("colOn", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("ContrlPanel").BroadcastMessage ("ShowControls", SendMessageOptions.DontRequireReceiver);
				GameObject.Find("ContrlPanel").BroadcastMessage("Showbut", 4, SendMessageOptions.DontRequireReceiver);
				GameObject.Find("openShkaf").GetComponent<BoxCollider2D>().enabled = true;

			// Before the soda is taken, progress is below 13 and the soda sprite is hidden
			// together with the close-up. Taking it sets progress to 13, so this is skipped from
			// then on.
			if (ButMenu.GameProgress < 13) {
				
				GameObject.Find("soda").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("soda").GetComponent<BoxCollider2D>().enabled = false;
			}

			// Shows the pickup text once and clears the flag, so later closings stay silent.
			if (takeSoda) 
			{
				takeSoda = false;
				if (Inventory.lang == 1) 
				{
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Вы взяли из шкафчика пакет пищевой соды, ядреная штука.", SendMessageOptions.DontRequireReceiver);
				} else if (Inventory.lang == 2) 
				{
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "You pick up baking soda.", SendMessageOptions.DontRequireReceiver);
				} else if (Inventory.lang == 3) 
				{
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Tu récupères du bicarbonate de soude.", SendMessageOptions.DontRequireReceiver);
				} else if (Inventory.lang == 4) 
				{
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Sie nahm aus dem Schrank ein Paket von Backpulver, kräftig Sache.", SendMessageOptions.DontRequireReceiver);
				}
			}

		} else {
				GameObject.Find ("ContrlPanel").BroadcastMessage ("cantUse", SendMessageOptions.DontRequireReceiver);
			}
		} else if (gameObject.name == "soda") {
			if (inven.invObjName == string.Empty || inven.invObjName == null) 
			{
				// Uses the same six-entry inventory check as the key.
				if (inven.invList.Count < 6) 
				{
					Analytics.CustomEvent("TakeSoda");
					// Clicks on the close-up are ignored for 2 seconds while the takeSoda
					// animation plays. waitTakeSoda turns the close-up's collider back on.
					GameObject.Find("shkafch").GetComponent<PolygonCollider2D>().enabled = false;
					StartCoroutine("waitTakeSoda");
					GameObject.FindWithTag("inv").BroadcastMessage("AddItem", "Soda", SendMessageOptions.DontRequireReceiver);
					// Setting progress to 13 stops openShkaf and shkafch from switching the soda
					// sprite and collider from now on.
					ButMenu.GameProgress = 13;
					GetComponent<Animation>().Play("takeSoda");
					// Read when the close-up is next clicked, which shows the pickup text.
					takeSoda = true;
				} 
				else 
				{
					GameObject.Find("invFull").GetComponent<AudioSource>().Play();
					GameObject.Find ("ContrlPanel").BroadcastMessage ("invFull", SendMessageOptions.DontRequireReceiver);
				}
			} else {
				GameObject.Find ("ContrlPanel").BroadcastMessage ("cantUse", SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	/// <summary>
	/// Shared by the first opening of the curtain and by bare clicks on the head. It sends the same
	/// text for each language in both cases.
	/// </summary>
	void textHead() {
		if (Inventory.lang == 1) {
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "О черт! В ванной лежит полуразложившаяся голова. Что происходит в этом доме?!", SendMessageOptions.DontRequireReceiver);
		} else if (Inventory.lang == 2) {
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Damn it! There's a rotten head in the tub! What the hell?!", SendMessageOptions.DontRequireReceiver);
		}
        else if (Inventory.lang == 3) {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Bon sang ! Il y a une foutue tête dans la baignoire ! Et merde?!", SendMessageOptions.DontRequireReceiver);
        } else if (Inventory.lang == 4) {
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Oh, Scheiße! Das Bad ist halb morsch Kopf. Was passiert in diesem Haus?", SendMessageOptions.DontRequireReceiver);
		}
	}

	/// <summary>
	/// Fades the sprite in over 21 steps, 0.04 seconds apart. Alpha starts at 0 and rises by 0.05
	/// per step, so the last step is set at about 1.0, about 0.84 seconds in. Only then does the
	/// collider accept clicks again.
	/// </summary>
	IEnumerator Time() {
		float b = 0f;
		for (float t = 0; t < 21; t++) {
			GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, b);
			yield return new WaitForSeconds(0.04f);
			b += 0.05f;
		}
		GetComponent<BoxCollider2D>().enabled = true;
	}

	/// <summary>
	/// Mirrors Time: alpha drops from 1 by 0.05 per step over 21 steps, to about 0. Then the
	/// collider turns back on and the waterLoop sound stops.
	/// </summary>
	IEnumerator Time2() {
		float b = 1f;
		for (float t = 0; t < 21; t++) {
			GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, b);
			yield return new WaitForSeconds(0.04f);
			b -= 0.05f;
		}
		GetComponent<BoxCollider2D>().enabled = true;
		GameObject.Find("waterLoop").GetComponent<AudioSource>().Stop();
		// The Animator is turned off only after 1.5 more seconds. A click that turns the water
		// back on during this wait stops this coroutine, so the Animator stays on.
		yield return new WaitForSeconds(1.5f);
		GetComponent<Animator>().enabled = false;
	}

	/// <summary>
	/// Only re-enables the curtain's collider after the 0.5-second lockout.
	/// </summary>
	IEnumerator Time3() {
		yield return new WaitForSeconds(0.5f);
		GetComponent<BoxCollider2D>().enabled = true;
	}

	/// <summary>
	/// Only re-enables the close-up's collider after the 2-second soda pickup.
	/// </summary>
	IEnumerator waitTakeSoda() {
		yield return new WaitForSeconds(2f);
		GameObject.Find("shkafch").GetComponent<PolygonCollider2D>().enabled = true;
	}
}
