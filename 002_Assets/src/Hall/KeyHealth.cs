/*
 * Unlocks the medkit: a click on this collider while Inventory.keyHealthInv and
 * Inventory.buttonInv1 are both true clears both flags, plays the sound on the object named
 * "OpenHealth" and, half a second later, sets the static HealthOpened that OpenHealth checks
 * before opening the kit.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class KeyHealth : MonoBehaviour
{
    public static bool HealthOpened;

    private BoxCollider HealthColid;

    private GameObject openDoor;
    private AudioSource openDoorAud;

    void Start()
    {
            HealthColid = GetComponent<BoxCollider>();
            openDoor = GameObject.Find("OpenHealth");
            openDoorAud = openDoor.GetComponent<AudioSource>();
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (HealthColid.Raycast(ray, out hit, 100f) && Inventory.keyHealthInv == true && Inventory.buttonInv1 == true)
            {
                Inventory.keyHealthInv = false;
                Inventory.buttonInv1 = false;
                openDoorAud.Play();
                StartCoroutine("Time");
            }
        }
    }
    /// <summary>
    /// Started by name from Update, so renaming this method silently stops HealthOpened from ever
    /// being set.
    /// </summary>
    IEnumerator Time()
    {
        yield return new WaitForSeconds(0.5f);
        HealthOpened = true;
    }
}
