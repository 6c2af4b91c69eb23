/*
 * Rocks the object tagged HandKey forever about Z. Each cycle turns it +6 degrees, then -12, then
 * +6, so it ends back where it began.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HandRotate : MonoBehaviour {
    // Use this for initialization
    void Start() {
        StartCoroutine("Fade");
    }

    IEnumerator Fade() {
        GameObject HandKey = GameObject.FindWithTag("HandKey");

        // Each step waits at least 0.05 s, so one 60-step cycle lasts at least 3 s.
        while (true) {
            for (int j = 0; j < 15; j++) {
                HandKey.transform.Rotate(0f, 0f, 0.4f);
                yield return new WaitForSeconds(0.05f);
            }
            for (int j = 0; j < 30; j++) {
                HandKey.transform.Rotate(0f, 0f, -0.4f);
                yield return new WaitForSeconds(0.05f);
            }
            for (int j = 0; j < 15; j++) {
                HandKey.transform.Rotate(0f, 0f, 0.4f);
                yield return new WaitForSeconds(0.05f);
            }
        }
    }
}
