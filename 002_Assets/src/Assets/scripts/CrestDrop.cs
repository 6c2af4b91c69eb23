/*
 * Places the crest in the well. A click on the well's sphere collider only counts while the static
 * Inventory.buttonInv1 is set and Inventory.keyinv is not. Such a click clears the crest from
 * inventory, sets the static crestDrop and CrestDropText flags and starts the CrestVis fade. The
 * well collider is then switched off, and it also goes off whenever the key is in inventory.
 * crestDrop is static, so it outlives this object and Start can restore the placed look at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CrestDrop : MonoBehaviour {
    public GameObject well;

    public static bool crestDrop;
    public static bool CrestDropText;
    public SphereCollider wellcolid;
    public BoxCollider Crest;

    public SpriteRenderer render;

    // Use this for initialization
    void Start() {
        well = GameObject.Find("6");
        Crest = GetComponent<BoxCollider>();
        wellcolid = well.GetComponent<SphereCollider> ();
        render = GetComponent<SpriteRenderer>();
        Transform scale = GetComponent<Transform>();

        // Applies at once roughly the end state of CrestVis (alpha 1, size about 0.6) when the
        // crest was dropped earlier.
        if (crestDrop) {
            wellcolid.enabled = false;
            Crest.enabled = true;
            render.color = new Color(1f, 1f, 1f, 1f);
            scale.localScale = new Vector3(0.59f, 0.59f);
        }

    }

    // Update is called once per frame
    void Update() {
        if (Inventory.keyinv) {
            wellcolid.enabled = false;
        }

        if (Input.GetMouseButtonDown(0)) {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            if (wellcolid.Raycast(ray, out hit, 100.0f) && Inventory.buttonInv1 && !Inventory.keyinv) {
                StartCoroutine("CrestVis");

                Inventory.buttonInv1 = false;

                crestHit.crestInventory = false;

                Crest.enabled = true;


                crestDrop = true;
                CrestDropText = true;


                wellcolid.enabled = false;

            }
        }
    }

    /// <summary>
    /// Runs 21 steps: alpha rises by 0.05 from 0 to 1.0 while the Crest-tagged object shrinks by
    /// 0.07 from 2 to 0.6; the sound starts after the first wait.
    /// </summary>
    IEnumerator CrestVis() {
        float fade = 0.0f;

        float size = 2f;

        for (int i = 0; i < 21; i++) {

            GameObject CrestObj = GameObject.FindWithTag("Crest");

            CrestObj.transform.localScale = new Vector3(size, size);

            render.color = new Color(1f, 1f, 1f, fade);

            fade += 0.05f;

            size -= 0.07f;

            yield return new WaitForSeconds(0.0005f);

            AudioSource audio = GetComponent<AudioSource>();
            if (i == 0) audio.Play();
        }
    }
}
