/*
 * Handles clicks on the attic scene's objects: one click handler branches on the clicked object's
 * name and, for most branches, on the inventory item currently selected (inven.invObjName). Each
 * branch shows or hides sprites and colliders, plays sounds and animations, and sends messages by
 * name to the "ContrlPanel", "Script" and "Inventory" objects and to the first object tagged
 * "inv". State is shared with other scripts through static fields: the ButAttic code digits and
 * axe flag, ButMenu.GameProgress, ButHall.revolverArmed and ButHallway.manRun. The clicks follow a
 * chain: Icons opens a close-up and closeIcons leaves it. A loaded revolver on Head2 kills the
 * creature and reveals keySmall. keySmall opens the keyBig view, and clicking keyBig stores the
 * key.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class butAtticTouch : MonoBehaviour
{
    /// <summary>
    /// Unity calls OnMouseDown when this object's collider is clicked, so any branch that disables
    /// its own BoxCollider2D also stops further clicks on that object until something re-enables
    /// it. Names are compared exactly, and an object whose name matches no branch does nothing.
    /// </summary>
    void OnMouseDown()
    {

        // Rosie reacts to an empty hand and to the Axe with different text. Any other selected
        // item gets the generic cantUse message.
        if (gameObject.name == "rosie")

        {

            // Both null and the empty string count as "no item selected". The same test gates most
            // of the branches below.
            if (inven.invObjName == string.Empty || inven.invObjName == null)

            {

                // Inventory.lang values 1 to 4 pick one of four translations of the same line. Any
                // other value sends no text at all.
                if (Inventory.lang == 1)
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы понимаете, что это труп маленькой Рози Вудс, кровь застывает у вас в венах. Вы дотрагиваетесь до ее руки, пульса нет...", SendMessageOptions.DontRequireReceiver);

                else if (Inventory.lang == 2)
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You realise that this is the corpse of little Rosie Woods. There is no pulse. The blood freezes in your veins.", SendMessageOptions.DontRequireReceiver);

                else if (Inventory.lang == 3)
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu réalises que c'est le corps de la petite Rossie Woods. Il n'y a aucun pouls. Le sang se glace dans tes veines.", SendMessageOptions.DontRequireReceiver);

                else if (Inventory.lang == 4)
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie verstehen, dass es sich um eine Leiche wenig Rosie Woods ist. Das Blut gefriert in den Adern. Sie berühren ihre Hand, keinen Puls mehr...", SendMessageOptions.DontRequireReceiver);

            }



            else if (inven.invObjName == "Axe")

            {

                // Using the axe on Rosie only shows text. It changes no state and does not consume
                // the item.
                if (Inventory.lang == 1)
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы заносите топор над трупом Рози, но через секунду приходите в себя и медленно опускаете топор. Этот дом помутняет ваш разум, нужно торопиться.", SendMessageOptions.DontRequireReceiver);

                else if (Inventory.lang == 2)
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You put an ax over Rosie's corpse, but after a second come to your senses and slowly lower your ax. This house is clouding your mind, you need to hurry.", SendMessageOptions.DontRequireReceiver);

                else if (Inventory.lang == 3)
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu lèves ta hache devant le corps de Rosie, mais après une seconde, tu reprends tes esprits et abaisses lentement ta hache. Cette maison t'embrouille l'esprit, tu dois te dépêcher.", SendMessageOptions.DontRequireReceiver);

                else if (Inventory.lang == 4)
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie hob die Axt über die Leiche von Rosie aber später finden Sie sich wieder und entfernen die Axt. Dieses Haus trübt Ihren Geist, müssen Sie sich beeilen.", SendMessageOptions.DontRequireReceiver);

            }

            else GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);

        }


        else if (gameObject.name == "axe")

        {

            // The axe can be picked up only with an empty hand and while the inventory has room.
            if (inven.invObjName == string.Empty || inven.invObjName == null)

            {

                // The inventory is treated as full at six items. For example, five items lets the
                // pickup proceed, while six plays the invFull sound and shows the invFull message
                // instead.
                if (inven.invList.Count < 6)

                {

                    Analytics.CustomEvent("TakeAxe");

                    // colOff here is paired with the timeCloseIcons coroutine started next, which
                    // sends colOn to "Script" after two seconds.
                    GameObject.Find("Script").BroadcastMessage("colOff", SendMessageOptions.DontRequireReceiver);

                    StartCoroutine("timeCloseIcons");

                    // The item is added by broadcasting AddItem to the first object tagged "inv".
                    // If the receiver does not add it, nothing here notices, because the message
                    // does not require a receiver.
                    GameObject.FindWithTag("inv").BroadcastMessage("AddItem", "Axe", SendMessageOptions.DontRequireReceiver);

                    // ButAttic.takeAxe is set to 1 so other scripts can tell the axe has been
                    // taken.
                    ButAttic.takeAxe = 1;

                    GetComponent<Animation>().Play("takeAxe");

                }

                else

                {

                    GameObject.Find("invFull").GetComponent<AudioSource>().Play();

                    GameObject.Find("ContrlPanel").BroadcastMessage("invFull", SendMessageOptions.DontRequireReceiver);

                }

            }

            else GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);

        }


        else if (gameObject.name == "keySmall")

        {

            // Taking the small key is two steps. This click hides keySmall and opens a blurred
            // close-up with keyBig visible and clickable. The item itself is added only when
            // keyBig is clicked.
            if (inven.invObjName == string.Empty || inven.invObjName == null)

            {

                // The capacity check happens here, before the close-up opens. The keyBig branch
                // then adds the key without checking capacity again.
                if (inven.invList.Count < 6)

                {

                    Analytics.CustomEvent("TakeWoodsKey");

                    GetComponent<BoxCollider2D>().enabled = false;

                    GetComponent<SpriteRenderer>().enabled = false;

                    // colOff, hiding the inventory and blurAll are undone by the colOn and blurOff
                    // sent from the keyBig branch.
                    GameObject.Find("Script").BroadcastMessage("colOff", SendMessageOptions.DontRequireReceiver);

                    GameObject.Find("Inventory").BroadcastMessage("hide", SendMessageOptions.DontRequireReceiver);

                    GameObject.Find("ContrlPanel").BroadcastMessage("blurAll", SendMessageOptions.DontRequireReceiver);

                    GameObject.Find("keyBig").GetComponent<SpriteRenderer>().enabled = true;

                    GameObject.Find("keyBig").GetComponent<BoxCollider2D>().enabled = true;

                }

                else

                {

                    GameObject.Find("invFull").GetComponent<AudioSource>().Play();

                    GameObject.Find("ContrlPanel").BroadcastMessage("invFull", SendMessageOptions.DontRequireReceiver);

                }

            }

            else GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);

        }


        else if (gameObject.name == "keyBig")

        {

            if (inven.invObjName == string.Empty || inven.invObjName == null)

            {

                // Clicking the big key stores "KeyWoods" and closes the close-up. Hiding keyBig's
                // sprite and collider ends the two-step pickup.
                GameObject.FindWithTag("inv").BroadcastMessage("AddItem", "KeyWoods", SendMessageOptions.DontRequireReceiver);

                GetComponent<BoxCollider2D>().enabled = false;

                GetComponent<SpriteRenderer>().enabled = false;

                // GameProgress becomes 18 here, one step after the 17 set when the creature is
                // shot.
                ButMenu.GameProgress = 18;

                GameObject.Find("Script").BroadcastMessage("colOn", SendMessageOptions.DontRequireReceiver);

                GameObject.Find("ContrlPanel").BroadcastMessage("blurOff", SendMessageOptions.DontRequireReceiver);

            }

            else GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);

        }



        else if (gameObject.name == "hole")

        {

            // Clicking the hole opens a peek view. The hole sprite is shown and its own collider
            // is disabled, while rightHole becomes visible and clickable as the way back out.
            if (inven.invObjName == string.Empty || inven.invObjName == null)

            {

                GetComponent<BoxCollider2D>().enabled = false;

                GetComponent<SpriteRenderer>().enabled = true;

                GameObject.Find("rightHole").GetComponent<SpriteRenderer>().enabled = true;

                GameObject.Find("rightHole").GetComponent<BoxCollider2D>().enabled = true;

                GameObject.Find("Script").BroadcastMessage("colOff", SendMessageOptions.DontRequireReceiver);

                GameObject.Find("Inventory").BroadcastMessage("hide", SendMessageOptions.DontRequireReceiver);

                GameObject.Find("ContrlPanel").BroadcastMessage("HideControls", SendMessageOptions.DontRequireReceiver);

                GameObject.Find("rightHole").GetComponent<BoxCollider2D>().enabled = true;

                // ButHallway.manRun guards a one-time event. The first peek plays the manGone
                // animation and the run sound and sets the flag to 1, so later peeks skip it.
                if (ButHallway.manRun == 0)
                {

                    Analytics.CustomEvent("SawRunManInHole");

                    GameObject.Find("manGone").GetComponent<Animation>().Play("manGone");

                    GameObject.Find("manRun").GetComponent<AudioSource>().Play();

                    ButHallway.manRun = 1;

                }

            }

            else GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);

        }



        else if (gameObject.name == "rightHole")

        {

            // rightHole reverses the hole view: both sprites are hidden and the hole's collider is
            // re-enabled so the view can be opened again.
            if (inven.invObjName == string.Empty || inven.invObjName == null)

            {

                GetComponent<SpriteRenderer>().enabled = false;

                GetComponent<BoxCollider2D>().enabled = false;

                GameObject.Find("hole").GetComponent<SpriteRenderer>().enabled = false;

                GameObject.Find("hole").GetComponent<BoxCollider2D>().enabled = true;

                // These calls restore what the hole branch turned off: colliders via colOn and the
                // controls via ShowControls. Showbut is sent with the argument 4.
                GameObject.Find("Script").BroadcastMessage("colOn", SendMessageOptions.DontRequireReceiver);

                GameObject.Find("ContrlPanel").BroadcastMessage("ShowControls", SendMessageOptions.DontRequireReceiver);

                GameObject.Find("ContrlPanel").BroadcastMessage("Showbut", 4, SendMessageOptions.DontRequireReceiver);

            }

            else GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);

        }



        else if (gameObject.name == "Head2")

        {

            // Head2 is not gated on an empty hand. Only the Axe and the Revolver get a response;
            // every other selection, including none, gets cantUse.
            if (inven.invObjName == "Axe")

            {

                Analytics.CustomEvent("TryKillWormAxe");

                if (Inventory.lang == 1)
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Эта тварь слишком быстрая, похоже что топор тут не поможет.", SendMessageOptions.DontRequireReceiver);

                else if (Inventory.lang == 2)
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "This creature is too fast, it seems that the ax does not help here.", SendMessageOptions.DontRequireReceiver);

                else if (Inventory.lang == 3)
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Cette créature est trop rapide, on dirait que la hache ne te sera d'aucune utilité ici.", SendMessageOptions.DontRequireReceiver);

                else if (Inventory.lang == 4)
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Dieses Monster ist zu schnell – die Axt hier nicht helfen.", SendMessageOptions.DontRequireReceiver);

            }

            else if (inven.invObjName == "Revolver")

            {

                // The revolver fires only when ButHall.revolverArmed is 1. Firing resets it to 0,
                // so a second shot without re-arming plays the revoEmpty sound.
                if (ButHall.revolverArmed == 1)

                {

                    Analytics.CustomEvent("KillWorm");

                    // The kill sets GameProgress to 17 and swaps the rattle sound for the fall and
                    // shot sounds.
                    ButHall.revolverArmed = 0;

                    ButMenu.GameProgress = 17;

                    GameObject.Find("snakeRattle").GetComponent<AudioSource>().Stop();

                    GameObject.Find("snakeFall").GetComponent<AudioSource>().Play();

                    GameObject.Find("revoShot").GetComponent<AudioSource>().Play();

                    // Disabling closeIcons keeps the close-up from being left while the scene
                    // changes. Disabling Head2 stops the creature being clicked again, and
                    // keySmall is then shown and made clickable.
                    GameObject.Find("closeIcons").GetComponent<BoxCollider2D>().enabled = false;

                    GameObject.Find("Head2").GetComponent<BoxCollider2D>().enabled = false;

                    GameObject.Find("keySmall").GetComponent<BoxCollider2D>().enabled = true;

                    GameObject.Find("keySmall").GetComponent<SpriteRenderer>().enabled = true;

                    GameObject.Find("deadWorm").GetComponent<SpriteRenderer>().enabled = true;

                    // The white flash plays before the controls and colliders are restored.
                    GameObject.Find("White").GetComponent<Animation>().Play("showWhite");

                    GameObject.Find("Script").BroadcastMessage("colOn", SendMessageOptions.DontRequireReceiver);

                    GameObject.Find("ContrlPanel").BroadcastMessage("ShowControls", SendMessageOptions.DontRequireReceiver);

                    GameObject.Find("ContrlPanel").BroadcastMessage("Showbut", 4, SendMessageOptions.DontRequireReceiver);

                    if (Inventory.lang == 1)
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы стреляете в чудище, оно падает на пол. На шее у него вы замечаете что-то блестящее.", SendMessageOptions.DontRequireReceiver);

                    else if (Inventory.lang == 2)
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "A loud shot. The creature falls down as you shoot it. You notice that something hangs on its neck.", SendMessageOptions.DontRequireReceiver);

                    else if (Inventory.lang == 3)
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tir assourdissant. La créature s'écroule dès que tu as tiré. Tu a remarqué que quelque chose est accroché à son cou.", SendMessageOptions.DontRequireReceiver);

                    else if (Inventory.lang == 4)
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie schießen die Monster, es auf den Boden fällt. Man merkt, etwas glänzend auf den Hals.", SendMessageOptions.DontRequireReceiver);

                    // WormAnim is destroyed last, after the messages are sent. A later Find for it
                    // would return null.
                    Destroy(GameObject.Find("WormAnim"));

                }

                else

                {

                    GameObject.Find("revoEmpty").GetComponent<AudioSource>().Play();

                }

            }

            else GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);

        }



        else if (gameObject.name == "Icons")

        {

            // Clicking Icons opens the icon close-up. It disables its own collider and starts
            // timeIcons, which makes closeIcons clickable only after two seconds.
            if (inven.invObjName == string.Empty || inven.invObjName == null)
            {

                GetComponent<BoxCollider2D>().enabled = false;

                StartCoroutine("timeIcons");

                // butOn here and butOff in the closeIcons branch form a pair sent to "Script".
                GameObject.Find("Script").BroadcastMessage("colOff", SendMessageOptions.DontRequireReceiver);

                GameObject.Find("Script").BroadcastMessage("butOn", SendMessageOptions.DontRequireReceiver);

                GameObject.Find("Main Camera").GetComponent<Animation>().Play("cameraIn");

                GameObject.Find("Inventory").BroadcastMessage("hide", SendMessageOptions.DontRequireReceiver);

                GameObject.Find("ContrlPanel").BroadcastMessage("HideControls", SendMessageOptions.DontRequireReceiver);

            }

            else GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);

        }


        else if (gameObject.name == "closeIcons")

        {

            // Leaving the close-up disables closeIcons again. It becomes clickable only after the
            // next Icons click, via timeIcons. colOn follows two seconds later from
            // timeCloseIcons.
            if (inven.invObjName == string.Empty || inven.invObjName == null)

            {

                GetComponent<BoxCollider2D>().enabled = false;

                StartCoroutine("timeCloseIcons");

                GameObject.Find("Script").BroadcastMessage("butOff", SendMessageOptions.DontRequireReceiver);

                GameObject.Find("Main Camera").GetComponent<Animation>().Play("cameraOut");

                GameObject.Find("ContrlPanel").BroadcastMessage("ShowControls", SendMessageOptions.DontRequireReceiver);

                GameObject.Find("ContrlPanel").BroadcastMessage("Showbut", 4, SendMessageOptions.DontRequireReceiver);

            }

            else GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);

        }



        else if (gameObject.name == "icon1")

        {

            // Each icon click cycles its code digit through 1 to 6. A value below 6 increments
            // (for example 3 becomes 4), and 6 wraps back to 1. An initial 0 steps to 1. The icons
            // ignore the selected inventory item.
            if (ButAttic.atticCode1 < 6)

            {

                ButAttic.atticCode1++;

            }

            else

            {

                ButAttic.atticCode1 = 1;

            }

            GameObject.Find("stoneMove").GetComponent<AudioSource>().Play();

            // checkCode is sent after every change, so "Script" sees each new combination of the
            // six digits.
            GameObject.Find("Script").BroadcastMessage("checkCode", SendMessageOptions.DontRequireReceiver);

        }



        else if (gameObject.name == "icon2")

        {

            // Same 1 to 6 cycle for atticCode2.
            if (ButAttic.atticCode2 < 6)

            {

                ButAttic.atticCode2++;

            }

            else

            {

                ButAttic.atticCode2 = 1;

            }

            GameObject.Find("stoneMove").GetComponent<AudioSource>().Play();

            GameObject.Find("Script").BroadcastMessage("checkCode", SendMessageOptions.DontRequireReceiver);

        }



        else if (gameObject.name == "icon3")

        {

            // Same 1 to 6 cycle for atticCode3.
            if (ButAttic.atticCode3 < 6)

            {

                ButAttic.atticCode3++;

            }

            else

            {

                ButAttic.atticCode3 = 1;

            }

            GameObject.Find("stoneMove").GetComponent<AudioSource>().Play();

            GameObject.Find("Script").BroadcastMessage("checkCode", SendMessageOptions.DontRequireReceiver);

        }



        else if (gameObject.name == "icon4")

        {

            // Same 1 to 6 cycle for atticCode4.
            if (ButAttic.atticCode4 < 6)

            {

                ButAttic.atticCode4++;

            }

            else

            {

                ButAttic.atticCode4 = 1;

            }

            GameObject.Find("stoneMove").GetComponent<AudioSource>().Play();

            GameObject.Find("Script").BroadcastMessage("checkCode", SendMessageOptions.DontRequireReceiver);

        }



        else if (gameObject.name == "icon5")

        {

            // Same 1 to 6 cycle for atticCode5.
            if (ButAttic.atticCode5 < 6)

            {

                ButAttic.atticCode5++;

            }

            else

            {

                ButAttic.atticCode5 = 1;

            }

            GameObject.Find("stoneMove").GetComponent<AudioSource>().Play();

            GameObject.Find("Script").BroadcastMessage("checkCode", SendMessageOptions.DontRequireReceiver);

        }



        else if (gameObject.name == "icon6")

        {

            // Same 1 to 6 cycle for atticCode6.
            if (ButAttic.atticCode6 < 6)

            {

                ButAttic.atticCode6++;

            }

            else

            {

                ButAttic.atticCode6 = 1;

            }

            GameObject.Find("stoneMove").GetComponent<AudioSource>().Play();

            GameObject.Find("Script").BroadcastMessage("checkCode", SendMessageOptions.DontRequireReceiver);

        }



    }



        /// <summary>
        /// It is started by name through StartCoroutine("timeIcons"), so renaming the method breaks
        /// the call without a compile error. It waits two seconds and then lets the close-up's exit
        /// be clicked.
        /// </summary>
        IEnumerator timeIcons()

        {

            yield return new WaitForSeconds(2.0f);

            GameObject.Find("closeIcons").GetComponent<BoxCollider2D>().enabled = true;

        }



        /// <summary>
        /// It is started by name from both the axe pickup and the closeIcons branch. It sends colOn
        /// to "Script" two seconds later, undoing the colOff or close-up state set before it.
        /// </summary>
        IEnumerator timeCloseIcons()

        {

            yield return new WaitForSeconds(2.0f);

            GameObject.Find("Script").BroadcastMessage("colOn", SendMessageOptions.DontRequireReceiver);

        }

}
