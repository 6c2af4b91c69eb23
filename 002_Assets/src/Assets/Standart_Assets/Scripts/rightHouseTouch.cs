/*
 * Handles clicks on two objects that use this script, "AnchorHang" and "lock", and branches on the
 * item held in inven.invObjName. A bare-hand click on the hang point adds "Hang" to the inventory
 * and updates ButRightHouse.hangHookTake. A bare-hand click on the lock only plays a sound and
 * shows text. Using "KeyBasement" on the lock removes the key, plays the unlock animation and
 * sound, hides the inventory and controls, and sends "ContrlPanel" one of two LevelButLong targets
 * depending on ButMenu.buyNum. Any other item gets "cantUse".
 */
using UnityEngine;
using UnityEngine.Analytics;

public class rightHouseTouch : MonoBehaviour
{
    void OnMouseDown()
    {
        if (gameObject.name == "AnchorHang")
        {
            if (inven.invObjName == string.Empty || inven.invObjName == null)
            {
                Analytics.CustomEvent("TakeHang");
                GameObject.FindWithTag("inv").BroadcastMessage("AddItem", "Hang", SendMessageOptions.DontRequireReceiver);
                // Only 0 becomes 1; any other value becomes 3, so both 1 and 2 end up as 3.
                if (ButRightHouse.hangHookTake == 0)
                {
                    ButRightHouse.hangHookTake = 1;
                }
                else
                {
                    ButRightHouse.hangHookTake = 3;
                }
                GetComponent<Animation>().Play("hangTake");
                if (Inventory.lang == 1)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы дергаете за петлю висельника, она с легкостью падает вам в руки. Узел ослаб, видимо она висит здесь очень давно.", SendMessageOptions.DontRequireReceiver);
                }
                else if (Inventory.lang == 2)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You grab the rope and it slips into your hands easily. Looks like it’s been here for a very long time.", SendMessageOptions.DontRequireReceiver);
                }
                else if (Inventory.lang == 3)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu attrapes la corde et elle glisse dans tes mains facilement. On dirait que cette corde est là, depuis un moment.", SendMessageOptions.DontRequireReceiver);
                }
                else if (Inventory.lang == 4)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie ziehen die Schlinge des Henkers, fällt sie leicht in der Hand. Knoten schwach, wahrscheinlich hängt die Schlinge eine sehr lange Zeit.", SendMessageOptions.DontRequireReceiver);
                }
            }
            else
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
            }
        }
        else if (gameObject.name == "lock")
        {
            // A bare-hand click only plays the "closeLock" sound and posts text; nothing else
            // changes.
            if (inven.invObjName == string.Empty || inven.invObjName == null)
            {
                GameObject.Find("closeLock").GetComponent<AudioSource>().Play();
                if (Inventory.lang == 1)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Стальной замок крепко, мертвой хваткой, вцепился в двери, без ключа не обойтись.", SendMessageOptions.DontRequireReceiver);
                }
                else if (Inventory.lang == 2)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "A massive steel lock seals the doors, you probably need a key to remove it.", SendMessageOptions.DontRequireReceiver);
                }
                else if (Inventory.lang == 3)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "L'énorme cadenas ferme les portes, tu as probablement besoin d'une clé pour l'enlever.", SendMessageOptions.DontRequireReceiver);
                }
                else if (Inventory.lang == 4)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Stahlschloss dicht Würgegriff, griff nach der Tür — ohne Schlüssel nicht tun kann.", SendMessageOptions.DontRequireReceiver);
                }
            }
            else if (inven.invObjName == "KeyBasement")
            {
                Analytics.CustomEvent("OpenLockBasement");
                // DelItem takes a two-element object array: the item name, then its invObjNum as a
                // string.
                var tempStorage = new object[2];
                tempStorage[0] = "KeyBasement";
                // ForEach walks the whole list, so if there are several "KeyBasement" entries the
                // last one's number is used. If none matches, slot 1 stays null.
                inven.invList.ForEach(item => {
                    if (item.invObjName == "KeyBasement")
                    {
                        tempStorage[1] = "" + item.invObjNum;
                    }
                });
                GameObject.FindWithTag("inv").BroadcastMessage("DelItem", tempStorage, SendMessageOptions.DontRequireReceiver);
                // The unlock animation plays on this object, but the sound comes from a separate
                // object named "openLock".
                GetComponent<Animation>().Play("openLock");
                GameObject.Find("openLock").GetComponent<AudioSource>().Play();
                GameObject.Find("Inventory").BroadcastMessage("hide", SendMessageOptions.DontRequireReceiver);
                GameObject.Find("ContrlPanel").BroadcastMessage("HideControls", SendMessageOptions.DontRequireReceiver);
                // The LevelButLong target depends only on whether ButMenu.buyNum is zero: 0 gives
                // "ScaneTrue", any other value gives "Scane9".
                if (ButMenu.buyNum == 0)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("LevelButLong", "ScaneTrue", SendMessageOptions.DontRequireReceiver);
                }
                else
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("LevelButLong", "Scane9", SendMessageOptions.DontRequireReceiver);
                }
            }
            else
            {
                // A wrong item still plays the locked sound, as the bare-hand case does, before
                // "cantUse" is sent.
                GameObject.Find("closeLock").GetComponent<AudioSource>().Play();
                GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
            }
        }
    }


}
