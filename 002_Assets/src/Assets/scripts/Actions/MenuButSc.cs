/*
 * Wires the on-screen menu and bag buttons, plus the Escape and Q keys, to two actions: returning
 * to the "Menu" scene and toggling the shared Inventory.showInventory flag. Start looks up the
 * "MenuBut" and "BagBut" objects by name, so both must exist in the scene. Before the menu loads,
 * the Menu coroutine fades out any "baby_crying" audio. Update hides the buttons while
 * Inventory.hideText is set or level 11 is loaded, and uses menutriger so that hiding and
 * restoring each run once per change.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MenuButSc : MonoBehaviour
{
    UnityEngine.UI.Button menubut;
    UnityEngine.UI.Button bagbut;
    /// <summary>
    /// True while Update has the buttons hidden, so the hide runs once and the restore knows there
    /// is something to undo.
    /// </summary>
    bool menutriger;
    GameObject menuuu;
    GameObject bag;
    GameObject delcry;
    AudioSource audio5;

        void Start()
    {
        menuuu = GameObject.Find("MenuBut");
        bag = GameObject.Find("BagBut");
        menubut = menuuu.GetComponent<UnityEngine.UI.Button>();
        menubut.onClick.AddListener(() => { loadMenu(); });
        bagbut = GameObject.Find("BagBut").GetComponent<UnityEngine.UI.Button>();
        bagbut.onClick.AddListener(() => { loadBag(); });
        // Clearing this flag lets Escape and the restored menu button work in a fresh scene.
        AtticStolbs.chervOn = false;
    }

    void loadMenu()
    {
        BlackIn.blackin = true;
        // Stores the current scene index before leaving it.
        Inventory.levelnumber = Application.loadedLevel;
        // Started by string name, so this must match the coroutine's method name.
        StartCoroutine("Menu");

    }

    void loadBag()
    {
        Inventory.showInventory = !Inventory.showInventory;
    }


    IEnumerator Menu()
    {
        delcry = GameObject.Find("baby_crying");
        if (delcry != null)
        {
            audio5 = delcry.GetComponent<AudioSource>();
            // Volume steps down from 1 by 0.05 every 0.05 s, which is about 20 steps, or roughly
            // one second of fade.
            float i = 1;
            while (i > 0)
            {
                audio5.volume = i;
                yield return new WaitForSeconds(0.05f);
                i = i - 0.05f;

            }
            audio5.Pause();
            soundCry.vklSound = false;
        }

        // Without crying audio, a fixed half-second wait is used instead.
        if (delcry == null)
        {
            yield return new WaitForSeconds(0.5f);
        }

        Application.LoadLevel("Menu");
    }

    void Update()
    {
        if (!Inventory.hideText)
        {
            // Escape is ignored in levels 11, 21 and 22 and while AtticStolbs.chervOn is set.
            if ((Input.GetKeyDown(KeyCode.Escape)) && (Application.loadedLevel != 11) && (Application.loadedLevel != 22) && (Application.loadedLevel != 21) && (!AtticStolbs.chervOn))
            {
                loadMenu();
            }
            if (Input.GetKeyDown(KeyCode.Q))
            {
                Inventory.showInventory = !Inventory.showInventory;
            }
        }


        if ((Inventory.hideText) || (Application.loadedLevel == 11))
        {

            if (!menutriger)
            {
                Image picture = menuuu.GetComponent<Image>();
                Image picture2 = bag.GetComponent<Image>();
                picture.enabled = false;
                menubut.enabled = false;
                // In level 11 only the menu button is hidden and the bag stays usable.
                if (Application.loadedLevel != 11)
                {
                    bagbut.enabled = false;
                    picture2.enabled = false;
                }
                menutriger = true;
            }
        }

        if ((!Inventory.hideText) && (menutriger) && (Application.loadedLevel != 11))
        {
            Image picture = menuuu.GetComponent<Image>();
            Image picture2 = bag.GetComponent<Image>();
            // If chervOn is set, the menu button stays off, but menutriger is still cleared, so it
            // is not retried until the next hide.
            if (!AtticStolbs.chervOn)
            {
                picture.enabled = true;
                menubut.enabled = true;
            }
            picture2.enabled = true;
            bagbut.enabled = true;
            menutriger = false;
        }
    }

}
