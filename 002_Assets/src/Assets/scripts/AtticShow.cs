/*
 * Manages the attic scene's sprites and colliders from static flags in Inventory and AtticStolbs.
 * Start applies the saved state once. Update turns the lit state on or off when
 * Inventory.buttonInv1 changes while flashLightNum is 1, and sets the static AtticText code. A
 * left click raycasts the dark-attic and axe colliders. Hitting the axe stores it in Inventory and
 * starts TakeAxe, which fades the sprite and moves it upward while crestHit.trigerCrest1 is false.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;



public class AtticShow : MonoBehaviour
{

    /// <summary>
    /// Records whether the lit branch has already run, so each branch of Update runs only once per
    /// button change rather than every frame.
    /// </summary>
    private bool svetTriger;
    private GameObject DarkAttic, LightAttic;
    private SpriteRenderer DarkAtticRen, AxeRen;
    private BoxCollider LightAtticCol, DarkAtticCol, AxeCol, deadwormCol;
    private SpriteRenderer deadworm, deadworm2;
    /// <summary>
    /// Static code set here: 1 when lit, 0 when unlit, 2 when the dark attic collider is clicked.
    /// </summary>
    public static int AtticText = 0;

    // Use this for initialization

    void Start()
    {
        DarkAttic = GameObject.Find("attic1");
        LightAttic = GameObject.Find("attic2");

        AxeRen = GameObject.Find("axe_1").GetComponent<SpriteRenderer>();
        AxeCol = GameObject.Find("axe_1").GetComponent<BoxCollider>();
        deadwormCol = GameObject.Find("dead_worm1").GetComponent<BoxCollider>();
        deadworm = GameObject.Find("dead_worm1").GetComponent<SpriteRenderer>();
        deadworm2 = GameObject.Find("dead_worm2").GetComponent<SpriteRenderer>();

        DarkAtticRen = DarkAttic.GetComponent<SpriteRenderer>();
        DarkAtticCol = DarkAttic.GetComponent<BoxCollider>();
        LightAtticCol = LightAttic.GetComponent<BoxCollider>();
        print(Inventory.axeInv);

        if (AtticStolbs.WormDead == true) { 
            DarkAtticRen.enabled = false;
        }

        // With the worm dead, keyWoodsNum picks the visible sprite: 0 shows dead_worm1 with its
        // collider, and anything above 0 swaps to dead_worm2.
        if(AtticStolbs.WormDead == true && Inventory.keyWoodsNum == 0)
        {
            deadwormCol.enabled = true;
            deadworm.enabled = true;
        }

        if (AtticStolbs.WormDead == true && Inventory.keyWoodsNum > 0)
        {
            deadwormCol.enabled = false;
            deadworm.enabled = false;
            deadworm2.enabled = true;
        }

        // The axe stays clickable only while axeNum is 0. A positive value means it was already
        // taken, so it is hidden.
        if (Inventory.axeNum == 0)
        {
            AxeCol.enabled = true;
        }

        if (Inventory.axeNum > 0)
        {
            AxeRen.enabled = false;
            AxeCol.enabled = false;
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
         if (Inventory.buttonInv1 == true && Inventory.flashLightNum == 1 && svetTriger == false)
        {
            DarkAtticRen.enabled = false;
            // The attic colliders turn on only while the worm is alive, no screamer has played and
            // keyWoodsNum is 0.
            if (AtticStolbs.WormDead == false && AtticStolbs.WormScreamer == false && Inventory.keyWoodsNum == 0) { 
            DarkAtticCol.enabled = true;
            LightAtticCol.enabled = true;
            }

            if (AtticStolbs.WormDead == true && Inventory.keyWoodsNum == 0)
            {
                deadwormCol.enabled = true;
                deadworm.enabled = true;
            }

            if (AtticStolbs.WormDead == true && Inventory.keyWoodsNum > 0)
            {
                deadwormCol.enabled = false;
                deadworm.enabled = false;
                deadworm2.enabled = true;
            }

            if (Inventory.axeNum == 0)
            {
                AxeCol.enabled = true;
            }
            AtticText = 1;
            svetTriger = true;
        }
         // Reverses the lit branch. The dark overlay returns and the axe stops being clickable
         // only while the worm is alive and no screamer has played.
         if (Inventory.buttonInv1 == false && Inventory.flashLightNum == 1 && svetTriger == true)
        {
            if (AtticStolbs.WormDead == false && AtticStolbs.WormScreamer == false) { 
            DarkAtticRen.enabled = true;
                AxeCol.enabled = false;
            }
            DarkAtticCol.enabled = false;
            LightAtticCol.enabled = false;
            AtticText = 0;
            svetTriger = false;
        }



        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit ray;
            Ray rayy = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (DarkAtticCol.Raycast(rayy, out ray, 100))
            {
                AtticText = 2;
            }

            if (AxeCol.Raycast(rayy, out ray, 100))
            {
                AxeCol.enabled = false;
                Inventory.axeInv = true;
                StartCoroutine("TakeAxe");
                // axeNum depends on what else is held. A gun and keyWoods give 4, a gun alone
                // gives 3, and no gun gives 2 whatever keyWoods is.
                if(Inventory.gunInv == true && Inventory.keyWoods == true)
                {
                    Inventory.axeNum = 4;
                }
                if (Inventory.gunInv == true && Inventory.keyWoods == false)
                {
                    Inventory.axeNum = 3;
                }
                if (Inventory.gunInv == false)
                {
                    Inventory.axeNum = 2;
                }
            }
        }
    }

    IEnumerator TakeAxe()
    {
        // The flag is cleared for the whole animation and set back at its end.
        crestHit.trigerCrest1 = false;
        AudioSource AxeAud = GetComponent<AudioSource>();
        AxeAud.Play();
        Transform AxeTran = GameObject.Find("axe_1").GetComponent<Transform>();
        AxeRen.color = new Color(1f, 1f, 1f, 1f);
        float y = -1.3f;
        // Alpha drops by 0.05 per step from 1 to about 0, roughly 21 steps of 0.04 s. Each step
        // raises y by 0.023 from -1.3, ending near -0.82.
        for (float t = 1f; t > -0.05; t-=0.05f)
        {
            AxeRen.color = new Color(1f, 1f, 1f, t);
            yield return new WaitForSeconds(0.04f);
            AxeTran.position = new Vector3(-1.45f, y, -0.065f);
            y+=0.023f;
        }
        crestHit.trigerCrest1 = true;
    }
}
