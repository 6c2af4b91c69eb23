/*
 * Handles clicks on the scene's interactive objects and opens or closes three close-up views (a
 * picture, the space under a bed, and a typewriter), choosing what to do by the clicked
 * GameObject's name. Every branch first requires that no inventory item is selected
 * (inven.invObjName null or empty); otherwise it broadcasts "cantUse" to ContrlPanel. Opening a
 * view hides the inventory and controls and sends "colOff" to the Script object, and the matching
 * close branch sends "ShowControls", "Showbut" with 4 and "colOn". State is shared through static
 * fields on ButPicture, inven and Inventory: openPicture picks the picture variant, takeFlashLight
 * records whether the flashlight was taken, and screamerPicture decides which light and scare
 * messages go out.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Analytics;
/// <summary>
/// Behaviour depends only on gameObject.name, so this component does something only on objects
/// whose names match a check below; a renamed object falls through every branch and ignores clicks.
/// </summary>
public class butPictureTouch : MonoBehaviour {

    /// <summary>
    /// Unity calls OnMouseDown only when this object's collider is clicked, so every collider
    /// disabled below also blocks further clicks on that object until it is enabled again.
    /// </summary>
    void OnMouseDown () {
		if (gameObject.name=="202_icon") {
			if (inven.invObjName==string.Empty||inven.invObjName==null) {GameObject.Find("ContrlPanel").BroadcastMessage("znack", SendMessageOptions.DontRequireReceiver);}
			else GameObject.Find ("ContrlPanel").BroadcastMessage ("cantUse", SendMessageOptions.DontRequireReceiver); 
		}
        else if (gameObject.name == "picAgly")
        {
            if (inven.invObjName == string.Empty  || inven.invObjName == null)
            {
                //mark_analytics
                Analytics.CustomEvent("Look202Picture");
                // Turning off this collider stops the picture from being clicked again while the
                // close-up is open; the view is left through the closePicture collider enabled
                // below.
                GetComponent<PolygonCollider2D>().enabled = false;
                GameObject.Find("Inventory").BroadcastMessage("hide", SendMessageOptions.DontRequireReceiver);
                GameObject.Find("ContrlPanel").BroadcastMessage("HideControls", SendMessageOptions.DontRequireReceiver);
                GameObject.Find("Script").BroadcastMessage ("colOff", SendMessageOptions.DontRequireReceiver);
                // The "picture" sprite is always shown, and openPicture 0, 1 or 2 adds pic1, pic2
                // or pic3 on top; any other value adds none.
                GameObject.Find("picture").GetComponent<SpriteRenderer>().enabled = true;
                if (ButPicture.openPicture == 0)
                {
                    GameObject.Find("pic1").GetComponent<SpriteRenderer>().enabled = true;
                }
                else if (ButPicture.openPicture == 1)
                {
                    GameObject.Find("pic2").GetComponent<SpriteRenderer>().enabled = true;
                }
                else if (ButPicture.openPicture == 2)
                {
                    GameObject.Find("pic3").GetComponent<SpriteRenderer>().enabled = true;
                }
                // Makes the closePicture branch clickable; that branch disables this collider
                // again when the view closes.
                GameObject.Find("closePicture").GetComponent<BoxCollider2D>().enabled = true;

                // Before the flashlight is taken only "stopCorSvet" is sent. Afterwards the two
                // checks are independent: screamerPicture 0 or 1 sends both "stopLightOff" and
                // "stopScreamer", 2 sends only "stopScreamer", and 3 or more sends neither.
                // underBed and typewriter repeat this rule.
                if (ButPicture.takeFlashLight == 0)
                {
                    GameObject.Find("Script").BroadcastMessage("stopCorSvet", SendMessageOptions.DontRequireReceiver);
                }
                else
                {
                    
                    if (ButPicture.screamerPicture < 2)
                    {
                        GameObject.Find("Script").BroadcastMessage("stopLightOff", SendMessageOptions.DontRequireReceiver);
                    }
                   
                    
                    if (ButPicture.screamerPicture < 3)
                    {
                        GameObject.Find("Script").BroadcastMessage("stopScreamer", SendMessageOptions.DontRequireReceiver);
                    }
                }
                
            }
            else GameObject.Find ("ContrlPanel").BroadcastMessage ("cantUse", SendMessageOptions.DontRequireReceiver); 
        }
        else if (gameObject.name == "closePicture")
        {
            if (inven.invObjName == string.Empty || inven.invObjName == null)
            {
                // The same openPicture value picks which pic sprite to hide, so if openPicture
                // changes while the picture is open, the sprite shown on opening stays visible.
                GetComponent<BoxCollider2D>().enabled = false;
                GameObject.Find("ContrlPanel").BroadcastMessage("ShowControls", SendMessageOptions.DontRequireReceiver);
                GameObject.Find("ContrlPanel").BroadcastMessage("Showbut", 4, SendMessageOptions.DontRequireReceiver);
                GameObject.Find("Script").BroadcastMessage ("colOn", SendMessageOptions.DontRequireReceiver);
                GameObject.Find("picture").GetComponent<SpriteRenderer>().enabled = false;
                if (ButPicture.openPicture == 0)
                {
                    GameObject.Find("pic1").GetComponent<SpriteRenderer>().enabled = false;
                }
                else if (ButPicture.openPicture == 1)
                {
                    GameObject.Find("pic2").GetComponent<SpriteRenderer>().enabled = false;
                }
                else if (ButPicture.openPicture == 2)
                {
                    GameObject.Find("pic3").GetComponent<SpriteRenderer>().enabled = false;
                }
                if (ButPicture.takeFlashLight == 0)
                {
                    GameObject.Find("Script").BroadcastMessage("underBedSvet", SendMessageOptions.DontRequireReceiver);
                }
                else if (ButPicture.openPicture == 0) 
                { 
                    
                    // screamerPicture 0 or 1 sends "lightOff". A value of 2 shows the lightOff
                    // overlay, or, when inven.flashLightOn is non-zero, the flashlightOn overlay
                    // plus "startScreamer". A value of 3 or more sends nothing.
                    if (ButPicture.screamerPicture < 2)
                    {
                        GameObject.Find("Script").BroadcastMessage("lightOff", SendMessageOptions.DontRequireReceiver);
                    }

                    if (ButPicture.screamerPicture == 2)
                    {
                        if (inven.flashLightOn == 0)
                        {
                            GameObject.Find("lightOff").GetComponent<SpriteRenderer>().enabled = true;
                        }
                        else
                        {
                            GameObject.Find("flashlightOn").GetComponent<SpriteRenderer>().enabled = true;
                            GameObject.Find("Script").BroadcastMessage("startScreamer", SendMessageOptions.DontRequireReceiver);
                        }
                    }
                
                }
            }
            else GameObject.Find ("ContrlPanel").BroadcastMessage ("cantUse", SendMessageOptions.DontRequireReceiver); 
        }
        
        else if (gameObject.name == "underBed")
        {
            if (inven.invObjName == string.Empty || inven.invObjName == null)
            {
                // Unlike picAgly, this object shows its own sprite as the close-up and disables
                // its own BoxCollider2D.
                GetComponent<BoxCollider2D>().enabled = false;
                GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("Inventory").BroadcastMessage("hide", SendMessageOptions.DontRequireReceiver);
                GameObject.Find("ContrlPanel").BroadcastMessage("HideControls", SendMessageOptions.DontRequireReceiver);
                GameObject.Find("Script").BroadcastMessage ("colOff", SendMessageOptions.DontRequireReceiver);
                // While takeFlashLight is 0, the flashlight object's sprite and collider are
                // switched on so the flashlight branch below can be clicked; once it is taken they
                // stay off here.
                if (ButPicture.takeFlashLight == 0) 
                {
                    GameObject.Find("flashlight").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("flashlight").GetComponent<BoxCollider2D>().enabled = true;
                    GameObject.Find("Script").BroadcastMessage("flashlight", SendMessageOptions.DontRequireReceiver);
                    GameObject.Find("Script").BroadcastMessage("stopCorSvet", SendMessageOptions.DontRequireReceiver);
                }
                else 
                {
                    
                    if (ButPicture.screamerPicture < 2)
                    {
                        GameObject.Find("Script").BroadcastMessage("stopLightOff", SendMessageOptions.DontRequireReceiver);
                    }

                    if (ButPicture.screamerPicture < 3)
                    {
                        GameObject.Find("Script").BroadcastMessage("stopScreamer", SendMessageOptions.DontRequireReceiver);
                    }
                }
                // This is the exit from the bed view; the flashlight branch briefly disables this
                // same collider while the take animation plays.
                GameObject.Find("closeBed").GetComponent<PolygonCollider2D>().enabled = true;
            }
            else GameObject.Find ("ContrlPanel").BroadcastMessage ("cantUse", SendMessageOptions.DontRequireReceiver); 
        }
        else if (gameObject.name == "closeBed")
        {
            if (inven.invObjName == string.Empty || inven.invObjName == null)
            {

                GetComponent<PolygonCollider2D>().enabled = false;
                GameObject.Find("ContrlPanel").BroadcastMessage("ShowControls", SendMessageOptions.DontRequireReceiver);
                GameObject.Find("ContrlPanel").BroadcastMessage("Showbut", 4, SendMessageOptions.DontRequireReceiver);
                GameObject.Find("Script").BroadcastMessage ("colOn", SendMessageOptions.DontRequireReceiver);
                GameObject.Find("underBed").GetComponent<SpriteRenderer>().enabled = false;
                // Before the flashlight is taken, closing hides the flashlight and "light"
                // sprites, then sends "stopCorLight" followed by "underBedSvet".
                if (ButPicture.takeFlashLight == 0)
                {
                    GameObject.Find("flashlight").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("flashlight").GetComponent<BoxCollider2D>().enabled = false;
                    GameObject.Find("light").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("Script").BroadcastMessage("stopCorLight", SendMessageOptions.DontRequireReceiver);
                    GameObject.Find("Script").BroadcastMessage("underBedSvet", SendMessageOptions.DontRequireReceiver);
                }
                else if (ButPicture.openPicture == 0)
                {
                    // Trace with the flashlight taken, openPicture 0 and screamerPicture 0: the
                    // value becomes 1 and the text is shown, then the next check (1 < 2) sends
                    // "lightOff" on the same click. Later closes skip the text because the value
                    // is no longer below 1.
                    if (ButPicture.screamerPicture < 1)
                    {
                        ButPicture.screamerPicture = 1;
                        // Inventory.lang 1 to 4 selects the message language; any other value
                        // sends no text, but screamerPicture has already been raised to 1.
                        if (Inventory.lang == 1) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вылезая из под кровати, вы почувствовали холод. В комнате что-то изменилось.", SendMessageOptions.DontRequireReceiver);
                        else if (Inventory.lang == 2) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You feel the room is getting colder. Something has changed...", SendMessageOptions.DontRequireReceiver);
                        else if (Inventory.lang == 3) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu sens que la pièce devient de plus en plus froide. Quelque chose a changé...", SendMessageOptions.DontRequireReceiver);
                        else if (Inventory.lang == 4) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Raus aus unter dem Bett, fühlen Sie sich kalt. Etwas hat sich in den Raum verändert.", SendMessageOptions.DontRequireReceiver);
                    }
                    if (ButPicture.screamerPicture < 2)
                    {
                        GameObject.Find("Script").BroadcastMessage("lightOff", SendMessageOptions.DontRequireReceiver);
                    }

                    if (ButPicture.screamerPicture == 2)
                    {
                        if (inven.flashLightOn == 0)
                        {
                            GameObject.Find("lightOff").GetComponent<SpriteRenderer>().enabled = true;
                        }
                        else
                        {
                            GameObject.Find("flashlightOn").GetComponent<SpriteRenderer>().enabled = true;
                            GameObject.Find("Script").BroadcastMessage("startScreamer", SendMessageOptions.DontRequireReceiver);
                        }
                    }
                }
            }
            else GameObject.Find ("ContrlPanel").BroadcastMessage ("cantUse", SendMessageOptions.DontRequireReceiver); 
        }
        else if (gameObject.name == "flashlight")
        {
            if (inven.invObjName == string.Empty || inven.invObjName == null)
            {
                // Taking the flashlight needs fewer than six entries in inven.invList; with six or
                // more, the invFull sound and message play instead and nothing changes.
                if (inven.invList.Count < 6)
                {
                    //mark_analytics
                    Analytics.CustomEvent("TakeFlashLight");
                    // closeBed is turned off here and waitTakeFlashLight turns it back on after 2
                    // seconds, so the bed view cannot be closed during that window.
                    GameObject.Find("closeBed").GetComponent<PolygonCollider2D>().enabled = false;
                    StartCoroutine("waitTakeFlashLight");
                    // FindWithTag returns one object tagged "inv", and the broadcast reaches that
                    // object and its children.
                    GameObject.FindWithTag("inv").BroadcastMessage("AddItem", "FlashLight", SendMessageOptions.DontRequireReceiver);
                    // From now on every branch in this file sends the screamerPicture-based
                    // messages instead of the "Svet" ones, and underBed no longer shows the
                    // flashlight.
                    ButPicture.takeFlashLight = 1;
                    GetComponent<Animation>().Play("takeFlashLight");
                    GameObject.Find("light").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("Script").BroadcastMessage("stopCorLight", SendMessageOptions.DontRequireReceiver);
                    // The delayed "locked" sound is scheduled only while openPicture is still 0.
                    if (ButPicture.openPicture == 0)
                    {
                        StartCoroutine("time");
                    }
                    
                }
                
                else 
                {
                    GameObject.Find("invFull").GetComponent<AudioSource>().Play();
                    GameObject.Find("ContrlPanel").BroadcastMessage("invFull", SendMessageOptions.DontRequireReceiver);
                }
            }
            else GameObject.Find ("ContrlPanel").BroadcastMessage ("cantUse", SendMessageOptions.DontRequireReceiver); 
        }
        else if (gameObject.name == "typewriter")
        {
            if (inven.invObjName == string.Empty || inven.invObjName == null)
            {
                // The typewriter shows its own sprite and clears ButPicture.handsome on every
                // open, so a value stored there does not carry over between visits.
                GetComponent<SpriteRenderer>().enabled = true;
                ButPicture.handsome = string.Empty;
                GameObject.Find("Inventory").BroadcastMessage("hide", SendMessageOptions.DontRequireReceiver);
                GameObject.Find("ContrlPanel").BroadcastMessage("HideControls", SendMessageOptions.DontRequireReceiver);
                GameObject.Find("Script").BroadcastMessage ("colOff", SendMessageOptions.DontRequireReceiver);
                if (ButPicture.takeFlashLight == 0)
                {
                    GameObject.Find("Script").BroadcastMessage("stopCorSvet", SendMessageOptions.DontRequireReceiver);
                }
                else
                {
                    
                    if (ButPicture.screamerPicture < 2)
                    {
                        GameObject.Find("Script").BroadcastMessage("stopLightOff", SendMessageOptions.DontRequireReceiver);
                    }

                    
                    if (ButPicture.screamerPicture < 3)
                    {
                        GameObject.Find("Script").BroadcastMessage("stopScreamer", SendMessageOptions.DontRequireReceiver);
                    }
                }
                // GetComponentsInChildren searches the typewriter object itself as well as its
                // children, and by default skips inactive children. Every collider returned except
                // the one at index 0 is enabled, so the first keeps its current state.
                Collider2D[] colliders = gameObject.GetComponentsInChildren<Collider2D>();
          
                for (int i = 0; i < colliders.Length; i++)
                {
                    Collider2D c = colliders[i];
                    if (i != 0) c.enabled = true;
                }
                // Makes the closeType branch clickable to leave the typewriter view.
                GameObject.Find("closeType").GetComponent<BoxCollider2D>().enabled = true;
            }
            else GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
        }
        else if (gameObject.name == "closeType")
        {
            if (inven.invObjName == string.Empty || inven.invObjName == null)
            {
                GetComponent<BoxCollider2D>().enabled = false;
                GameObject.Find("ContrlPanel").BroadcastMessage("ShowControls", SendMessageOptions.DontRequireReceiver);
                GameObject.Find("ContrlPanel").BroadcastMessage("Showbut", 4, SendMessageOptions.DontRequireReceiver);
                GameObject.Find("Script").BroadcastMessage ("colOn", SendMessageOptions.DontRequireReceiver);
                GameObject.Find("typewriter").GetComponent<SpriteRenderer>().enabled = false;
                // Same index rule as on opening: index 0 is left alone and the rest are disabled.
                // The array order must match between the two calls for opening and closing to pair
                // up.
                Collider2D[] colliders = GameObject.Find("typewriter").GetComponentsInChildren<Collider2D>();

                for (int i = 0; i < colliders.Length; i++)
                {
                    Collider2D c = colliders[i];
                    if (i != 0) c.enabled = false;
                }

                // Runs only with openPicture above 0 and screamerPicture 2. It sets
                // screamerPicture back to 0, hides both overlays and shows the lights-back text.
                // Because the block below needs openPicture 0, the two never both act on one
                // click; for example, openPicture 1, screamerPicture 2 and the flashlight taken
                // give the reset and nothing more.
                if (ButPicture.openPicture > 0 && ButPicture.screamerPicture == 2)
                {
                    ButPicture.screamerPicture = 0;
                    GameObject.Find("lightOff").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("flashlightOn").GetComponent<SpriteRenderer>().enabled = false;
                    // Inventory.lang outside 1 to 4 skips the text, but the reset above has
                    // already happened.
                    if (Inventory.lang == 1) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Свет загорелся. Странно, кажется в комнате что-то изменилось.", SendMessageOptions.DontRequireReceiver);
                    else if (Inventory.lang == 2) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Lights are back. That's strange. You feel something has changed.", SendMessageOptions.DontRequireReceiver);
                    else if (Inventory.lang == 3) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Les lumières sont de retour. Bizarre. Tu sens que quelque chose a changé.", SendMessageOptions.DontRequireReceiver);
                    else if (Inventory.lang == 4) GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Licht wird eingeschaltet. Sonderbar, es scheint, dass in dem Raum verändert hatte.", SendMessageOptions.DontRequireReceiver);

                }

                // Before the flashlight is taken, only "underBedSvet" is sent; otherwise the
                // checks mirror closePicture and closeBed.
                if (ButPicture.takeFlashLight == 0)
                {
                    GameObject.Find("Script").BroadcastMessage("underBedSvet", SendMessageOptions.DontRequireReceiver);
                }
                else if (ButPicture.openPicture == 0)
                {
                    if (ButPicture.screamerPicture < 2)
                    {
                        GameObject.Find("Script").BroadcastMessage("lightOff", SendMessageOptions.DontRequireReceiver);
                    }

                    if (ButPicture.screamerPicture == 2)
                    {
                        if (inven.flashLightOn == 0)
                        {
                            GameObject.Find("lightOff").GetComponent<SpriteRenderer>().enabled = true;
                        }
                        else
                        {
                            GameObject.Find("flashlightOn").GetComponent<SpriteRenderer>().enabled = true;
                            GameObject.Find("Script").BroadcastMessage("startScreamer", SendMessageOptions.DontRequireReceiver);
                        }
                    }
                }
            }
            else GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
        }
    }
    /// <summary>
    /// Started by name through StartCoroutine("time"), so renaming this method breaks that call
    /// without a compile error.
    /// </summary>
    IEnumerator time ()
    {
        //Звук комнаты
        yield return new WaitForSeconds(2.5f);
        // Plays the AudioSource on the "locked" object 2.5 seconds after the flashlight is taken.
        GameObject.Find("locked").GetComponent<AudioSource>().Play();
    } 
    /// <summary>
    /// Also started by name from the flashlight branch; after 2 seconds it re-enables the closeBed
    /// collider that the branch disabled.
    /// </summary>
    IEnumerator waitTakeFlashLight ()
    {
        yield return new WaitForSeconds(2f);
        GameObject.Find("closeBed").GetComponent<PolygonCollider2D>().enabled = true;
    }
}
