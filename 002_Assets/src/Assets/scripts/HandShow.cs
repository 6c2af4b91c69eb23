/*
 * Slides the HandKey-tagged object into view once, unless the key is already in inventory. After 3
 * s a sound plays and the key rises and moves forward, then it snaps to (-0.49, -0.65, -9.2). The
 * static handshow flag is then cleared, so later Starts place the key there directly.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HandShow : MonoBehaviour {

    public static bool handshow = true;

    // Use this for initialization
    void Start() {
        if (handshow && !Inventory.keyinv) {
            StartCoroutine("Fade");
        }
        if (!handshow && !Inventory.keyinv) {
            GameObject HandKey = GameObject.FindWithTag("HandKey");
            HandKey.transform.position = new Vector3(-0.49f, -0.65f, -9.2f);
        }
    }

    IEnumerator Fade() {
        yield return new WaitForSeconds(3f);

        AudioSource audio = GetComponent<AudioSource>();
        audio.Play();

        GameObject HandKey = GameObject.FindWithTag("HandKey");

        float keyY = -2.57f;

        float keyZ = -10.2f;

        float zfade = -10.2f;

        // About 96 steps of 0.025 take zfade from -10.2 to -7.8, moving keyY near -0.65 and keyZ
        // near -9.24 before the final snap.
        while (zfade < -7.8f) {

            HandKey.transform.position = new Vector3(-0.49f, keyY, keyZ);

            keyY += 0.02f;

            keyZ += 0.01f;

            yield return new WaitForSeconds(0.0005f);

            zfade += 0.025f;

        }

        HandKey.transform.position = new Vector3(-0.49f, -0.65f, -9.2f);
        handshow = false;
    }
}
