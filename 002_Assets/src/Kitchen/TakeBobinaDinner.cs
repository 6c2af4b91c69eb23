/*
 * Lets the player open and close the dinner_window curtain and pick up the bobina behind it. While
 * the window is open, the fallen man and other room colliders are hidden. The bobina appears only
 * when opening, unless it has already been taken. Picking it up needs crestHit.trigerCrest1 and
 * all four button slots empty, records bobinaNum from the scalpel and svabr held, and runs Fade,
 * which lifts and fades the sprite. Time re-enables whichever curtain collider matches the current
 * window sprite half a second after each toggle.
 */
using UnityEngine;
using System.Collections;

public class TakeBobinaDinner : MonoBehaviour 
{
    /// <summary>
    /// Static flags that outlive the scene: bobinaDinnerDel marks the bobina as taken, and
    /// bobinaDinnerText is set at the same moment.
    /// </summary>
    public static bool bobinaDinnerText = false;
    public static bool bobinaDinnerDel = false;
    GameObject shtoraClose;
    GameObject shtoraOpen;
    GameObject shtoraScream;
    GameObject manFallenAnim;
    GameObject manFallen;
    GameObject Rain;
    BoxCollider shtoraCloseCol;
    BoxCollider shtoraOpenCol;
    SpriteRenderer shtoraOpenRen;
    SpriteRenderer shtoraScreamRen;
    SpriteRenderer manFallenAnimRen;
    SpriteRenderer manFallenRen;
    AudioSource shtoraOpenAud;
    AudioSource shtoraScremAud;
    AudioSource RainAud;

 
	void Start () 
    {
        shtoraClose = GameObject.Find("dinner_main3");
        shtoraOpen = GameObject.Find("dinner_window");
        shtoraScream = GameObject.Find("dinner_window2");
        manFallenAnim = GameObject.Find("manFallAnim");
        manFallen = GameObject.Find("man_fallen");
        Rain = GameObject.Find("Rain");
        shtoraCloseCol = shtoraClose.GetComponent<BoxCollider>();
        shtoraOpenCol = shtoraOpen.GetComponent<BoxCollider>();
        shtoraOpenRen = shtoraOpen.GetComponent<SpriteRenderer>();
        shtoraScreamRen = shtoraScream.GetComponent<SpriteRenderer>();
        manFallenAnimRen = manFallenAnim.GetComponent<SpriteRenderer>();
        manFallenRen = manFallen.GetComponent<SpriteRenderer>();
        shtoraOpenAud = shtoraOpen.GetComponent<AudioSource>();
        shtoraScremAud = shtoraScream.GetComponent<AudioSource>();
        RainAud = Rain.GetComponent<AudioSource>();

        // The lookups above still run before the bobina, once taken, is removed on a scene reload.
        if (bobinaDinnerDel == true)
        {
          Destroy (gameObject);
        }
	}
	
	void Update () 
    {
        // Fetched every frame because all three click blocks below use it.
        BoxCollider bobinaCol = GetComponent<BoxCollider>();

        if (Input.GetMouseButtonDown(0))
            {
                RaycastHit hit;
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);


             // Opening the curtain disables its collider before anything else; Time turns on the
             // matching collider 0.5 seconds later.
             if (shtoraCloseCol.Raycast(ray, out hit, 100.0f))
                    {
                        shtoraCloseCol.enabled = false;
                        shtoraOpenAud.Play();
                        // Pan 0.0 centres the rain while the window is open; closing it sets 0.8.
                        RainAud.panStereo = 0.0f;
                        shtoraOpenRen.enabled = true;
                        // With the man fallen, opening the window clears all four button slots.
                        // This meets the empty-slot condition of the pickup block below, and the
                        // fallen-man sprites and colliders are hidden.
                        if (ManFall.manfall == true)
                        {
                        manFallenRen.enabled = false;
                        Inventory.buttonInv1 = false;
                        Inventory.buttonInv2 = false;
                        Inventory.buttonInv3 = false;
                        Inventory.buttonInv4 = false;
                        BoxCollider telecol = GameObject.Find("tele").GetComponent<BoxCollider>();
                        telecol.enabled = false;
                        BoxCollider manCol2 = GameObject.Find("dinner_main").GetComponent<BoxCollider>();
                        manCol2.enabled = false;
                        manFallenAnimRen.enabled = false;
                        }
                        Inventory.hideText = true;


                        // The bobina is shown only if it has not been taken.
                        SpriteRenderer bobinaRen = GetComponent<SpriteRenderer>();
                        if (bobinaDinnerDel == false)
                            {
                            bobinaRen.enabled = true;
                            bobinaCol.enabled = true;
                            }
                        StartCoroutine ("Time");
                    }

                // A click on the open window closes it only when it misses the bobina, so a click
                // on the bobina is left to the pickup block below.
                if (shtoraOpenCol.Raycast(ray, out hit, 100.0f)  && !bobinaCol.Raycast(ray, out hit, 100.0f))
                    {
                        RainAud.panStereo = 0.8f;
                        shtoraOpenAud.Play();
                        shtoraOpenCol.enabled = false;
                        shtoraOpenRen.enabled = false;
                        BoxCollider telecol = GameObject.Find("tele").GetComponent<BoxCollider>();
                        telecol.enabled = true;
                        BoxCollider manCol2 = GameObject.Find("dinner_main").GetComponent<BoxCollider>();
                        manCol2.enabled = true;
                        if (ManFall.manfall == true)
                        {
                        manFallenRen.enabled = true;
                        manFallenAnimRen.enabled = true;
                        }
                        Inventory.hideText = false;
                        SpriteRenderer bobinaRen = GetComponent<SpriteRenderer>();
                        bobinaRen.enabled = false;
                        bobinaCol.enabled = false;
                        StartCoroutine ("Time");
                    }
            }

