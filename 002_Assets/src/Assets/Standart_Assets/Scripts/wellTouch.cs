/*
 * Drives the well close-up: clicking "well" opens it, "closeWell" closes it, and "arm" and "curf"
 * are the two things inside that react to the held item. Opening and closing mirror each other,
 * toggling sprites and colliders, hiding or restoring control-panel buttons and switching the text
 * through the "Script" object. ButWell.showHand and ButMenu.GameProgress decide what the close-up
 * shows, and the item branches change them: taking the key sets GameProgress to 6, dropping the
 * Crest sets showHand to 2 and fishing it out sets showHand to 1. Short coroutines re-enable the
 * close collider after a delay and play the splash sound.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Analytics;

public class wellTouch : MonoBehaviour
{

    /// <summary>
    /// Unity calls this on a click on the object's collider, and the object's name picks the
    /// branch. Every named object a branch uses must be active, because GameObject.Find only sees
    /// active objects.
    /// </summary>
    void OnMouseDown()
    {
        if (gameObject.name == "well")
        {
            // Only a bare-hand click opens the close-up; with any item selected the click gets
            // "cantUse" instead.
            if (inven.invObjName == string.Empty || inven.invObjName == null)
            {
                GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("Script").GetComponent<AudioSource>().Play();
                // "colOff" and "Hidebut" with 4 are undone by "colOn" and "Showbut" with 4 in the
                // closeWell branch, so change the pairs together.
                GameObject.Find("Script").BroadcastMessage("colOff", SendMessageOptions.DontRequireReceiver);
                GameObject.Find("ContrlPanel").BroadcastMessage("HideMenu", SendMessageOptions.DontRequireReceiver);
                GameObject.Find("ContrlPanel").BroadcastMessage("Hidebut", 4, SendMessageOptions.DontRequireReceiver);
                // The close control is clickable only while the close-up is open; the closeWell
                // branch turns it off again.
                GameObject.Find("closeWell").GetComponent<PolygonCollider2D>().enabled = true;
                // With showHand 0, Script is asked to "Show". With any other value the arm is
                // shown instead, but only while GameProgress is below 6, so once the key is taken
                // the arm stays hidden.
                if(ButWell.showHand == 0)
                {
                    GameObject.Find("Script").BroadcastMessage("Show", SendMessageOptions.DontRequireReceiver);
                }
                else if(ButMenu.GameProgress<6)
                {
                    // Both the collider and the sprite are switched, so the arm is clickable
                    // exactly when it is visible.
                    GameObject.Find("arm").GetComponent<PolygonCollider2D>().enabled = true;
                    GameObject.Find("arm").GetComponent<SpriteRenderer>().enabled = true;
                }
                // This check is independent of the one above: with showHand 2 and GameProgress
                // below 6, both the arm and the curf are shown.
                if (ButWell.showHand == 2)
                {
                    GameObject.Find("curf").GetComponent<PolygonCollider2D>().enabled = true;
                    GameObject.Find("curf").GetComponent<SpriteRenderer>().enabled = true;
                }
                // The well text is requested after the buttons change; closing requests "mainText"
                // instead.
                GameObject.Find("Script").BroadcastMessage("wellText", SendMessageOptions.DontRequireReceiver);

            }
            else
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
            }
        }
        else if(gameObject.name == "closeWell")
        {
            if (inven.invObjName == string.Empty || inven.invObjName == null)
            {
                 GameObject.Find("well").GetComponent<SpriteRenderer>().enabled = false;
                GetComponent<PolygonCollider2D>().enabled = false;
                GameObject.Find("Script").GetComponent<AudioSource>().Play();
                // "stopShow" is sent under the same showHand 0 condition that sent "Show" on
                // opening.
                if (ButWell.showHand == 0)
                {
                    GameObject.Find("Script").BroadcastMessage("stopShow", SendMessageOptions.DontRequireReceiver);
                }
                GameObject.Find("Script").BroadcastMessage("colOn", SendMessageOptions.DontRequireReceiver);
                GameObject.Find("ContrlPanel").BroadcastMessage("ShowControls", SendMessageOptions.DontRequireReceiver);
                GameObject.Find("ContrlPanel").BroadcastMessage("Showbut", 4, SendMessageOptions.DontRequireReceiver);
                GameObject.Find("Script").BroadcastMessage("mainText", SendMessageOptions.DontRequireReceiver);
                // This is the same condition under which the arm was shown on opening (showHand
                // non-zero and GameProgress below 6), so only what was shown gets hidden.
                if (ButMenu.GameProgress < 6 && ButWell.showHand!=0)
                {
                    GameObject.Find("arm").GetComponent<PolygonCollider2D>().enabled = false;
                    GameObject.Find("arm").GetComponent<SpriteRenderer>().enabled = false;
                }
                if (ButWell.showHand == 2)
                {
                    GameObject.Find("curf").GetComponent<PolygonCollider2D>().enabled = false;
                    GameObject.Find("curf").GetComponent<SpriteRenderer>().enabled = false;
                }
            }
            else
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
            }
        }
        else if(gameObject.name == "arm")
        {
            if (inven.invObjName == string.Empty || inven.invObjName == null)
            {
                // A bare-hand click on the arm only triggers "Screamer".
                GameObject.Find("Script").BroadcastMessage("Screamer", SendMessageOptions.DontRequireReceiver);
            }
            else if(inven.invObjName=="Hook")
            {
                // Hook, and Hang below, only log an event and post a hint; neither changes the
                // inventory or any flag, so the player can keep trying.
                Analytics.CustomEvent("TryHookKey");
                if (Inventory.lang == 1)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Крюк бы подошел для того, чтобы зацепить ключ. Жаль что он коротковат...", SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 2)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "The hook would do great, but it's too short...", SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 3)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Un crochet serait une bonne idée, mais ce n'est pas assez long...", SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 4)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Haken kommen würde, um den Schlüssel zu fangen. Schade, dass er ein wenig zu kurz ist...", SendMessageOptions.DontRequireReceiver);
                }
            }
            else if(inven.invObjName == "Hang")
            {
                Analytics.CustomEvent("TryHangKey");
                if (Inventory.lang == 1)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Веревка достает до руки, но ей никак не подцепить ключ...", SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 2)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "The rope can reach the key, but it can't hook it...", SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 3)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "La corde atteint la clé mais elle ne peut pas l'accrocher...", SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 4)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Das Seil berührt die Hand, aber es nicht den Schlüssel greifen...", SendMessageOptions.DontRequireReceiver);
                }
            }
            else if(inven.invObjName == "HangHook")
            {
                Analytics.CustomEvent("TakeWellKey");
                // The close control is turned off so the close-up cannot be closed for the 2
                // seconds waitHideHand waits before turning it back on.
                GameObject.Find("closeWell").GetComponent<PolygonCollider2D>().enabled = false;
                StartCoroutine("waitHideHand");
                // Whether HangHook is used up depends on the Crest. If it was dropped and not yet
                // fished out (showHand 2), "clearPick" keeps the item for that retrieval;
                // otherwise it is removed now. For example: drop the Crest, take the key (item
                // kept), then fish out the Crest with GameProgress 6, which is above 5 (item
                // removed).
                if (ButWell.showHand != 2)
                {
                    var tempStorage = new object[2];
                    tempStorage[0] = "HangHook";
                    inven.invList.ForEach(item => {
                        if (item.invObjName == "HangHook")
                        {
                            tempStorage[1] = "" + item.invObjNum;
                        }
                    });
                    GameObject.FindWithTag("inv").BroadcastMessage("DelItem", tempStorage, SendMessageOptions.DontRequireReceiver);
                }
                else
                {
                    GameObject.FindWithTag("inv").BroadcastMessage("clearPick", SendMessageOptions.DontRequireReceiver);
                }
                // The key is added in both cases, whether or not HangHook was removed.
                GameObject.FindWithTag("inv").BroadcastMessage("AddItem", "KeyBasement", SendMessageOptions.DontRequireReceiver);
                // With its collider off and GameProgress at 6, the arm cannot be clicked again,
                // and the well branch no longer shows it.
                GetComponent<PolygonCollider2D>().enabled = false;
                ButMenu.GameProgress = 6;
                // The clip is played on "arm" found by name; in this branch that is the same
                // object this script sits on.
                GameObject.Find("arm").GetComponent<Animation>().Play("hideHand");
                GameObject.Find("ContrlPanel").BroadcastMessage("Hidebut", 3, SendMessageOptions.DontRequireReceiver);
                if (Inventory.lang == 1)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы вытягиваете ключ с помощью веревки и крюка, при этом рука медленно уходит в темную глубь воды... Мурашки по коже.", SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 2)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You pick up the key. The arm slowly drowns. Your skin is crawling.", SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 3)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu récupère la clé, le bras coule lentement... Tu as la chair de poule...", SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 4)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie ziehen den Schlüssel mit Hilfe des Seils und Haken.Die Hand sank langsam in die dunklen Tiefen des Wassers... Gänsehaut...", SendMessageOptions.DontRequireReceiver);
                }

            }
            else if(inven.invObjName == "Crest")
            {
                // Using the Crest on the arm drops it: it leaves the inventory and appears on the
                // curf through the dropCrest animation.
                Analytics.CustomEvent("DropCurfWell");
                GameObject.Find("closeWell").GetComponent<PolygonCollider2D>().enabled = false;
                // This is the same close-control lockout as the key branch, but for 1 second
                // through waitCurf.
                StartCoroutine("waitCurf");
                var tempStorage = new object[2];
                tempStorage[0] = "Crest";
                inven.invList.ForEach(item => {
                    if (item.invObjName == "Crest")
                    {
                        tempStorage[1] = "" + item.invObjNum;
                    }
                });
                GameObject.FindWithTag("inv").BroadcastMessage("DelItem", tempStorage, SendMessageOptions.DontRequireReceiver);
                // showHand 2 makes later openings show the curf, and makes taking the key with
                // HangHook keep the item through clearPick.
                ButWell.showHand = 2;
                GameObject.Find("curf").GetComponent<Animation>().Play("dropCrest");
                // Time waits 0.4 s, so the splash sound comes after dropCrest has started rather
                // than at the moment of the click.
                StartCoroutine("Time");
                if (Inventory.lang == 1)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы пытаетесь дотянуться крестом до руки и случайно роняете его в воду. Теперь вас не покидает ощущение, что вы совершили ужасную ошибку.", SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 2)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You're trying to reach the key with a crucifix, and accidentally drop it into the water. You feel like you've made a terrible mistake.", SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 3)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu essayes d'atteindre la clé avec le crucifix, mais tu la fais accidentellement tomber dans l'eau. Tu as l'impression d'avoir fait une terrible erreur.", SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 4)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie ziehen das Kreuz zu den Händen. Versehentlich Sie fallen das Kreuz ins Wasser. Jetzt können Sie das Gefühl nicht los, dass Sie einen schrecklichen Fehler gemacht.", SendMessageOptions.DontRequireReceiver);
                }
            }
            else
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
            }
        }
        else if( gameObject.name=="curf")
        {
            // A bare-hand click on the curf does nothing: no text, sound or event.
            if (inven.invObjName == string.Empty || inven.invObjName == null)
            {
              
            }
            else if(inven.invObjName=="Hook")
            {
                Analytics.CustomEvent("TryHookCurf");
                if (Inventory.lang == 1)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Крюком можно было бы попробовать зацепить крест. Жаль что он коротковат.. Может вам швырнуть в колодец еще что нибудь?", SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 2)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "The hook would do great to pick the crucifix, but it's too short. Maybe you should throw something else in there, hey?", SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 3)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Un crochet serait parfait pour prendre le crucifix, mais c'est trop court. Peut-être que tu devrais lancer ça autre part, hein?", SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 4)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Haken könnte versuchen, das Kreuz zu fangen. Schade, dass er ein wenig zu kurz ist ... Kann schleudern in die Brunnenanlage noch etwas ist?", SendMessageOptions.DontRequireReceiver);
                }
            }

            else if (inven.invObjName == "Hang")
            {
                Analytics.CustomEvent("TryHangCurf");
                if (Inventory.lang == 1)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Веревка достает до руки, но ей никак не подцепить крест. Как вам могло прийти в голову такое — выкинуть крест..", SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 2)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "The rope can reach the crucifix, but it can't hook it. What made you throw the crucifix in there, anyway?", SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 3)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "La corde atteint la clé mais elle ne peut pas accrocher le crucifix. Comment est-ce que tu es arrivé à l'idée de lancer le crucifix?", SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 4)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Das Seil berührt die Hand, aber es nicht das Kreuz greifen. Wie Sie in den Sinn kommen könnte, das Kreuz zu werfen...", SendMessageOptions.DontRequireReceiver);
                }
            }
            else if(inven.invObjName == "HangHook")
            {
                Analytics.CustomEvent("TakeCurfWell");
                GameObject.Find("closeWell").GetComponent<PolygonCollider2D>().enabled = false;
                StartCoroutine("waitCurf");
                // HangHook is removed only if the key was already taken (GameProgress above 5,
                // which the key branch sets to 6). Otherwise clearPick keeps it for taking the
                // key.
                if (ButMenu.GameProgress>5)
                {
                    var tempStorage = new object[2];
                    tempStorage[0] = "HangHook";
                    inven.invList.ForEach(item => {
                        if (item.invObjName == "HangHook")
                        {
                            tempStorage[1] = "" + item.invObjNum;
                        }
                    });
                    GameObject.FindWithTag("inv").BroadcastMessage("DelItem", tempStorage, SendMessageOptions.DontRequireReceiver);
                }
                else
                {
                    GameObject.FindWithTag("inv").BroadcastMessage("clearPick", SendMessageOptions.DontRequireReceiver);
                }
                // The Crest goes back into the inventory; it was removed by DelItem in the arm
                // branch.
                GameObject.FindWithTag("inv").BroadcastMessage("AddItem", "Crest", SendMessageOptions.DontRequireReceiver);
                // With showHand 1, later openings no longer turn on the curf, and the arm is shown
                // while GameProgress is below 6.
                ButWell.showHand = 1;
                GameObject.Find("curf").GetComponent<Animation>().Play("takeCrest");
                GameObject.Find("Script").BroadcastMessage("mainText", SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
            }
        }
    }
    /// <summary>
    /// Plays "rotateCrest" on the object found by the name "curf", not on whatever object this
    /// script sits on.
    /// </summary>
    void rotate()
    {
        GameObject.Find("curf").GetComponent<Animation>().Play("rotateCrest");
    }
    /// <summary>
    /// Started by name from the Crest branch. It waits 0.4 s, then plays the "splashWater" sound
    /// once.
    /// </summary>
    IEnumerator Time()
    {
        yield return new WaitForSeconds(0.4f);
        GameObject.Find("splashWater").GetComponent<AudioSource>().Play();
    }
    /// <summary>
    /// Turns the closeWell collider back on 2 s after the key is taken, whatever its state is by
    /// then.
    /// </summary>
    IEnumerator waitHideHand()
    {
        yield return new WaitForSeconds(2f);
        GameObject.Find("closeWell").GetComponent<PolygonCollider2D>().enabled = true;
    }
    /// <summary>
    /// The 1-second counterpart of waitHideHand, used after dropping or fishing out the Crest.
    /// </summary>
    IEnumerator waitCurf()
    {
        yield return new WaitForSeconds(1f);
        GameObject.Find("closeWell").GetComponent<PolygonCollider2D>().enabled = true;
    }



}
