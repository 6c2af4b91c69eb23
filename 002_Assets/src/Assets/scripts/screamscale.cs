/*
 * Under the same crestInventory and putingDoll check, Start shows this object's renderer and runs
 * Fade, which first grows the object tagged "Rotation Mam" and then makes it pulse.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class screamscale : MonoBehaviour
{
    public Renderer rend;
    // Use this for initialization
    void Start()
    {
        if (crestHit.crestInventory == true && Inventory.putingDoll == false)
        {
            rend = GetComponent<Renderer>();
            rend.enabled = true;

            StartCoroutine("Fade");
        }
    }

    IEnumerator Fade()
    {
        GameObject SreamMama = GameObject.FindWithTag("Rotation Mam");

        int q = 0;
        // Grows the x and y scale in steps of 0.15, from 1 to about 3.25, with one step per
        // 0.01-second wait.
        for (float f = 1f; f < 3.4f; f += 0.15f)
        {
            SreamMama.transform.localScale = new Vector3(f, f);
            yield return new WaitForSeconds(0.01f);
        }

        // Then pulses in steps of 0.02 between 3.4 and 3, going down and back up on each pass.
        while (q < 100) {
            for (float h = 3.4f; h > 3f; h -= 0.02f)
            {
                SreamMama.transform.localScale = new Vector3(h, h);
                yield return new WaitForSeconds(0.01f);
            }

            for (float g = 3f; g < 3.4f; g += 0.02f)
            {
                SreamMama.transform.localScale = new Vector3(g, g);
                yield return new WaitForSeconds(0.01f);
            }
        }
    }
}
