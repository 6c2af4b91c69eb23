/*
 * Handles clicks on two scene objects that share this script, "Doll" and "man", and tells them
 * apart by GameObject name. Each click checks the item held in inven.invObjName, where empty or
 * null counts as the bare-hand case. It reacts by messaging other scene objects, setting static
 * values on other classes and posting the text for Inventory.lang 1 to 4 to "ContrlPanel". Using
 * "Crest" on "man" starts ShowCrest, which plays the exit sequence and then destroys the figure
 * and its props.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class manTouch : MonoBehaviour
{

    /// <summary>
    /// Unity calls this when the object's collider is clicked, so the object needs a collider. An
    /// object with any other name does nothing.
    /// </summary>
    void OnMouseDown()
    {
        if(gameObject.name=="Doll")
        {
            // The doll can only be picked up with no item selected; with any item selected the
            // click just sends "cantUse".
            if(inven.invObjName==string.Empty || inven.invObjName == null)
            {
                // The inventory takes at most six entries. At a Count of 6 or more, the "invFull"
                // sound plays and nothing is added.
                if (inven.invList.Count <6)
                {
                    Analytics.CustomEvent("TakeDollWood");
                    // AddItem goes to the object tagged "inv" and its children.
                    // DontRequireReceiver means a missing handler is ignored instead of logged as
                    // an error.
                    GameObject.FindWithTag("inv").BroadcastMessage("AddItem", "Doll", SendMessageOptions.DontRequireReceiver);
                    ButMan.dollTake = 2;
                    GameObject.Find("fon").GetComponent<Animation>().Play("takeDoll");
                    // If Inventory.lang is outside 1 to 4, no description is posted, but the doll
                    // is still taken.
                    if (Inventory.lang == 1)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы подбираете детскую куклу, она изуродована. Что за люди вырастут из детей, что сотворили с куклой такое.", SendMessageOptions.DontRequireReceiver);
                    }
                    else if (Inventory.lang == 2)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You pick up a mutilated doll. What kind of man would a kid doing such things to toys grow up into?", SendMessageOptions.DontRequireReceiver);
                    }
                    else if (Inventory.lang == 3)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu récupères une poupée mutilée. Quel genre d'homme deviendra un enfant qui a fait subir de telles choses à ces jouets?", SendMessageOptions.DontRequireReceiver);
                    }
                    else if (Inventory.lang == 4)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie wählen die Puppe nach oben — Puppe entstellt wurde. Welche Kinder aufwachsen, die so die Puppe vermasselt.", SendMessageOptions.DontRequireReceiver);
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
        else if(gameObject.name=="man")
        {
            if (inven.invObjName == string.Empty || inven.invObjName == null)
            {
                // A bare-hand click on the figure only triggers "Screamer" and changes no state.
                GameObject.Find("Script").BroadcastMessage("Screamer", SendMessageOptions.DontRequireReceiver);
            }
            else if(inven.invObjName == "Crest")
            {
                Analytics.CustomEvent("ShowCurfMan");
                // Turning off the collider stops further OnMouseDown calls, so the crest sequence
                // cannot start twice while the coroutine runs.
                GetComponent<BoxCollider2D>().enabled = false;
                ButMenu.GameProgress = 4;
                // The coroutine is started by name, so this string must match the ShowCrest method
                // below.
                StartCoroutine("ShowCrest");
                GameObject.Find("Script").BroadcastMessage("showBut", SendMessageOptions.DontRequireReceiver);
                
                if (Inventory.lang == 1)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы достали крест, и в этот момент человека в черном забила дрожь, и он унесся вдаль. Вам показалось, что он буквально превратился в облако едкого дыма. Страх окутывает вас, но выхода нет, придется идти дальше.", SendMessageOptions.DontRequireReceiver);
                }
                else if (Inventory.lang == 2)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You take out the crucifix and at that very moment the dark man starts to tremble. He literally turns into a cloud of black smoke and flies away. You're frightened. Now the path is clear.", SendMessageOptions.DontRequireReceiver);
                }
                else if (Inventory.lang == 3)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu sors le crucifix et à ce moment l'homme sombre commence à trembler. Il s'est littéralement transformé en un nuage de fumée noire et s'est envolé. Tu est transi de peur. La voie est libre maintenant.", SendMessageOptions.DontRequireReceiver);
                }
                else if (Inventory.lang == 4)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie rausziehen das Kreuz. Schwarzer Mann begann zu zittern und lief weg. Sie dachte, dass er buchstäblich in eine Wolke von beißendem Rauch verwandelt. Angst umgibt Sie, aber es gibt kein Entkommen, es notwendig ist, weiter zu gehen.", SendMessageOptions.DontRequireReceiver);
                }
            }
            else
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
            }
        }
    }
    /// <summary>
    /// The sequence takes about 3.3 seconds. The crucifix animation gets 1.3 s, then the whisper
    /// stops and the departure sound and the figure's Animator start; 2 s later the three objects
    /// are destroyed. GameObject.Find only sees active objects, so each named object must still
    /// exist and be active when its step runs.
    /// </summary>
    IEnumerator ShowCrest()
    {
        GameObject.Find("Crusfix").GetComponent<Animation>().Play();
        yield return new WaitForSeconds(1.30f);
        GameObject.Find("shepot").GetComponent<AudioSource>().Stop();
        GameObject.Find("gone").GetComponent<AudioSource>().Play();
        GameObject.Find("anchorMan").GetComponent<Animation>().Stop();
        GameObject.Find("ManAnim").GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(2f);
        Destroy(GameObject.Find("ManAnim"));
        Destroy(GameObject.Find("Crusfix"));
        // "man" is destroyed last. This script sits on it in this branch, so destroying it also
        // ends the coroutine, which has no steps left by then.
        Destroy(GameObject.Find("man"));
    }
    /// <summary>
    /// Together with shepVol2, this sets fixed levels (0.75 here, 1.0 there) instead of adjusting
    /// the current volume, so repeated calls don't add up.
    /// </summary>
    void shepVol1()
    {
        GameObject.Find("shepot").GetComponent<AudioSource>().volume = 0.75f;
    }
    void shepVol2()
    {
        GameObject.Find("shepot").GetComponent<AudioSource>().volume = 1f;
    }

   



}
