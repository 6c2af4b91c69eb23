/*
 * Runs the kitchen puzzle around the fallen man and the health key. Update sends a left click to
 * one of several branches, depending on static inventory and story flags. The first successful use
 * reveals the man_fallen2 sprite and sets ManOpen; a later click on this collider crossfades the
 * two dinner backgrounds through Poster and shows keyHealth. Taking the key plays PosterOff, which
 * fades back and re-enables the room colliders that the ManOpen branch switched off. ManOpen and
 * stomatColOff are static, so Start can restore their effects when the scene is loaded again.
 */
using UnityEngine;
using System.Collections;

public class PushStomat : MonoBehaviour {
    /// <summary>
    /// ManOpen and stomatColOff are static, so they outlive this component and are read again by
    /// Start on each scene load.
    /// </summary>
    public static bool ManOpen = false;
    public static bool stomatColOff = false;
    BoxCollider stomatCol;
    BoxCollider keyHealthCol;
    GameObject BackBlur;
    GameObject Back;
    GameObject keyHealth;
    GameObject stomatMan;
    SpriteRenderer keyHealthRen;
    SpriteRenderer renderBlur;
    SpriteRenderer renderBlurOff;
    SpriteRenderer stomatManRen;
    AudioSource stomatManAud;
    AudioSource takeKeyAud;


	void Start () 
    {
        keyHealth = GameObject.Find("keyHealth");
        BackBlur = GameObject.Find("dinner_main3");
        Back = GameObject.Find("dinner_main2");
        stomatMan = GameObject.Find("man_fallen2");
        keyHealthCol = keyHealth.GetComponent<BoxCollider>();
        stomatCol = GetComponent<BoxCollider>();
        keyHealthRen = keyHealth.GetComponent<SpriteRenderer>();
        renderBlur = BackBlur.GetComponent<SpriteRenderer>();
        renderBlurOff = Back.GetComponent<SpriteRenderer>();
        stomatManRen = stomatMan.GetComponent<SpriteRenderer>();
        stomatManAud = stomatMan.GetComponent<AudioSource>();
        takeKeyAud = BackBlur.GetComponent<AudioSource>();

        // Restores the revealed sprite and the disabled collider, so a reloaded scene does not
        // reset progress.
        if (ManOpen == true)
        {
            stomatManRen.enabled = true;
        }

        if (stomatColOff == true)
        {
            stomatCol.enabled = false;
        }
	}
	

	void Update ()
    {
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);


            // The successful use needs key3found, a scalpel and button 1 held, no svabr, and
            // manfall set. It spends the scalpel and button 1, sets the text index to 5, and
            // disables this collider until Time re-enables it one second later.
            if (stomatCol.Raycast(ray, out hit, 100.0f) && PlayBobina.key3found == true && Inventory.scalpelInv == true && Inventory.svabrInv == false && Inventory.buttonInv1 == true && ManFall.manfall == true)
                {
                    AudioSource audioM = GetComponent<AudioSource>();
                    audioM.Play();
                    ManOpen = true;
                    stomatManRen.enabled = true;
                    stomatCol.enabled = false;
                    Inventory.scalpelInv = false;
                    Inventory.buttonInv1 = false;
                    TextDinner.manFallText = 5;
                    StartCoroutine ("Time");
                }

                // Same inventory as the success branch, but without key3found, so only text index
                // 4 is shown.
                if (stomatCol.Raycast(ray, out hit, 100.0f) && PlayBobina.key3found == false && Inventory.scalpelInv == true && Inventory.svabrInv == false && Inventory.buttonInv1 == true && ManFall.manfall == true)
                {
                   TextDinner.manFallText = 4;
                }

                // Shown when neither button 1 nor svabr is held after the man has fallen, whatever
                // else is carried.
                if (stomatCol.Raycast(ray, out hit, 100.0f) && Inventory.svabrInv == false && Inventory.buttonInv1 == false && ManFall.manfall == true)
                {
                   TextDinner.manFallText = 3;
                }

                // Once the man is open, a click hides him and blocks the tele, dinner_main3 and
                // dinner_main colliders. PosterOff re-enables these only after the key is taken,
                // so no other room click can interrupt the close-up.
                if (stomatCol.Raycast(ray, out hit, 100.0f) && ManOpen == true)
                {
                        stomatColOff = true;
                        stomatCol.enabled = false;
                        BoxCollider telecol = GameObject.Find("tele").GetComponent<BoxCollider>();
                        telecol.enabled = false;
                        BoxCollider manCol2 = GameObject.Find("dinner_main3").GetComponent<BoxCollider>();
                        manCol2.enabled = false;
                        BoxCollider manFall = GameObject.Find("dinner_main").GetComponent<BoxCollider>();
                        manFall.enabled = false;
                        stomatManRen.enabled = false;
                        Inventory.hideText = true;
                        takeKeyAud.Play();
                        StartCoroutine ("Poster");
                    
                }

                // keyHealthCol is enabled only by Poster, so this branch can fire only after the
                // close-up has been opened.
                if (keyHealthCol.Raycast(ray, out hit, 100.0f))
                    {
                        stomatManAud.Play();
                        keyHealthCol.enabled = false;
                        Inventory.keyHealthInv = true;
                        keyHealthRen.enabled = false;
                        Inventory.hideText = false;
                        StartCoroutine("PosterOff");
                    }
        

        }
}

           /// <summary>
           /// Runs 21 steps. The front background alpha falls by 0.05 from 1.0 while the blurred
           /// one rises by 0.05 from 0.0. The 0.0005-second wait is shorter than a frame, so each
           /// step takes about one frame.
           /// </summary>
           IEnumerator Poster ()
               {
                    float tr = 1.0f;
                    float trr = 0.0f;

                    for (int i = 0; i < 21; i++)
                    {
                        renderBlurOff.color = new Color (1, 1, 1, tr);
                        tr = tr - 0.05f;
                        yield return new WaitForSeconds(0.0005f);
                        renderBlur.color = new Color (1, 1, 1, trr);
                        trr = trr + 0.05f;
                        // The key is re-enabled on every step; the repeats are harmless, and the
                        // key becomes clickable after the first step.
                        keyHealthCol.enabled = true;
                        keyHealthRen.enabled = true;
                    }
               }
         /// <summary>
         /// The mirror of Poster, restoring the front background over 21 steps and keeping the man
         /// sprite visible.
         /// </summary>
         IEnumerator PosterOff ()
               {
                    float tr = 0.0f;
                    float trr = 1.0f;

                    for (int i = 0; i < 21; i++)
                    {
                        renderBlurOff.color = new Color (1, 1, 1, tr);
                        tr = tr + 0.05f;
                        yield return new WaitForSeconds(0.0005f);
                        renderBlur.color = new Color (1, 1, 1, trr);
                        trr = trr - 0.05f;
                        stomatManRen.enabled = true;
                    }
                    // These are the three colliders that the ManOpen branch disabled, re-enabled
                    // once the fade has finished.
                    BoxCollider telecol = GameObject.Find("tele").GetComponent<BoxCollider>();
                    telecol.enabled = true;
                    BoxCollider shtacol = GameObject.Find("dinner_main3").GetComponent<BoxCollider>();
                    shtacol.enabled = true;
                    BoxCollider hole = GameObject.Find("dinner_main").GetComponent<BoxCollider>();
                    hole.enabled = true;
               }

          /// <summary>
          /// Re-enables the collider one second after the successful use, so a later click can
          /// reach the ManOpen branch.
          /// </summary>
          IEnumerator Time ()
                {
                    yield return new WaitForSeconds(1.0f);
                    stomatCol.enabled = true;
                }
}
