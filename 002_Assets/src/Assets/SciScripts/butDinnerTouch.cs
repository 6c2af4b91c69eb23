/*
 * Handles clicks on the objects of one dining-room scene by switching on the GameObject's name, so
 * the same script can sit on "telescop", "hole", "ceiling", "manFallen", "keyHealth", "shtora",
 * "dinnerWindow" and "bobina2". Each branch reads shared static state: inven.invObjName for the
 * selected item, Inventory.lang for the text language, ButDinner.manFall and ButDinner.atticShow,
 * and ButBobina.bobina2. It then reacts by broadcasting to named scene objects such as
 * ContrlPanel, Script and Inventory, and by toggling sprites, colliders and audio. Turning
 * colliders on and off is what controls progress, because a click only reaches an object whose
 * collider is enabled. The body puzzle runs in a fixed order: hit "hole" with "Svabr" until the
 * body falls, use "Scalpel" on it, then take the key that appears.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;
using UnityEngine.Analytics;
using System;


public class butDinnerTouch : MonoBehaviour
{
    /// <summary>
    /// Counts hits on "hole" with "Svabr". It is an instance field, not static, so it starts at 0
    /// whenever this component is created. Trace: the first three hits raise it 0→1→2→3, and the
    /// fourth hit sees 3 and takes the break branch instead of counting up. Nothing here resets it.
    /// </summary>
    int ceilingNum;

    /// <summary>
    /// Unity calls this when the mouse is pressed over this object's enabled collider. So each
    /// branch below can only run once some other branch or script has enabled that object's
    /// collider. The name chain runs at most one branch, and a name that matches none of them does
    /// nothing.
    /// </summary>
    void OnMouseDown()
    {

        // Every message here uses DontRequireReceiver, so a receiver without a matching method is
        // skipped silently. GameObject.Find, however, returns null for an absent name, and the
        // chained call would then throw.
        if (gameObject.name == "telescop")
        {
            // An empty or null invObjName counts as a bare-hand click. Any other value means an
            // item is being used on the object, and for the telescope that only gets the generic
            // "cantUse" reply.
            if (inven.invObjName == string.Empty || inven.invObjName == null)
            {
                // Inventory.lang values 1 to 4 pick Russian, English, French or German text, and
                // any other value sends no text. The same four-way pattern repeats in every branch
                // below.
                if (Inventory.lang == 1)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Перед вами старый телескоп, линза разбита поэтому смотреть в него бессмыслено.", SendMessageOptions.DontRequireReceiver);
                }
                else if (Inventory.lang == 2)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You see an old telescope. The lens is broken. It's of no use.", SendMessageOptions.DontRequireReceiver);
                }
                else if (Inventory.lang == 3)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu remarques un vieux télescope. La lentille est cassée. Tu ne peux pas l'utiliser.", SendMessageOptions.DontRequireReceiver);
                }
                else if (Inventory.lang == 4)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Hier ist ein altes Teleskop. Das Objektiv ist gebrochen, so beobachtete bedeutungslos.", SendMessageOptions.DontRequireReceiver);
                }
            }
            else
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
            }
        }
        else if (gameObject.name == "hole")
        {
            if (inven.invObjName == string.Empty || inven.invObjName == null)
            {
                // Before the body falls (manFall 0), a bare-hand click only prints a hint. After
                // that, the same click opens the close-up ceiling view instead.
                if (ButDinner.manFall == 0)
                {
                    if (Inventory.lang == 1)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы пытаетесь дотянуться до потолка, но не дотягиваетесь. Возможно с помощью чего-то...", SendMessageOptions.DontRequireReceiver);
                    }
                    else if (Inventory.lang == 2)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You're trying to reach the ceiling, but it's too high. Maybe with something...", SendMessageOptions.DontRequireReceiver);
                    }
                    else if (Inventory.lang == 3)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu essayes d'atteindre le plafond mais c'est trop haut. Peut-être que avec quelque chose...", SendMessageOptions.DontRequireReceiver);
                    }
                    else if (Inventory.lang == 4)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie versuchen, die Decke zu erreichen, fällt aber kurz. Vielleicht mit etwas...", SendMessageOptions.DontRequireReceiver);
                    }
                }
                else
                {
                    // Opens the ceiling view. "colOff" and "HideMenu" go out first, then the
                    // "ceiling" collider is enabled so the next click runs the "ceiling" branch,
                    // which undoes each of these steps.
                    GameObject.Find("Script").BroadcastMessage("colOff", SendMessageOptions.DontRequireReceiver);
                    GameObject.Find("ContrlPanel").BroadcastMessage("HideMenu", SendMessageOptions.DontRequireReceiver);

                    GameObject.Find("ceiling").GetComponent<BoxCollider2D>().enabled = true;

                    // The text depends on inven.flashLightOn: 0 sends "textCellFlashOff" and any
                    // other value sends "textCellFlashOn".
                    if (inven.flashLightOn == 0)
                    {
                        GameObject.Find("Script").BroadcastMessage("textCellFlashOff", SendMessageOptions.DontRequireReceiver);
                    }
                    else
                    {
                        GameObject.Find("Script").BroadcastMessage("textCellFlashOn", SendMessageOptions.DontRequireReceiver);
                    }
                    // atticShow works as a first-visit flag. The "cellFound" sound plays only
                    // while it is 0, and the next line sets it to 1, so later visits are silent.
                    if(ButDinner.atticShow == 0)
                    {
                        GameObject.Find("cellFound").GetComponent<AudioSource>().Play();
                    }
                    ButDinner.atticShow = 1;
                    // Button 4 is hidden here. The "ceiling" and "dinnerWindow" exits send Showbut
                    // with the same argument 4 to bring it back.
                    GameObject.Find("ContrlPanel").BroadcastMessage("Hidebut", 4, SendMessageOptions.DontRequireReceiver);
                }
            }
            else
            {
                // The "Svabr" branch does not look at manFall, so it runs whenever that item is
                // selected.
                if (inven.invObjName == "Svabr")
                {
                    if(ceilingNum == 3)
                    {
                        // Analytics.CustomEvent records a named event with no parameters; here the
                        // events mark puzzle steps.
                        Analytics.CustomEvent("BreakBroomCeiling");
                        // tempStorage is the argument for "DelItem": slot 0 holds the item name
                        // and slot 1 the item's invObjNum as a string. The lambda writes slot 1
                        // for every entry named "Svabr", so with duplicates the last match wins,
                        // and with no match slot 1 stays null.
                        object[] tempStorage;

                        tempStorage = new object[2];
                        tempStorage[0] = "Svabr";
                        inven.invList.ForEach((item) =>
                        {
                            if (item.invObjName == "Svabr")
                            {
                                tempStorage[1] = string.Empty + item.invObjNum;
                            }

                        });
                        // The delete is sent to the object found by the "inv" tag rather than by
                        // name.
                        GameObject.FindWithTag("inv").BroadcastMessage("DelItem", tempStorage, SendMessageOptions.DontRequireReceiver);

                        // Shows this object's own sprite, plays the hit and fall sounds and the
                        // "dudeAnim" clip, then sets manFall to 1. From then on a bare-hand click
                        // on "hole" opens the ceiling view, and the body's bare-hand text changes.
                        GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("cellHit").GetComponent<AudioSource>().Play();
                        GameObject.Find("manfall").GetComponent<AudioSource>().Play();
                        GameObject.Find("manFallAnim").GetComponent<Animation>().Play("dudeAnim");
                        ButDinner.manFall = 1;

                        GameObject.Find("Inventory").BroadcastMessage("buttonPick", SendMessageOptions.DontRequireReceiver);

                        // Enabling the "manFallen" collider is what makes the body clickable, so
                        // that branch becomes reachable only from this point.
                        GameObject.Find("manFallen").GetComponent<BoxCollider2D>().enabled = true;
                        if (Inventory.lang == 1)
                        {
                            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Трещина лопается. Из нее выпадает холодное тело мужчины и со всей силы рушится на стол. У мужчины нет головы. Ваша швабра сломалась под весом трупа.", SendMessageOptions.DontRequireReceiver);
                        }
                        else if (Inventory.lang == 2)
                        {
                            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "The crack breaks. A headless man falls down on the table. The broom breaks under his weight.", SendMessageOptions.DontRequireReceiver);
                        }
                        else if (Inventory.lang == 3)
                        {
                            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "La fissure craque. Un homme sans tête tombe sur la table. Le balai se brise sous son poids.", SendMessageOptions.DontRequireReceiver);
                        }
                        else if (Inventory.lang == 4)
                        {
                            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Riss bricht. Von ihm fällt ein kalter Körper eines Mannes und mit der ganzen Kraft fällt auf den Tisch. Der Mann hat keinen Kopf. Ihr Mopp brach unter dem Gewicht einer Leiche nach unten.", SendMessageOptions.DontRequireReceiver);
                        }

                    }
                    else
                    {
                        // A hit that does not break logs "HitBroomCeiling", advances ceilingNum
                        // and plays the same "cellHit" sound as the break.
                        Analytics.CustomEvent("HitBroomCeiling");
                        ceilingNum++;
                        GameObject.Find("cellHit").GetComponent<AudioSource>().Play();
                        if (Inventory.lang == 1)
                        {
                            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы ударяете черенком швабры по потолку - трещина становится больше. Жидкость начинается капать интенсивней.", SendMessageOptions.DontRequireReceiver);
                        }
                        else if (Inventory.lang == 2)
                        {
                            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You hit the ceiling with the broom. The crack became wider.", SendMessageOptions.DontRequireReceiver);
                        }
                        else if (Inventory.lang == 3)
                        {
                            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu frappes le plafond avec le balai, la fissure s'élargit.", SendMessageOptions.DontRequireReceiver);
                        }
                        else if (Inventory.lang == 4)
                        {
                            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie entfernen den Griff eines Mopp an der Decke — der Riss wird größer. Abtropfen von Flüssigkeit stärker.", SendMessageOptions.DontRequireReceiver);
                        }
                    }
                }
                else if (ButDinner.manFall == 0)
                {
                    if (Inventory.lang == 1)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы пытаетесь дотянуться до потолка, но ничего не выходит. Найти бы что-то подлиннее.", SendMessageOptions.DontRequireReceiver);
                    }
                    else if (Inventory.lang == 2)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You are trying to reach the ceiling, but its useless. If only you could find something longer", SendMessageOptions.DontRequireReceiver);
                    }
                    else if (Inventory.lang == 3)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu essayes d'atteindre le plafond, mais c'est sans espoir. Si seulement tu pouvais trouver quelque chose de plus long...", SendMessageOptions.DontRequireReceiver);
                    }
                    else if (Inventory.lang == 4)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie versuchen, die Decke zu berühren, aber es kommt nichts heraus. Sie brauchen etwas noch länger.", SendMessageOptions.DontRequireReceiver);
                    }
                }
                else
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
                }
            }
        }
        else if (gameObject.name == "ceiling")
        {
            // Closes the ceiling view. Disabling this collider stops further clicks on the view
            // until the "hole" branch enables it again. It then hides "ceiling" and
            // "ceilingBright", sends "colOn", restores button 4 and the menu, and asks "Script" to
            // refresh its text with "textManFall".
            GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("ceiling").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("ceilingBright").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Script").BroadcastMessage("colOn", SendMessageOptions.DontRequireReceiver);
            
            GameObject.Find("ContrlPanel").BroadcastMessage("Showbut", 4, SendMessageOptions.DontRequireReceiver);
            GameObject.Find("ContrlPanel").BroadcastMessage("ShowMenu", SendMessageOptions.DontRequireReceiver);
            GameObject.Find("Script").BroadcastMessage("textManFall", SendMessageOptions.DontRequireReceiver);
        }
        else if (gameObject.name == "manFallen")
        {
            // Within this file manFall goes from 0 to 1 when the body falls, to 2 when "Scalpel"
            // is used, and to 3 when the key is taken. A bare-hand click chooses its reaction from
            // that value; 3, 1 and 2 each have a branch, and other values do nothing.
            if (inven.invObjName == string.Empty || inven.invObjName == null)
            {
                if (ButDinner.manFall == 3)
                {
                    if (Inventory.lang == 1)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы обыскиваете труп, но ничего больше не находите.", SendMessageOptions.DontRequireReceiver);
                    }
                    else if (Inventory.lang == 2)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You search the pockets. Empty.", SendMessageOptions.DontRequireReceiver);
                    }
                    else if (Inventory.lang == 3)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu fouilles dans tes poches. Elles sont vides.", SendMessageOptions.DontRequireReceiver);
                    }
                    else if (Inventory.lang == 4)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie sehen die Leiche, aber nichts anderes, als zu finden.", SendMessageOptions.DontRequireReceiver);
                    }

                }
                else if (ButDinner.manFall == 1)
                {
                    if (Inventory.lang == 1)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Этому человеку отрезали голову! Что происходит в этом проклятом доме? Находиться здесь опасно.", SendMessageOptions.DontRequireReceiver);
                    }
                    else if (Inventory.lang == 2)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "This mans head was cut off! What is happening in this accursed house? It's dangerous to be here.", SendMessageOptions.DontRequireReceiver);
                    }
                    else if (Inventory.lang == 3)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Cet homme a été décapité ! Qu'est-ce qui se passe dans cette maudite maison ? C'est dangereux de rester ici.", SendMessageOptions.DontRequireReceiver);
                    }
                    else if (Inventory.lang == 4)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Jemand schnitt den Kopf dieses Mannes ab! Was passiert in diesem verdammten Haus? Es ist gefährlich, hier zu sein.", SendMessageOptions.DontRequireReceiver);
                    }
                }
                else if (ButDinner.manFall == 2)
                {
                    // Inventory space is checked here, before the key is shown. With 6 or more
                    // entries, only the "invFull" sound and message happen and no state changes.
                    // The "keyHealth" branch then adds the item without checking again.
                    if (inven.invList.Count < 6)
                    {
                        // Disabling the body's collider while the key is shown sends clicks to the
                        // key instead. "hide", "blurAll" and "colOff" are undone later by "colOn"
                        // and "blurOff" in the "keyHealth" branch.
                        GetComponent<BoxCollider2D>().enabled = false;
                        GameObject.Find("Inventory").BroadcastMessage("hide", SendMessageOptions.DontRequireReceiver);
                        GameObject.Find("ContrlPanel").BroadcastMessage("blurAll", SendMessageOptions.DontRequireReceiver);

                        GameObject.Find("keyHealth").GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("keyHealth").GetComponent<BoxCollider2D>().enabled = true;
                        GameObject.Find("key").GetComponent<AudioSource>().Play();

                        GameObject.Find("Script").BroadcastMessage("colOff", SendMessageOptions.DontRequireReceiver);

                    }
                    else
                    {
                        GameObject.Find("invFull").GetComponent<AudioSource>().Play();
                        GameObject.Find("ContrlPanel").BroadcastMessage("invFull", SendMessageOptions.DontRequireReceiver);
                    }
                }

            }
            else
            {
                // "Scalpel" is removed using the same name-and-number message built for "Svabr".
                // Setting manFall to 2 then makes the next bare-hand click on the body take the
                // key-reveal branch.
                if (inven.invObjName == "Scalpel")
                {
                    Analytics.CustomEvent("HitScalpelStomat"); 
                    object[] tempStorage;

                    tempStorage = new object[2];
                    tempStorage[0] = "Scalpel";
                    inven.invList.ForEach((item) =>
                    {
                        if (item.invObjName == "Scalpel")
                        {
                            tempStorage[1] = string.Empty + item.invObjNum;
                        }

                    });
                    GameObject.FindWithTag("inv").BroadcastMessage("DelItem", tempStorage, SendMessageOptions.DontRequireReceiver);

                    ButDinner.manFall = 2;
                    GameObject.Find("cleave").GetComponent<AudioSource>().Play();
                    GameObject.Find("stomat").GetComponent<SpriteRenderer>().enabled = true;
                    if (Inventory.lang == 1)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Кажется вам понравился данный процесс. С вами явно что-то не так.", SendMessageOptions.DontRequireReceiver);
                    }
                    else if (Inventory.lang == 2)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You look like you enjoy doing this. You're so messed up!", SendMessageOptions.DontRequireReceiver);
                    }
                    else if (Inventory.lang == 3)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu as l'air d'aimer faire ça. Tu es tellement dérangé!", SendMessageOptions.DontRequireReceiver);
                    }
                    else if (Inventory.lang == 4)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Ich denke, dass Sie den Prozess gefallen hat. Sie sind verrückt!", SendMessageOptions.DontRequireReceiver);
                    }
                }
                else
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
                }
            }
        }
        else if (gameObject.name == "keyHealth")
        {
            // Taking the key adds "KeyHealth" through the tagged "inv" object and hides the key
            // along with its collider, so it cannot be taken twice. manFall becomes 3, so later
            // searches of the body report that nothing more is there.
            if (inven.invObjName == string.Empty || inven.invObjName == null)
            {
                Analytics.CustomEvent("TakeHealthKey");         
                GameObject.FindWithTag("inv").BroadcastMessage("AddItem", "KeyHealth", SendMessageOptions.DontRequireReceiver);
                GetComponent<BoxCollider2D>().enabled = false;
                GetComponent<SpriteRenderer>().enabled = false;
                ButDinner.manFall = 3;
                GameObject.Find("Script").BroadcastMessage("colOn", SendMessageOptions.DontRequireReceiver);
                GameObject.Find("ContrlPanel").BroadcastMessage("blurOff", SendMessageOptions.DontRequireReceiver);
                GameObject.Find("Script").BroadcastMessage("textManFall", SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
            }
        }
        else if (gameObject.name == "shtora")
        {
            // Opens the window view. It hides the inventory and controls, then enables the
            // "dinnerWindow" sprite and polygon collider so the next click on the window closes
            // the view. "bobina2" is shown only while ButBobina.bobina2 is still 0.
            if (inven.invObjName == string.Empty || inven.invObjName == null)
            {
                GameObject.Find("Inventory").BroadcastMessage("hide", SendMessageOptions.DontRequireReceiver);
                GameObject.Find("ContrlPanel").BroadcastMessage("HideControls", SendMessageOptions.DontRequireReceiver);

                GameObject.Find("dinnerWindow").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("dinnerWindow").GetComponent<PolygonCollider2D>().enabled = true;
                if(ButBobina.bobina2 == 0)
                {
                    GameObject.Find("bobina2").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("bobina2").GetComponent<BoxCollider2D>().enabled = true;
                }
                GameObject.Find("shtorka").GetComponent<AudioSource>().Play();
                // panStereo runs from -1 (left) to 1 (right). Here 0 centers the "Rain" sound
                // while the window view is open, and the close branch moves it back to 0.8, toward
                // the right.
                GameObject.Find("Rain").GetComponent<AudioSource>().panStereo = 0;

                GameObject.Find("Script").BroadcastMessage("colOff", SendMessageOptions.DontRequireReceiver);

            }
            else
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
            }
        }
        else if (gameObject.name == "dinnerWindow")
        {
            // Closing reverses the opening: the window hides itself and disables its collider. It
            // then sends "colOn", "ShowControls", Showbut 4 and "textManFall", and "stopScreamer"
            // is sent to "Script", pairing with the "screamer" message sent when "bobina2" is
            // taken.
            if (inven.invObjName == string.Empty || inven.invObjName == null)
            {
                GetComponent<SpriteRenderer>().enabled = false;
                GetComponent<PolygonCollider2D>().enabled = false;
                GameObject.Find("Script").BroadcastMessage("colOn", SendMessageOptions.DontRequireReceiver);
                GameObject.Find("ContrlPanel").BroadcastMessage("ShowControls", SendMessageOptions.DontRequireReceiver);

                GameObject.Find("ContrlPanel").BroadcastMessage("Showbut", 4, SendMessageOptions.DontRequireReceiver);
                GameObject.Find("Script").BroadcastMessage("textManFall", SendMessageOptions.DontRequireReceiver);
                // "bobina2" is hidden here only while its flag is still 0. Once taken, the flag is
                // 1 and these components are left as the take animation set them.
                if (ButBobina.bobina2 == 0)
                {
                    GameObject.Find("bobina2").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("bobina2").GetComponent<BoxCollider2D>().enabled = false;
                }

                GameObject.Find("Rain").GetComponent<AudioSource>().panStereo = 0.8f;
                GameObject.Find("shtorka").GetComponent<AudioSource>().Play();
                GameObject.Find("Script").BroadcastMessage("stopScreamer", SendMessageOptions.DontRequireReceiver);

            }
            else
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
            }
        }
        else if (gameObject.name == "bobina2")
        {
            if (inven.invObjName == string.Empty || inven.invObjName == null)
            {
                // Same six-entry inventory rule as the key reveal above.
                if (inven.invList.Count < 6)
                {
                    Analytics.CustomEvent("Take2Bobina");
                    // The window collider is turned off before the take, so a click during the
                    // "takeBobina" animation cannot close the view. waitTakeBobina turns it back
                    // on two seconds later.
                    GameObject.Find("dinnerWindow").GetComponent<PolygonCollider2D>().enabled = false;
                    // StartCoroutine with a string looks up the method by name on this component,
                    // so renaming waitTakeBobina breaks this call without a compile error.
                    StartCoroutine("waitTakeBobina");
                    GameObject.FindWithTag("inv").BroadcastMessage("AddItem", "Bobina2", SendMessageOptions.DontRequireReceiver);
                    GetComponent<Animation>().Play("takeBobina");
                    GameObject.Find("Script").BroadcastMessage("screamer" , SendMessageOptions.DontRequireReceiver);

                    // Setting bobina2 to 1 stops "shtora" from showing the object again and stops
                    // "dinnerWindow" from hiding it on close.
                    ButBobina.bobina2 = 1;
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
       
    }

    /// <summary>
    /// Runs as a coroutine started by name from the "bobina2" branch. WaitForSeconds counts scaled
    /// game time, so the two-second delay stretches or pauses with Time.timeScale.
    /// </summary>
    IEnumerator waitTakeBobina()
    {
        yield return new WaitForSeconds(2f);
        GameObject.Find("dinnerWindow").GetComponent<PolygonCollider2D>().enabled = true;
    }
}