                // A separate block for the pickup, checked after the curtain toggles within the
                // same click.
                if (Input.GetMouseButtonDown(0))
                {
                    RaycastHit hit;
                    
                    Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);


                    if (bobinaCol.Raycast(ray, out hit, 100.0f) && crestHit.trigerCrest1 == true && Inventory.buttonInv1 == false && Inventory.buttonInv2 == false && Inventory.buttonInv3 == false && Inventory.buttonInv4 == false)
                    {
                        bobinaDinnerDel = true;
                                bobinaDinnerText = true;
                                bobinaCol.enabled = false;
                                Inventory.bobinaInv = true;
                                StartCoroutine ("Fade") ;
                                    // bobinaNum is 1 plus the number of held items among scalpel
                                    // and svabr. Because && binds tighter than ||, the next test
                                    // means exactly one is held; e.g. scalpel only gives 2.
                                    if (Inventory.scalpelInv == true && Inventory.svabrInv == true)
                                    {
                                        Inventory.bobinaNum = 3;
                                    }
                                    if (Inventory.scalpelInv == true && Inventory.svabrInv == false || Inventory.scalpelInv == false && Inventory.svabrInv == true)
                                    {
                                        Inventory.bobinaNum = 2;
                                    }
                                    if (Inventory.scalpelInv == false && Inventory.svabrInv == false)
                                    {
                                        Inventory.bobinaNum = 1;
                                    }

                    }
      
                }

        }

                /// <summary>
                /// Clears trigerCrest1 while animating, which blocks the pickup condition and
                /// restores it afterwards.
                /// </summary>
                IEnumerator Fade ()
                {
                        crestHit.trigerCrest1 = false;
                        AudioSource audiow = GetComponent<AudioSource>();
                        audiow.Play();
                        SpriteRenderer bobinaren = GetComponent<SpriteRenderer>();
                        Transform bobinatran =  GetComponent<Transform>();
                        bobinaren.color = new Color (1, 1, 1, 1);
                        float tr = -3.25f;
                        // Alpha falls from 1.0 in 0.05 steps to about zero, with 0.04 seconds per
                        // step. The sprite rises 0.023 per step from y -3.25, about 0.46 in total
                        // over roughly 20 steps.
                        for (float trr = 1.0f; trr > -0.05; trr = trr - 0.05f)
                        {
                                bobinaren.color = new Color (1, 1, 1, trr);
                                yield return new WaitForSeconds(0.04f);
                                bobinatran.position = new Vector3(4.42f, tr, -0.63f);
                                tr = tr + 0.023f;
                        }
                        crestHit.trigerCrest1 = true;
                        yield return new WaitForSeconds(0.5f);      
                        // After a half-second pause, the scream sprite and sound flash for 0.2
                        // seconds, but only if the window is still open.
                        if (shtoraOpenRen.enabled == true)
                        {
                            shtoraScreamRen.enabled = true;
                            shtoraScremAud.Play (); 
                            yield return new WaitForSeconds(0.2f);
                            shtoraScreamRen.enabled = false;
                        }                    
                }
                

                /// <summary>
                /// After 0.5 seconds, enables the collider for the window's current state, so the
                /// click that toggled the curtain cannot immediately toggle it back.
                /// </summary>
                IEnumerator Time ()
                {
                    yield return new WaitForSeconds(0.5f);
                    if (shtoraOpenRen.enabled == true)
                    {
                     shtoraOpenCol.enabled = true;
                    }
                    if (shtoraOpenRen.enabled == false)
                    {
                    shtoraCloseCol.enabled = true;
                    }
                }




}
