/*
 * Switches between the attic view and a close-up of a hole when the player clicks the hole or
 * hole2 collider. Each click disables its own collider, and a coroutine enables the other one half
 * a second later. On the first entry, while the worm is alive, a running man is shown, animated
 * and voiced. Static flags from Inventory and AtticStolbs decide which attic sprites and collider
 * return on exit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AtticHole : MonoBehaviour {

    private GameObject DarkAttic, LightAttic, Hole, Hole2, manGone;
    private SpriteRenderer DarkAtticRen, LightAtticRen, HoleRen, Hole2Ren, manGoneRen;
    private BoxCollider HoleCol, Hole2Col, LightAtticCol;
    /// <summary>
    /// Set when hole2 is clicked and never cleared here. Being static, it outlives this component,
    /// so the man appears only until the first exit.
    /// </summary>
    public static bool gone;
    private AudioSource ManRunAudio;
    private Animator manGoneAnim;

    // Use this for initialization
    void Start ()
    {
        DarkAttic = GameObject.Find("attic1");
        LightAttic = GameObject.Find("attic2");
        Hole = GameObject.Find("hole");
        Hole2 = GameObject.Find("hole2");
        manGone = GameObject.Find("manGone");

        ManRunAudio = manGone.GetComponent<AudioSource>();

        DarkAtticRen = DarkAttic.GetComponent<SpriteRenderer>();
        LightAtticRen = LightAttic.GetComponent<SpriteRenderer>();
        HoleRen = Hole.GetComponent<SpriteRenderer>();
        Hole2Ren = Hole2.GetComponent<SpriteRenderer>();

        manGoneRen = manGone.GetComponent<SpriteRenderer>();

        HoleCol = Hole.GetComponent<BoxCollider>();
        Hole2Col = Hole2.GetComponent<BoxCollider>();

        LightAtticCol = LightAttic.GetComponent<BoxCollider>();

        manGoneAnim = manGone.GetComponent<Animator>();
        // The animator is kept off so the man stays still until the hole is first opened.
        manGoneAnim.enabled = false;

        print(gone);
        print(AtticStolbs.WormDead);
        }
	
	// Update is called once per frame
	void Update () {

        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit ray;
            Ray rayy = Camera.main.ScreenPointToRay(Input.mousePosition);
            // Collider.Raycast tests only this one collider, up to 100 units along the ray from
            // the camera through the cursor.
            if (HoleCol.Raycast(rayy, out ray, 100) && AtticStolbs.chervOn == false)
            {
                Inventory.hideText = true;
                HoleCol.enabled = false;
                LightAtticCol.enabled = false;
                DarkAtticRen.enabled = false;
                LightAtticRen.enabled = false;
                HoleRen.enabled = true;
                Hole2Ren.enabled = true;
                print(gone);
                print(AtticStolbs.WormDead);
                if (gone == false && AtticStolbs.WormDead == false)
                {
                    manGoneRen.enabled = true;
                    manGoneAnim.enabled = true;
                    ManRunAudio.Play();
                }
                StartCoroutine("Wait");


            }

            if (Hole2Col.Raycast(rayy, out ray, 100))
            {
                Inventory.hideText = false;
                Hole2Col.enabled = false;
                manGoneRen.enabled = false;
                gone = true;
                // This condition and the next are exact complements, so exactly one runs. With
                // neither flag set, both attic sprites come back. Otherwise only the light sprite
                // returns, and its collider comes back only while the worm is alive.
                if (Inventory.buttonInv1 == false && AtticStolbs.WormDead == false)
                {
                    DarkAtticRen.enabled = true;
                    LightAtticRen.enabled = true;
                }
                if (Inventory.buttonInv1 == true || AtticStolbs.WormDead == true)
                {
                    DarkAtticRen.enabled = false;
                    LightAtticRen.enabled = true;
                    if (AtticStolbs.WormDead == false)
                    {
                        LightAtticCol.enabled = true;
                    }
                }
                HoleRen.enabled = false;
                Hole2Ren.enabled = false;
                StartCoroutine("Wait2");
            }
        }
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.5f);
        Hole2Col.enabled = true;
    }

    IEnumerator Wait2()
    {
        yield return new WaitForSeconds(0.5f);
        HoleCol.enabled = true;
    }
}
