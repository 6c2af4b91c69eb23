/*
 * Lets the player click this scalpel sprite to pick it up, but only while crestHit.trigerCrest1 is
 * true and none of the four Inventory button flags is set. On a hit, Update marks the scalpel as
 * taken, records it in Inventory and starts Fade. Fade plays the sound, fades the sprite while
 * lifting it, then restores the shared flags after a delay. The bobina1 sphere collider stays
 * disabled from pickup until Fade ends, unless that item was already taken.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
public class TakeScalpel : MonoBehaviour {

    /// <summary>
    /// Set on pickup and cleared 2.5 seconds after the fade loop finishes.
    /// </summary>
    public static bool scalpText;
    /// <summary>
    /// Static, so it outlives this object; Start reads it to remove the scalpel once it has been
    /// taken.
    /// </summary>
    public static bool scalpelDel;

    GameObject bobina;
    SphereCollider bobinaCol;
	
	/// <summary>
	/// Runs the lookup before the destroy check, so an object named bobina1 with a SphereCollider
	/// must exist even when the scalpel is removed.
	/// </summary>
	void Start () {
        bobina = GameObject.Find("bobina1");
        bobinaCol = bobina.GetComponent<SphereCollider>();
        // Destroy takes effect at the end of the frame, not immediately.
        if (scalpelDel == true) {
            Destroy(this.gameObject);
        }
	}
	
	/// <summary>
	/// The six click blocks below split on Inventory.bobinaInv, svabrInv and keyDinnerInv, and
	/// together cover each of their eight combinations once. In every case scalpelNum ends as one
	/// plus the number of those three that are true. For example, bobina and keyDinner held gives
	/// block one with 2 raised to 3.
	/// </summary>
	void Update () {
        BoxCollider coll = this.GetComponent<BoxCollider>();
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // StartCoroutine runs Fade up to its first yield at once, and Fade clears trigerCrest1
            // first. So a later block in the same frame fails this test and the pickup is not
            // repeated.
            if(coll.Raycast(ray, out hit, 100f) && (crestHit.trigerCrest1 == true) && (Inventory.bobinaInv == true) && (Inventory.svabrInv == false) 
                && (Inventory.buttonInv1 == false) && (Inventory.buttonInv2 == false) && (Inventory.buttonInv3 == false) && (Inventory.buttonInv4 == false))
            {
                scalpelDel = true;
                Inventory.scalpelNum = 2;
                // Block one covers keyDinnerInv both ways, so this raises the count for the third
                // held item.
                if (Inventory.keyDinnerInv == true) { Inventory.scalpelNum = 3; }
                scalpText = true;
                coll.enabled = false;
                Inventory.scalpelInv = true;
                StartCoroutine("Fade");
                if (TakeBobina.bobinaDel == false){
                    // Keeps clicks on bobina1 from acting while the pickup plays; Fade turns it
                    // back on later.
                    bobinaCol.enabled = false;
                }
            }
        }
        
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (coll.Raycast(ray, out hit, 100f) && (crestHit.trigerCrest1 == true) && (Inventory.bobinaInv == false) && (Inventory.svabrInv == true) 
                && (Inventory.keyDinnerInv == false) && (Inventory.buttonInv1 == false) && (Inventory.buttonInv2 == false) && (Inventory.buttonInv3 == false) 
                && (Inventory.buttonInv4 == false))
            {
                scalpelDel = true;
                Inventory.scalpelNum = 2;
                scalpText = true;
                coll.enabled = false;
                Inventory.scalpelInv = true;
                StartCoroutine("Fade");
                if (TakeBobina.bobinaDel == false)
                {
                    bobinaCol.enabled = false;
                }
            }
        }
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (coll.Raycast(ray, out hit, 100f) && (crestHit.trigerCrest1 == true) && (Inventory.bobinaInv == false) && (Inventory.svabrInv == false) 
                && (Inventory.keyDinnerInv == true) && (Inventory.buttonInv1 == false) && (Inventory.buttonInv2 == false) && (Inventory.buttonInv3 == false) 
                && (Inventory.buttonInv4 == false))
            {
                scalpelDel = true;
                Inventory.scalpelNum = 2;
                scalpText = true;
                coll.enabled = false;
                Inventory.scalpelInv = true;
                StartCoroutine("Fade");
                if (TakeBobina.bobinaDel == false)
                {
                    bobinaCol.enabled = false;
                }
            }
        }
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // Nothing else held, so this is the only case giving 1.
            if (coll.Raycast(ray, out hit, 100f) && (crestHit.trigerCrest1 == true) && (Inventory.bobinaInv == false) && (Inventory.svabrInv == false) 
                && (Inventory.keyDinnerInv == false) && (Inventory.buttonInv1 == false) && (Inventory.buttonInv2 == false) && (Inventory.buttonInv3 == false) 
                && (Inventory.buttonInv4 == false))
            {
                scalpelDel = true;
                Inventory.scalpelNum = 1;
                scalpText = true;
                coll.enabled = false;
                Inventory.scalpelInv = true;
                StartCoroutine("Fade");
                if (TakeBobina.bobinaDel == false)
                {
                    bobinaCol.enabled = false;
                }
            }
        }
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (coll.Raycast(ray, out hit, 100f) && (crestHit.trigerCrest1 == true) && (Inventory.bobinaInv == false) && (Inventory.svabrInv == true) 
                && (Inventory.keyDinnerInv == true) && (Inventory.buttonInv1 == false) && (Inventory.buttonInv2 == false) && (Inventory.buttonInv3 == false) 
                && (Inventory.buttonInv4 == false))
            {
                scalpelDel = true;
                Inventory.scalpelNum = 3;
                scalpText = true;
                coll.enabled = false;
                Inventory.scalpelInv = true;
                StartCoroutine("Fade");
                if (TakeBobina.bobinaDel == false)
                {
                    bobinaCol.enabled = false;
                }
            }
        }
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (coll.Raycast(ray, out hit, 100f) && (crestHit.trigerCrest1 == true) && (Inventory.bobinaInv == true) && (Inventory.svabrInv == true) && (Inventory.buttonInv1 == false) 
                && (Inventory.buttonInv2 == false) && (Inventory.buttonInv3 == false) && (Inventory.buttonInv4 == false))
            {
                scalpelDel = true;
                Inventory.scalpelNum = 3;
                // All three held gives 4, the highest value.
                if (Inventory.keyDinnerInv == true) { Inventory.scalpelNum = 4; }
                scalpText = true;
                coll.enabled = false;
                Inventory.scalpelInv = true;
                StartCoroutine("Fade");
                if (TakeBobina.bobinaDel == false)
                {
                    bobinaCol.enabled = false;
                }
            }
        }
    }

    /// <summary>
    /// Steps alpha down by 0.05 every 0.04 seconds, about 20 steps or 0.8 seconds. Each step places
    /// the sprite at fixed x and z and raises y by 0.023 from -2.98, about 0.46 in all.
    /// </summary>
    IEnumerator Fade()
    {
            // Blocks all six pickup conditions for the length of the fade.
            crestHit.trigerCrest1 = false;
            AudioSource audio = GetComponent<AudioSource>();
            audio.Play();
            SpriteRenderer scalpren = this.GetComponent<SpriteRenderer>();
            Transform scalptran = this.GetComponent<Transform>();
            // The sprite is only faded, not destroyed, so it stays near zero alpha once the loop
            // ends.
            scalpren.color = new Color(1f, 1f, 1f, 1f);
            float y = -2.98f;
            for (float t = 1f; t > 0f; t -= .05f)
            {
                scalpren.color = new Color(1f, 1f, 1f, t);
                yield return new WaitForSeconds(.04f);
                scalptran.position = new Vector3(6.86f, y, -0.63f);
                y += .023f;
            }   
        // Reopens the crestHit gate before the 2.5 second wait, while the bobina1 collider stays
        // off until that wait ends.
        crestHit.trigerCrest1 = true;
        yield return new WaitForSeconds(2.5f);
        // Checked again here because bobina1 may have been taken during the wait.
        if (TakeBobina.bobinaDel == false)
        {
            bobinaCol.enabled = true;
        }
        scalpText = false;
        
    }
}
