/*
 * Handles leaving the kitchen. Start stops the HouseAmbient audio and caches the two ceiling
 * renderers. OnGUI then offers a back button, which starts the black fade, plays a sound and loads
 * the next scene after a short delay.
 */
using UnityEngine;
using System.Collections;

public class ButDinner : MonoBehaviour {
    public static int atticShow, manFall;
    public GUISkin Woods_gui;
    SpriteRenderer CellRen;
    SpriteRenderer CellFlash;

    void Start () {
        AudioSource HouseAmbient = GameObject.Find("HouseAmbient").GetComponent<AudioSource> ();
        HouseAmbient.Stop ();
        CellRen = GameObject.Find("ceiling").GetComponent<SpriteRenderer>();
        CellFlash = GameObject.Find("ceiling_bright").GetComponent<SpriteRenderer>();
    }

    /// <summary>
    /// The half-second wait lets the click sound and the fade set in OnGUI play before Scane13
    /// replaces this scene; doortry is cleared first.
    /// </summary>
    IEnumerator HallWay () {
        yield return new WaitForSeconds (0.5f);
        DoorSound.doortry = false;
        Application.LoadLevel("Scane13");
    }

    void OnGUI () {
        if (Inventory.hideText == false)
        {
        GUI.skin = Woods_gui;
        GUIStyle style = Woods_gui.GetStyle("Button");
        // Integer division scales the label with screen width, e.g. a width of 1280 with
        // ButtonSize 40 gives font size 32.
        style.fontSize = Screen.width / Inventory.ButtonSize;
            {
                // Both language branches act the same and differ only in the label; either one
                // shows only while both ceiling sprites are hidden.
                if (Inventory.lang == 1 && CellFlash.enabled == false && CellRen.enabled == false)
                {
                    if (GUI.Button(Inventory.rightbut, "Вернуться"))
                    {
                        BlackIn.blackin = true;
                        AudioSource audio = GetComponent<AudioSource>();
                        audio.Play();
                        StartCoroutine("HallWay");
                    }
                }

                if (Inventory.lang == 2 && CellFlash.enabled == false && CellRen.enabled == false)
                {
                    if (GUI.Button(Inventory.rightbut, "Go back"))
                    {
                        BlackIn.blackin = true;
                        AudioSource audio = GetComponent<AudioSource>();
                        audio.Play();
                        StartCoroutine("HallWay");
                    }
                }
            }
                }
    }
}
