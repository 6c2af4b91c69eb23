/*
 * Handles mouse clicks on the objects of one room, with the object's GameObject name choosing the
 * behaviour: picking up the tape or scalpel, inspecting and then dropping the picture, touching
 * the doll, or clicking the room icon. Almost every branch needs inven.invObjName to be null or
 * empty; otherwise it broadcasts cantUse to ContrlPanel. Progress is kept in static fields on
 * ButBobina (bobina1, scalpel, picture, showDoll), so the branch a click takes depends on earlier
 * clicks. Timed effects run in coroutines started by method name, so renaming those methods breaks
 * the calls without any compile error.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.SceneManagement;

public class But201Touch : MonoBehaviour
{
	/// <summary>
	/// Unity calls this only when the object has an enabled collider under the pointer, so turning
	/// a collider off elsewhere stops that object's clicks.
	/// </summary>
	void OnMouseDown()
	{
		if (gameObject.name == "bobina")
		{
			// Pickups and most interactions need both checks; a null or empty invObjName is the
			// only state that gets past them.
			if (inven.invObjName == string.Empty || inven.invObjName == null)
			{
				// The inventory holds at most six items; with six already present the invFull
				// sound and message are used and nothing is added.
				if (inven.invList.Count < 6)
				{
					Analytics.CustomEvent("Take1Bobina");
					// colOff runs together with the two-second waitScalpelBobina coroutine, which
					// sends colOn afterwards, so clicks are paused while the take animation plays.
					GameObject.Find("Script").BroadcastMessage("colOff", SendMessageOptions.DontRequireReceiver);
					StartCoroutine("waitScalpelBobina");
					GameObject.FindWithTag("inv").BroadcastMessage("AddItem", "Bobina1", SendMessageOptions.DontRequireReceiver);
					GetComponent<Animation>().Play("takeBobina");
					// Records the pickup in shared static state that other code can read; the
					// scalpel branch sets ButBobina.scalpel the same way.
					ButBobina.bobina1 = 1;
					
					// Languages are numbered 1 to 4; any other value of Inventory.lang leaves the
					// message text unchanged.
					if (Inventory.lang == 1)
					{
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы подбираете с кровати старую бобину, интересно что на ней.", SendMessageOptions.DontRequireReceiver);
					}
					else if (Inventory.lang == 2)
					{
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You pick up an old tape. Looks like it was recorded right here.", SendMessageOptions.DontRequireReceiver);
					}
					else if (Inventory.lang == 3)
					{
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu récupères une vielle cassette. On dirait qu'elle a été enregistré ici.", SendMessageOptions.DontRequireReceiver);
					}
					else if (Inventory.lang == 4)
					{
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie holen die alte Bandrolle mit Bett. Offenbar war es auf diesem Tonbandgerät aufgenommen.", SendMessageOptions.DontRequireReceiver);
					}
				}
				else
				{
					// GameObject.Find returns null when no object has that name, so a missing
					// invFull object throws here.
					GameObject.Find("invFull").GetComponent<AudioSource>().Play();
					GameObject.Find("ContrlPanel").BroadcastMessage("invFull", SendMessageOptions.DontRequireReceiver);
				}
			}
			else
			{
				GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
			}
		}
		else if (gameObject.name == "scalpel")
		{
			// Same gating and pickup sequence as the tape branch, with its own item name,
			// animation and flag.
			if (inven.invObjName == string.Empty || inven.invObjName == null)
			{
				if (inven.invList.Count < 6)
				{
					Analytics.CustomEvent("TakeScalpel");
					GameObject.Find("Script").BroadcastMessage("colOff", SendMessageOptions.DontRequireReceiver);
					StartCoroutine("waitScalpelBobina");
					GameObject.FindWithTag("inv").BroadcastMessage("AddItem", "Scalpel", SendMessageOptions.DontRequireReceiver);
					GetComponent<Animation>().Play("takeScalpel");
					ButBobina.scalpel = 1;
					
					if (Inventory.lang == 1)
					{
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы берете скальпель. Он заржавел, но не потерял остроты.", SendMessageOptions.DontRequireReceiver);
					}
					else if (Inventory.lang == 2)
					{
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You pick up a scalpel. It's rusty but still sharp.", SendMessageOptions.DontRequireReceiver);
					}
					else if (Inventory.lang == 3)
					{
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu récupères un scalpel. Il est rouillé mais il peut toujours couper.", SendMessageOptions.DontRequireReceiver);
					}
					else if (Inventory.lang == 4)
					{
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie nehmen ein Skalpell. Er ist rostig, aber nicht an Schärfe verlieren.", SendMessageOptions.DontRequireReceiver);
					}
				}
				else
				{
					GameObject.Find("invFull").GetComponent<AudioSource>().Play();
					GameObject.Find("ContrlPanel").BroadcastMessage("invFull", SendMessageOptions.DontRequireReceiver);
				}
			}
			else
			{
				GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
			}
		}
		else if (gameObject.name == "picture")
		{
			if (inven.invObjName == string.Empty || inven.invObjName == null)
			{
				// picture works as a small state machine: 0 means not yet inspected, so the first
				// click only shows a description and sets 1; any later click drops it and sets 2.
				if (ButBobina.picture == 0)
				{
					ButBobina.picture = 1;
					
					if (Inventory.lang == 1)
					{
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Реплика картины Иеронима Босха «Увенчание терновым венцом». Висит неровно — хочется поправить.", SendMessageOptions.DontRequireReceiver);
					}
					else if (Inventory.lang == 2)
					{
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "This is a replica of Hieronymus Bosch's \"Christ Crowned with Thorns\". It's hanging crookedly, it would be better to fix it.", SendMessageOptions.DontRequireReceiver);
					}
					else if (Inventory.lang == 3)
					{
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Il s'agit d'une réplique du \" Couronnement d'épines\" de Jerôme Bosch. Il est accroché de travers, il vaut mieux le remettre droit.", SendMessageOptions.DontRequireReceiver);
					}
					else if (Inventory.lang == 4)
					{
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Replik des Hieronymus Bosch \"Die Dornenkrönung\". Hängende uneben — Sie wollen zu beheben.", SendMessageOptions.DontRequireReceiver);
					}
				}
				else
				{
					Analytics.CustomEvent("PictureFall");
					// The safe's collider is switched on here, so the safe becomes clickable only
					// after the picture has fallen.
					GameObject.Find("safe").GetComponent<BoxCollider2D>().enabled = true;
					// Turning off this object's own collider means the picture gets no further
					// OnMouseDown calls, so the drop happens only once.
					GetComponent<BoxCollider2D>().enabled = false;
					
					GameObject.Find("AnchorPic").GetComponent<Animation>().Play("pictureDown");
					GameObject.Find("squeakPicture").GetComponent<AudioSource>().Play();
					
					ButBobina.picture = 2;
					
					if (Inventory.lang == 1)
					{
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы едва касаетесь картины — она с грохотом валится на пол, открывая взору старинный сейф.", SendMessageOptions.DontRequireReceiver);
					}
					else if (Inventory.lang == 2)
					{
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You touch the frame and the picture falls down. You see an old safe.", SendMessageOptions.DontRequireReceiver);
					}
					else if (Inventory.lang == 3)
					{
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu touches le cadre et la peinture tombe. Tu aperçois un vieux coffre-fort.", SendMessageOptions.DontRequireReceiver);
					}
					else if (Inventory.lang == 4)
					{
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie berühren kaum das Bild — Es fällt mit einem Absturz auf den Boden, ein alten Safe enthüllt.", SendMessageOptions.DontRequireReceiver);
					}
				}
			}
			else
			{
				GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
			}
		}
		else if (gameObject.name == "doll")
		{
			if (inven.invObjName == string.Empty || inven.invObjName == null)
			{
				// A showDoll value of 2 gives a harmless scare and moves it to 3; every other
				// value, 3 included, goes to the screamer branch.
				if (ButBobina.showDoll == 2)
				{
					Analytics.CustomEvent("TouchDoll");
					ButBobina.showDoll = 3;
					
					if (Inventory.lang == 1)
					{
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы попытались взять куклу. Грянул гром. Кажется, что в свете молнии вы увидели силуэт.", SendMessageOptions.DontRequireReceiver);
					}
					else if (Inventory.lang == 2)
					{
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You try to pick up the doll, but a lightning strike scares you.", SendMessageOptions.DontRequireReceiver);
					}
					else if (Inventory.lang == 3)
					{
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu essayes de récupérer la poupée, mais un éclair t'effrayes.", SendMessageOptions.DontRequireReceiver);
					}
					else if (Inventory.lang == 4)
					{
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie haben versucht, die Puppe zu nehmen. Donner klang. Sie sah die Silhouette im Licht der Blitze.", SendMessageOptions.DontRequireReceiver);
					}
					
					// Started after the text so the message and the lightning flash appear
					// together.
					StartCoroutine("ShowWoman");
				}
				else
				{
					Analytics.CustomEvent("Doll201Screamer");
					// Clicks, the inventory and the controls are all hidden before the screamer so
					// the player cannot act during the death sequence.
					GameObject.Find("Script").BroadcastMessage("colOff", SendMessageOptions.DontRequireReceiver);
					GameObject.Find("Inventory").BroadcastMessage("hide", SendMessageOptions.DontRequireReceiver);
					GameObject.Find("ContrlPanel").BroadcastMessage("HideControls", SendMessageOptions.DontRequireReceiver);
					
					GameObject.Find("flyscr").GetComponent<Animator>().enabled = true;
					// Playback is stopped before ShowScreamer starts its half-second delay.
					GameObject.Find("Script").BroadcastMessage("stopBobina", SendMessageOptions.DontRequireReceiver);
					StartCoroutine("ShowScreamer");
				}
			}
			else
			{
				GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
			}
		}
		else if (gameObject.name == "201_icon")
		{
			// znack is always sent; cantUse follows only when invObjName holds a value, so the
			// icon responds whether or not an item is held.
			GameObject.Find("ContrlPanel").BroadcastMessage("znack", SendMessageOptions.DontRequireReceiver);
			
			if (!(inven.invObjName == string.Empty || inven.invObjName == null))
			{
				GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
			}
		}
	}
	
	/// <summary>
	/// The woman sprite is visible for only 0.05 seconds, which gives a brief flash in time with
	/// the lightning sound.
	/// </summary>
	IEnumerator ShowWoman ()
	{
		GameObject.Find("lightning").GetComponent<AudioSource>().Play();
		GameObject.Find("woman").GetComponent<SpriteRenderer>().enabled = true;
		yield return new WaitForSeconds(0.05f);
		GameObject.Find("woman").GetComponent<SpriteRenderer>().enabled = false;
	}
	
	/// <summary>
	/// Waits half a second after the Animator on flyscr is enabled, then places flyscr in front and
	/// starts the death sequence.
	/// </summary>
	IEnumerator ShowScreamer ()
	{
		yield return new WaitForSeconds(0.5f);
		// The z of -0.495 and sortingOrder 5 together put flyscr in front of the other sprites.
		GameObject.Find("flyscr").transform.position = new Vector3(0f, 0f, -0.495f);
		GameObject.Find("flyscr").GetComponent<SpriteRenderer>().sortingOrder = 5;
		// Hides the doll's own sprite so that only the screamer image remains.
		GetComponent<SpriteRenderer>().enabled = false;
		// DeadStart goes to the Canvas and its children through BroadcastMessage; a missing
		// receiver is ignored because of DontRequireReceiver.
		GameObject.Find("Canvas").BroadcastMessage("DeadStart", SendMessageOptions.DontRequireReceiver);
		GameObject.Find("screamer").GetComponent<AudioSource>().Play();
	}
	
	/// <summary>
	/// Ends the click pause that the pickup branches begin with colOff, two seconds after a pickup.
	/// </summary>
	IEnumerator waitScalpelBobina ()
	{
		yield return new WaitForSeconds(2f);
		GameObject.Find("Script").BroadcastMessage("colOn", SendMessageOptions.DontRequireReceiver);
	}
	
	/// <summary>
	/// Plays the fallPicture sound; OnMouseDown does not call it, because the drop branch plays
	/// squeakPicture instead.
	/// </summary>
	void pictureFall ()
	{
		GameObject.Find("fallPicture").GetComponent<AudioSource>().Play();
	}
}
