/*
 * Handles clicks on hallway objects. OnMouseDown branches first on this GameObject's name and then
 * on the string in inven.invObjName, where null and empty take the same path. It reacts by writing
 * static state on ButHallway and ButMenu and by broadcasting messages to objects found by name or
 * tag. A door's ButHallway flag goes from 0 to 1 on the first empty-handed click and to 2 when its
 * matching key is used; using the key also removes it through a DelItem message and disables the
 * door's collider. The broom and bucket check the inventory size, and runManDead reacts to the
 * axe, the revolver or any key.
 */
using UnityEngine;
using UnityEngine.Analytics;

/// <summary>
/// One script serves every clickable hallway object, so the GameObject's name alone picks the
/// behaviour; a name that matches no branch falls through and the click does nothing.
/// </summary>
public class butHallwayTouch : MonoBehaviour {
    /// <summary>
    /// Unity calls OnMouseDown when the pointer is pressed over this object's collider, so
    /// disabling the BoxCollider2D in the key branches is what stops later clicks from reaching
    /// this method.
    /// </summary>
    void OnMouseDown () {
            // Open201 reacts only when inven.invObjName is null or empty; with any other name
            // nothing happens and no message or sound is sent.
            if(this.gameObject.name=="Open201")
            {
            if(inven.invObjName == null || inven.invObjName == string.Empty)
                {
                // The flag moves from 0 to 1 once; later empty-handed clicks find 1 or 2 and skip
                // the broadcast, so showBut fires only on the first visit.
                if (ButHallway.open201 == 0)
                {
                    // The flag is written before broadcasting, so a showBut receiver that reads
                    // ButHallway.open201 already sees 1.
                    ButHallway.open201 = 1;
                    // GameObject.Find returns null when no active object has this name, which
                    // would make this call throw; DontRequireReceiver only suppresses the error
                    // when the object exists but nothing on it handles showBut.
                    GameObject.Find("Script").BroadcastMessage("showBut", SendMessageOptions.DontRequireReceiver);
                }
            }
           }
            else if(this.gameObject.name=="Open202")
            {
                // Open202 has three outcomes: empty-handed it answers like a locked door, another
                // door's key gives wrongKey, and any other name gives cantUse; no branch here
                // opens it.
                if(inven.invObjName == null|| inven.invObjName == string.Empty)
                {
                    if (ButHallway.open202 == 0)
                {
                    ButHallway.open202 = 1;
                    GameObject.Find("Script").BroadcastMessage("showBut", SendMessageOptions.DontRequireReceiver);
                    }
                    // closeDoor and its sound run on every empty-handed click, unlike showBut,
                    // which the flag guards.
                    GameObject.Find("ContrlPanel").BroadcastMessage("closeDoor", SendMessageOptions.DontRequireReceiver);
                    GameObject.Find("closeDoorLeft").GetComponent<AudioSource>().Play();
                }
                else if(inven.invObjName =="KeyHealth" || inven.invObjName =="KeyDinner" || inven.invObjName =="KeyJanitor" || inven.invObjName =="KeyWoods")
                {
                    // The wrong-key list holds the other doors' keys; a name outside the list,
                    // such as Axe or Svabr, reaches the cantUse branch instead.
                    GameObject.Find("ContrlPanel").BroadcastMessage("wrongKey", SendMessageOptions.DontRequireReceiver);
                    GameObject.Find("closeDoorLeft").GetComponent<AudioSource>().Play();
                }
                else
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
                    GameObject.Find("closeDoorLeft").GetComponent<AudioSource>().Play();
                }
            }
            else if(this.gameObject.name=="OpenBathroom")
            {
                // OpenBathroom reacts only to empty-handed clicks and, unlike the other doors,
                // plays no sound and sends no closeDoor.
                if(inven.invObjName == null|| inven.invObjName == string.Empty)
                {
                    if (ButHallway.openBathroom == 0)
                {
                    ButHallway.openBathroom = 1;
                    GameObject.Find("Script").BroadcastMessage("showBut", SendMessageOptions.DontRequireReceiver);
                    }
                   }
            }
            else if(this.gameObject.name=="OpenHore")
            {
                if(inven.invObjName == null|| inven.invObjName == string.Empty)
                {
                    if (ButHallway.openHore == 0)
                    {
                        ButHallway.openHore = 1;
                        GameObject.Find("Script").BroadcastMessage("showBut", SendMessageOptions.DontRequireReceiver);
                    }
                    // OpenHore plays the closeDoorLeft sound, like Open202.
                    GameObject.Find("ContrlPanel").BroadcastMessage("closeDoor", SendMessageOptions.DontRequireReceiver);
                    GameObject.Find("closeDoorLeft").GetComponent<AudioSource>().Play();
                }
                else if(inven.invObjName=="KeyHore")
                {
// Matching key path: log an analytics event, find the key's entry number, set the flag to 2,
// refresh through showBut, disable the collider, remove the key and report the door as opened.
Analytics.CustomEvent("OpenHoreRoom");
                    // tempStorage is the DelItem payload: slot 0 holds the item name and slot 1
                    // its invObjNum as a string, so an entry numbered 3 gives {"KeyHore", "3"}.
                    object[] tempStorage = new object[2];
                    tempStorage[0] = "KeyHore";
                    // ForEach scans the whole list without stopping, so if several entries are
                    // named KeyHore the last one's number wins; if none matches, slot 1 stays
                    // null.
                    inven.invList.ForEach(delegate(invBase item) {
                        if(item.invObjName == "KeyHore"){
                            tempStorage[1] = "" + item.invObjNum;
                        }
                    });
                    // The assignment is unconditional, so the flag can jump straight from 0 to 2
                    // when the key is used before any empty-handed click.
                    ButHallway.openHore = 2;
                    GameObject.Find("Script").BroadcastMessage("showBut", SendMessageOptions.DontRequireReceiver);
                    // With the collider off, OnMouseDown no longer fires for this object, so
                    // neither the locked-door path nor the key path can run here again.
                    this.GetComponent<BoxCollider2D>().enabled = false;
                    // FindWithTag returns one active object tagged inv, and DelItem reaches only
                    // that object and its children.
                    GameObject.FindWithTag("inv").BroadcastMessage("DelItem", tempStorage, SendMessageOptions.DontRequireReceiver);
                    GameObject.Find("ContrlPanel").BroadcastMessage("openedDoor", SendMessageOptions.DontRequireReceiver);
                }
                else if(inven.invObjName =="KeyHealth" || inven.invObjName =="KeyDinner" || inven.invObjName =="KeyJanitor" || inven.invObjName =="KeyWoods")
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("wrongKey", SendMessageOptions.DontRequireReceiver);
                    GameObject.Find("closeDoorLeft").GetComponent<AudioSource>().Play();
                }
                else
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
                    GameObject.Find("closeDoorLeft").GetComponent<AudioSource>().Play();
                }
            }
            else if(this.gameObject.name=="OpenDinner")
            {
                // OpenDinner repeats the OpenHore pattern but plays closeDoorRight, and its
                // wrong-key list swaps KeyDinner for KeyHore.
                if(inven.invObjName == null || inven.invObjName == string.Empty)
                {
                    if (ButHallway.openDinner == 0)
                    {
                        ButHallway.openDinner = 1;
                        GameObject.Find("Script").BroadcastMessage("showBut", SendMessageOptions.DontRequireReceiver);
                    }
                    GameObject.Find("ContrlPanel").BroadcastMessage("closeDoor", SendMessageOptions.DontRequireReceiver);
                    GameObject.Find("closeDoorRight").GetComponent<AudioSource>().Play();
                }
                else if(inven.invObjName =="KeyDinner")
                {
    Analytics.CustomEvent("OpenDinnerRoom");
                object[] tempStorage = new object[2];
                    tempStorage[0] = "KeyDinner";
                    inven.invList.ForEach(delegate(invBase item) {
                        if(item.invObjName == "KeyDinner")
                        {
                            tempStorage[1] = "" + item.invObjNum;
                        }
                    });
                    ButHallway.openDinner = 2;
                    GameObject.Find("Script").BroadcastMessage("showBut", SendMessageOptions.DontRequireReceiver);
                    this.GetComponent<BoxCollider2D>().enabled = false;
                    GameObject.FindWithTag("inv").BroadcastMessage("DelItem", tempStorage, SendMessageOptions.DontRequireReceiver);
                    GameObject.Find("ContrlPanel").BroadcastMessage("openedDoor", SendMessageOptions.DontRequireReceiver);
                }
                else if(inven.invObjName =="KeyHealth" || inven.invObjName =="KeyHore" || inven.invObjName =="KeyJanitor" || inven.invObjName =="KeyWoods")
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("wrongKey", SendMessageOptions.DontRequireReceiver);
                    GameObject.Find("closeDoorRight").GetComponent<AudioSource>().Play();
                }
                else
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
                    GameObject.Find("closeDoorRight").GetComponent<AudioSource>().Play();
                }
            }
            else if(this.gameObject.name=="OpenJanitor")
            {
                // OpenJanitor follows the same pattern with closeDoorRight and the KeyJanitor key.
                if(inven.invObjName == null || inven.invObjName == string.Empty)
                {
                    if (ButHallway.openJanitor == 0)
                    {
                        ButHallway.openJanitor = 1;
                        GameObject.Find("Script").BroadcastMessage("showBut", SendMessageOptions.DontRequireReceiver);
                    }
                    GameObject.Find("ContrlPanel").BroadcastMessage("closeDoor", SendMessageOptions.DontRequireReceiver);
                    GameObject.Find("closeDoorRight").GetComponent<AudioSource>().Play();
                }
                else if(inven.invObjName =="KeyJanitor")
                {
Analytics.CustomEvent("OpenJanitorRoom");
                                object[] tempStorage = new object[2];
                    tempStorage[0] = "KeyJanitor";
                    inven.invList.ForEach(delegate(invBase item) {
                        if(item.invObjName == "KeyJanitor")
                        {
                            tempStorage[1] = "" + item.invObjNum;
                        }
                    });
                    ButHallway.openJanitor = 2;
                    GameObject.Find("Script").BroadcastMessage("showBut", SendMessageOptions.DontRequireReceiver);
                    this.GetComponent<BoxCollider2D>().enabled = false;
                    GameObject.FindWithTag("inv").BroadcastMessage("DelItem", tempStorage, SendMessageOptions.DontRequireReceiver);
                    GameObject.Find("ContrlPanel").BroadcastMessage("openedDoor", SendMessageOptions.DontRequireReceiver);
                    // GameProgress is assigned outright rather than raised, so the last door
                    // opened sets the value: opening Woods and then Janitor leaves 9.
                    ButMenu.GameProgress = 9;
                }
                else if(inven.invObjName =="KeyHealth" || inven.invObjName =="KeyHore" || inven.invObjName =="KeyDinner" || inven.invObjName =="KeyWoods")
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("wrongKey", SendMessageOptions.DontRequireReceiver);
                    GameObject.Find("closeDoorRight").GetComponent<AudioSource>().Play();
                }
                else
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
                    GameObject.Find("closeDoorRight").GetComponent<AudioSource>().Play();
                }
            }
            else if(this.gameObject.name=="OpenWoods")
            {
                // OpenWoods follows the same pattern but plays closeDoorFront.
                if(inven.invObjName == null|| inven.invObjName == string.Empty)
                {
                    if (ButHallway.openWoods == 0)
                    {
                        ButHallway.openWoods = 1;
                        GameObject.Find("Script").BroadcastMessage("showBut", SendMessageOptions.DontRequireReceiver);
                    }
                    GameObject.Find("ContrlPanel").BroadcastMessage("closeDoor", SendMessageOptions.DontRequireReceiver);
                    GameObject.Find("closeDoorFront").GetComponent<AudioSource>().Play();
                }
                else if(inven.invObjName =="KeyWoods")
                {
Analytics.CustomEvent("OpenWoodsRoom");
                                object[] tempStorage = new object[2];
                    tempStorage[0] = "KeyWoods";
                    inven.invList.ForEach(delegate(invBase item) {
                        if(item.invObjName == "KeyWoods")
                        {
                            tempStorage[1] = "" + item.invObjNum;
                        }
                    });
                    ButHallway.openWoods = 2;
                    GameObject.Find("Script").BroadcastMessage("showBut", SendMessageOptions.DontRequireReceiver);
                    this.GetComponent<BoxCollider2D>().enabled = false;
                    GameObject.FindWithTag("inv").BroadcastMessage("DelItem", tempStorage, SendMessageOptions.DontRequireReceiver);
                    GameObject.Find("ContrlPanel").BroadcastMessage("openedDoor", SendMessageOptions.DontRequireReceiver);
                    // Like the Janitor branch, this overwrites ButMenu.GameProgress after the
                    // other messages have been broadcast.
                    ButMenu.GameProgress = 20;
                }
                else if(inven.invObjName =="KeyHealth" || inven.invObjName =="KeyHore" || inven.invObjName =="KeyDinner" || inven.invObjName =="KeyJanitor")
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("wrongKey", SendMessageOptions.DontRequireReceiver);
                    GameObject.Find("closeDoorFront").GetComponent<AudioSource>().Play();
                }
                else
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
                    GameObject.Find("closeDoorFront").GetComponent<AudioSource>().Play();
                }
            }
            else if (this.gameObject.name == "svabr")
        {
            // The broom can be taken only empty-handed; clicking it with any named item gives
            // cantUse.
            if (inven.invObjName == null || inven.invObjName == string.Empty)
            {
                // A new item is accepted only while the list has fewer than six entries: with 5
                // the broom is added, with 6 the invFull sound and message play instead.
                if (inven.invList.Count < 6)
                {
Analytics.CustomEvent("TakeBroom");
                        // AddItem receives the plain string Svabr, while DelItem takes a
                        // name-and-number pair.
                        GameObject.FindWithTag("inv").BroadcastMessage("AddItem", "Svabr", SendMessageOptions.DontRequireReceiver);
                        ButHallway.takeSvabr = 1;
                        // Animation.Play looks up the takeSvabr clip by name on this object's
                        // Animation component.
                        this.GetComponent<Animation>().Play("takeSvabr");
                        // Taking the broom enables the vedro object's BoxCollider2D, so if that
                        // collider starts disabled, the vedro branch below can run only after this
                        // one.
                        GameObject.Find("vedro").GetComponent<BoxCollider2D>().enabled = true;
                        // Inventory.lang selects one of four hard-coded texts; any other value
                        // sends no changeText, though the item is still added.
                        if (Inventory.lang == 1)
                        {
                            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы берете компактную швабру, вдруг понадобится чего-нибудь достать. В качестве орудия она не сгодится.", SendMessageOptions.DontRequireReceiver);
                        }
                        else if (Inventory.lang == 2)
                        {
                            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You grab a compact broom. It definitely can't be used as a weapon, but would do great to reach something.", SendMessageOptions.DontRequireReceiver);
                        }
                        else if (Inventory.lang == 3)
                        {
                            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu récupères un balai. Il ne peut définitevement pas être utilisé comme arme, mais il devrait pouvoir t'aider à atteindre quelque chose.", SendMessageOptions.DontRequireReceiver);
                        }
                        else if (Inventory.lang == 4)
                        {
                            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie nehmen einen kompakten Mopp — Plötzlich müssen Sie etwas zu bekommen. Als Waffe, ist es nicht verkehrt.", SendMessageOptions.DontRequireReceiver);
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
        else if(this.gameObject.name =="vedro")
            {
            // vedro needs empty hands and fewer than six inventory entries before it hides itself
            // and opens the diary; otherwise it gives invFull or cantUse.
            if (inven.invObjName == null || inven.invObjName == string.Empty)
            {
                if (inven.invList.Count < 6)
                {
                        // Both the collider and the renderer are switched off, so the object
                        // disappears and cannot be clicked again.
                        this.GetComponent<BoxCollider2D>().enabled = false;
                        this.GetComponent<SpriteRenderer>().enabled = false;
                        // The inventory is hidden and the scene blurred before showDiary is sent
                        // with the argument 2, then the page sound plays.
                        GameObject.Find("Inventory").BroadcastMessage("hide", SendMessageOptions.DontRequireReceiver);
                        GameObject.Find("ContrlPanel").BroadcastMessage("blurAll", SendMessageOptions.DontRequireReceiver);
                        GameObject.Find("ContrlPanel").BroadcastMessage("showDiary", 2, SendMessageOptions.DontRequireReceiver);
                        GameObject.Find("paperFlip").GetComponent<AudioSource>().Play();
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
            else if(this.gameObject.name =="runManDead")
            {
                // runManDead picks its response from the selected name: empty hands, the axe, the
                // revolver, any key, or anything else.
                if(inven.invObjName == null || inven.invObjName == string.Empty)
                {
                    // StartCoroutine with a string looks up a method named RunDeath on this same
                    // MonoBehaviour, unlike the revolver branch, which broadcasts RunDeath to
                    // Script.
                    StartCoroutine("RunDeath");
                }
                else if(inven.invObjName == "Axe")
                {
                    // The axe is removed with the same name-and-number payload used for keys;
                    // manRun is then set to 2 before colOff and RunKill are broadcast to Script,
                    // in that order.
                    object[] tempStorage = new object[2];
                    tempStorage[0] = "Axe";
                    inven.invList.ForEach(delegate(invBase item) {
                        if(item.invObjName == "Axe")
                        {
                            tempStorage[1] = "" + item.invObjNum;
                        }
                    });
                    GameObject.FindWithTag("inv").BroadcastMessage("DelItem", tempStorage, SendMessageOptions.DontRequireReceiver);
                    ButHallway.manRun = 2;
                    GameObject.Find("Script").BroadcastMessage("colOff", SendMessageOptions.DontRequireReceiver);
                    GameObject.Find("Script").BroadcastMessage("RunKill", SendMessageOptions.DontRequireReceiver);
                }
                else if(inven.invObjName == "Revolver")
                {
                    // Both revolver outcomes broadcast RunDeath to Script; revolverArmed == 1 only
                    // chooses between the gunShot and gunEmpty sounds, and the revolver stays in
                    // the inventory.
                    if(ButHall.revolverArmed == 1)
                    {
                        GameObject.Find("gunShot").GetComponent<AudioSource>().Play();
                        GameObject.Find("Script").BroadcastMessage("RunDeath", SendMessageOptions.DontRequireReceiver);
                    }
                    else
                    {
                        GameObject.Find("gunEmpty").GetComponent<AudioSource>().Play();
                        GameObject.Find("Script").BroadcastMessage("RunDeath", SendMessageOptions.DontRequireReceiver);
                    }
                }
                else if(inven.invObjName == "KeyWoods" ||inven.invObjName == "KeyHealth" || inven.invObjName == "KeyHore" ||inven.invObjName == "KeyDinner"  || inven.invObjName == "KeyJanitor")
                {
                    if(Inventory.lang == 1)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Ключ не сможет ему навредить, лучше приберечь его для подходящей двери!", SendMessageOptions.DontRequireReceiver);
                    }
                    else if(Inventory.lang == 2)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "The key can not hurt him, better to save it for a suitable door!", SendMessageOptions.DontRequireReceiver);
                    }
                    else if(Inventory.lang == 3)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "La clé ne va pas le blesser, ne vaudrait-il pas mieux la garder pour ouvrir une porte?", SendMessageOptions.DontRequireReceiver);
                    }
                    else if(Inventory.lang == 4)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Der Schlüssel schadet ihm nicht. Besser den Schlüssel für eine passende Tür zu retten.", SendMessageOptions.DontRequireReceiver);
                    }
                }
                else
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
                }
            }
    }
}
