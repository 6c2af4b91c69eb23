/*
 * Handles mouse clicks for several scene objects: one script serves them all and picks its
 * behaviour from the name of the GameObject it sits on. Most branches show or hide sprites and
 * turn colliders on or off, which decides what the next click can reach. close_chem opens the
 * large chemodanBig view with two clickable locks, and closeChem closes it again. open_chem starts
 * a five-page Scenariy sequence that each click advances. The lock branches show a lock with four
 * digit colliders or hide it again. Branches that need an empty hand read the static
 * inven.invObjName, and Inventory.lang picks which language of page sprites is used.
 */
using UnityEngine;

public class chemTouch : MonoBehaviour {
	/// <summary>
	/// Page counter, used only by the Scenariy branch and kept per component instance. It holds the
	/// number of the page that is showing, less one: 0 while page 1 is up. On the fourth click it
	/// becomes 4, so page 4 is hidden and page 5 shown. The fifth click makes it 5, which ends the
	/// sequence and resets it to 0.
	/// </summary>
	int scenNum = 0;
	/// <summary>
	/// Unity calls this when a click lands on one of this object's colliders, so a branch can only
	/// run while its object's collider is enabled.
	/// </summary>
	void OnMouseDown() 
		{
		if (gameObject.name == "close_chem") 
		{
			// A null or empty invObjName counts as an empty hand. Any held item gets the cantUse
			// message instead.
			if (inven.invObjName == string.Empty || inven.invObjName == null)
			{
				GameObject.Find ("Inventory").BroadcastMessage("hide", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("ContrlPanel").BroadcastMessage("blurAll", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("Script").BroadcastMessage ("colOff", SendMessageOptions.DontRequireReceiver);
				// Turning on the closeChem collider gives a way back out, and the two lock
				// colliders make the locks clickable in the large view.
				GameObject.Find ("closeChem").GetComponent<PolygonCollider2D>().enabled = true;
				GameObject.Find ("lockLeftCol").GetComponent<BoxCollider2D>().enabled = true;
				GameObject.Find ("lockRightCol").GetComponent<BoxCollider2D>().enabled = true;
				GameObject.Find ("chemodanBig").GetComponent<SpriteRenderer>().enabled = true;
			}
			else
			{
				GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
			}
				
		} 
		else if (gameObject.name == "open_chem") 
		{
			if (inven.invObjName == string.Empty || inven.invObjName == null)
			{
				// Turns off this object's own collider so it can't be clicked again while pages
				// are showing. The end of the Scenariy sequence turns it back on.
				GetComponent<BoxCollider2D>().enabled = false;
				GameObject.Find ("Inventory").BroadcastMessage("hide", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("ContrlPanel").BroadcastMessage("blurAll", SendMessageOptions.DontRequireReceiver);
				// The Scenariy collider takes the clicks that turn the pages.
				GameObject.Find ("Scenariy").GetComponent<BoxCollider2D>().enabled = true;
				// With lang 1 the page children are named by bare numbers; any other value uses
				// the same numbers with an e suffix.
				if (Inventory.lang == 1)
				{
				GameObject.Find ("Scenariy/1").GetComponent<SpriteRenderer>().enabled = true;
				}
				else
				{
				GameObject.Find ("Scenariy/1e").GetComponent<SpriteRenderer>().enabled = true;
				}
			}
			else
				GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
		} 
		else if (gameObject.name == "Scenariy") 
		{
			if (inven.invObjName == string.Empty || inven.invObjName == null)
			{
				// The sound plays on every page click, including the fifth, which closes the
				// sequence.
				GameObject.Find("paperFlip").GetComponent<AudioSource>().Play();
				scenNum++;
				if(scenNum == 5)
				{
					GetComponent<BoxCollider2D>().enabled = false;
					scenNum = 0;
					// Page 5 is the one showing at this point, so it is the only sprite to hide.
					if (Inventory.lang == 1)
					{
					GameObject.Find ("Scenariy/5").GetComponent<SpriteRenderer>().enabled = false;
					}
					else
					{
					GameObject.Find ("Scenariy/5e").GetComponent<SpriteRenderer>().enabled = false;
					}
					GameObject.Find ("ContrlPanel").BroadcastMessage("blurOff", SendMessageOptions.DontRequireReceiver);
					// Showbut is sent with the argument 4.
					GameObject.Find("ContrlPanel").BroadcastMessage("Showbut", 4, SendMessageOptions.DontRequireReceiver);
					GameObject.Find ("open_chem").GetComponent<BoxCollider2D>().enabled = true;
				}
				else
				{
					if (Inventory.lang == 1)
					{
					 // Child paths are built by string concatenation: with scenNum 2 this hides
					 // Scenariy/2 and shows Scenariy/3.
					 GameObject.Find ("Scenariy/"+scenNum).GetComponent<SpriteRenderer>().enabled = false;
					 GameObject.Find ("Scenariy/"+(scenNum+1)).GetComponent<SpriteRenderer>().enabled = true;
					}
					else
					{
					GameObject.Find ("Scenariy/"+scenNum+"e").GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find ("Scenariy/"+(scenNum+1)+"e").GetComponent<SpriteRenderer>().enabled = true;
					}
				}
			}
			else
				GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
		} 
		else if (gameObject.name == "closeChem") 
		{
			// Undoes close_chem: removes the closeChem collider and the lock colliders, hides the
			// large sprite and sends colOn in place of colOff.
			GetComponent<PolygonCollider2D>().enabled = false;
			GameObject.Find("Script").BroadcastMessage("colOn", SendMessageOptions.DontRequireReceiver);
			GameObject.Find ("ContrlPanel").BroadcastMessage("blurOff", SendMessageOptions.DontRequireReceiver);
			GameObject.Find ("lockLeftCol").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find ("lockRightCol").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find ("chemodanBig").GetComponent<SpriteRenderer>().enabled = false;
		} 
		else if (gameObject.name == "lockLeftCol")
		{
			GetComponent<BoxCollider2D>().enabled = false;
			// closeChem stays off while a lock is open, so the large view can't be closed behind
			// it.
			GameObject.Find ("closeChem").GetComponent<PolygonCollider2D>().enabled = false;
			GameObject.Find("lockLeft").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("lockLeft").GetComponent<PolygonCollider2D>().enabled = true;
			GameObject.Find ("num1").GetComponent<BoxCollider2D>().enabled = true;
			GameObject.Find ("num2").GetComponent<BoxCollider2D>().enabled = true;
			GameObject.Find ("num3").GetComponent<BoxCollider2D>().enabled = true;
			GameObject.Find ("num4").GetComponent<BoxCollider2D>().enabled = true;
			// numCount goes to the digits after their colliders are enabled, from num4 down to
			// num1.
			GameObject.Find ("lockLeft/num4").BroadcastMessage("numCount", SendMessageOptions.DontRequireReceiver);
			GameObject.Find ("lockLeft/num3").BroadcastMessage("numCount", SendMessageOptions.DontRequireReceiver);
			GameObject.Find ("lockLeft/num2").BroadcastMessage("numCount", SendMessageOptions.DontRequireReceiver);
			GameObject.Find ("lockLeft/num1").BroadcastMessage("numCount", SendMessageOptions.DontRequireReceiver);
		}
		else if (gameObject.name == "lockRightCol")
		{
			GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find ("closeChem").GetComponent<PolygonCollider2D>().enabled = false;
			GameObject.Find("lockRight").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("lockRight").GetComponent<PolygonCollider2D>().enabled = true;
			GameObject.Find ("num5").GetComponent<BoxCollider2D>().enabled = true;
			GameObject.Find ("num6").GetComponent<BoxCollider2D>().enabled = true;
			GameObject.Find ("num7").GetComponent<BoxCollider2D>().enabled = true;
			GameObject.Find ("num8").GetComponent<BoxCollider2D>().enabled = true;
			GameObject.Find ("lockRight/num8").BroadcastMessage("numCount", SendMessageOptions.DontRequireReceiver);
			GameObject.Find ("lockRight/num7").BroadcastMessage("numCount", SendMessageOptions.DontRequireReceiver);
			GameObject.Find ("lockRight/num6").BroadcastMessage("numCount", SendMessageOptions.DontRequireReceiver);
			GameObject.Find ("lockRight/num5").BroadcastMessage("numCount", SendMessageOptions.DontRequireReceiver);
		}
		else if (gameObject.name == "lockLeft")
		{
			GetComponent<PolygonCollider2D>().enabled = false;
			GameObject.Find ("num1").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find ("num2").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find ("num3").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find ("num4").GetComponent<BoxCollider2D>().enabled = false;
			GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("lockLeftCol").GetComponent<BoxCollider2D>().enabled = true;
			// !x == true is the same as x == false. closeChem comes back only when the other
			// lock's sprite is already hidden, so it stays off while either lock is open.
			if(!GameObject.Find("lockRight").GetComponent<SpriteRenderer>().enabled == true)
			{
			GameObject.Find ("closeChem").GetComponent<PolygonCollider2D>().enabled = true;
			}
			// Hides this lock's digit sprites. Their colliders were turned off above.
			GameObject.Find("lockLeft/num4").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("lockLeft/num3").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("lockLeft/num2").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("lockLeft/num1").GetComponent<SpriteRenderer>().enabled = false;
		}
		else if (gameObject.name == "lockRight")
		{
			GetComponent<PolygonCollider2D>().enabled = false;
			GameObject.Find ("num5").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find ("num6").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find ("num7").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find ("num8").GetComponent<BoxCollider2D>().enabled = false;
			GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("lockRightCol").GetComponent<BoxCollider2D>().enabled = true;
			// Same check as in the lockLeft branch, mirrored: closeChem returns only if lockLeft
			// is hidden.
			if(!GameObject.Find("lockLeft").GetComponent<SpriteRenderer>().enabled == true)
			{
			GameObject.Find ("closeChem").GetComponent<PolygonCollider2D>().enabled = true;
			}
			GameObject.Find("lockRight/num8").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("lockRight/num7").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("lockRight/num6").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("lockRight/num5").GetComponent<SpriteRenderer>().enabled = false;
		}
		}
}
