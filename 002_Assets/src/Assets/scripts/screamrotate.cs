/*
 * When crestHit.crestInventory is set and Inventory.putingDoll is not, Start plays this object's
 * scream, sets deadScane2.dead and starts Fade, which rocks the object tagged "Rotation Mam" about
 * its z axis.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class screamrotate : MonoBehaviour {

	// Use this for initialization
	void Start () 
    {
		if (crestHit.crestInventory == true && Inventory.putingDoll == false)
        {
            AudioSource scream = GetComponent<AudioSource>();
            scream.Play();

            StartCoroutine("Fade");

            deadScane2.dead = true;
        }
	}

    IEnumerator Fade()
    {
        GameObject SreamMama = GameObject.FindWithTag("Rotation Mam");

        int q = 0;
        while (q < 100) {

            // Each pass turns +6 degrees (15 × 0.4), then −12 (30 × 0.4), then +6, so the object
            // sways 6 degrees to either side and ends each pass where it began.
            for (int i = 0; i < 15; i++)
            {
                SreamMama.transform.Rotate(0f, 0f, 0.4f);
                yield return new WaitForSeconds(0.00000005f);
            }

            for (int y = 0; y < 30; y++)
            {
                SreamMama.transform.Rotate(0f, 0f, -0.4f);
                yield return new WaitForSeconds(0.00000005f);
            }

            for (int x = 0; x < 15; x++)
            {
                SreamMama.transform.Rotate(0f, 0f, 0.4f);
                yield return new WaitForSeconds(0.00000005f);
            }
        }

            yield return new WaitForSeconds(5);

            Application.Quit();
    }
}
