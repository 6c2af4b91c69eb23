/*
 * Responds to clicks on the object named "Door". It logs an analytics event, plays the object's
 * own sound, and shows the locked-door text for Inventory.lang 1 to 4; if an item is selected, it
 * sends "cantUse" instead.
 */
using UnityEngine;
using UnityEngine.Analytics;

public class outHouseTouch : MonoBehaviour
{

    void OnMouseDown()
    {
        if (gameObject.name == "Door")
        {
            // The event is sent on every click, before the held-item check, so it counts item
            // attempts as well as bare-hand tries.
            Analytics.CustomEvent("TryOpenHouseDoor");
            if (inven.invObjName == string.Empty || inven.invObjName == null)
            {
                GetComponent<AudioSource>().Play();
                // These are separate ifs rather than else-if, but lang holds one value, so at most
                // one text is sent, and none for values outside 1 to 4.
                if (Inventory.lang == 1)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы пытаетесь открыть дверь, но она надежно заколочена досками в несколько слоев. К чему такие предосторожности...", SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 2)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You're trying to open the door, but it's tightly boarded up. There's no way you could enter here.", SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 3)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu essayes d'ouvir la porte, mais elle est fermement condamnée par des planches. Il est impossible que tu puisses rentrer par ici.", SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 4)
                {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie versuchen, die Tür zu öffnen, aber die Tür ist sicher mit Brettern vernagelt. Warum solche Vorsichtsmaßnahmen.", SendMessageOptions.DontRequireReceiver);
                }
            }
            else
            {
                GetComponent<AudioSource>().Play();
                GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
            }
        }
    }



}
