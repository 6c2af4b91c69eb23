/*
 * Drives the first digit wheel of the right lock. Each click on its box collider adds one to the
 * static num5, wrapping 10 back to 0, and shows the matching sprite under lockRight/num5. It also
 * sets the static num5Gues flag. The collider is then off for 0.1 s so that one press counts once.
 * Both statics outlive scene reloads and can be read by other scripts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Number5 : MonoBehaviour {
    /// <summary>
    /// The digit shown, from 0 to 9 after each click; it is static, so every instance shares it.
    /// </summary>
    public static int num5 = 0;
    BoxCollider numCol;

    CapsuleCollider numSph;
    Animator numAnim;

    SpriteRenderer num1Ren;
    SpriteRenderer num2Ren;
    SpriteRenderer num3Ren;
    SpriteRenderer num4Ren;
    SpriteRenderer num5Ren;
    SpriteRenderer num6Ren;
    SpriteRenderer num7Ren;
    SpriteRenderer num8Ren;
    SpriteRenderer num9Ren;
    SpriteRenderer num0Ren;

    /// <summary>
    /// True only while num5 is 1.
    /// </summary>
    public static bool num5Gues = false;

    // Use this for initialization
    void Start() {

        numCol = GetComponent<BoxCollider>();

        numSph = GetComponent<CapsuleCollider>();
        numAnim = GetComponent<Animator>();
        numAnim.enabled = false;


        num1Ren = GameObject.Find("lockRight/num5/num1").GetComponent<SpriteRenderer>();
        num2Ren = GameObject.Find("lockRight/num5/num2").GetComponent<SpriteRenderer>();
        num3Ren = GameObject.Find("lockRight/num5/num3").GetComponent<SpriteRenderer>();
        num4Ren = GameObject.Find("lockRight/num5/num4").GetComponent<SpriteRenderer>();
        num5Ren = GameObject.Find("lockRight/num5/num5").GetComponent<SpriteRenderer>();
        num6Ren = GameObject.Find("lockRight/num5/num6").GetComponent<SpriteRenderer>();
        num7Ren = GameObject.Find("lockRight/num5/num7").GetComponent<SpriteRenderer>();
        num8Ren = GameObject.Find("lockRight/num5/num8").GetComponent<SpriteRenderer>();
        num9Ren = GameObject.Find("lockRight/num5/num9").GetComponent<SpriteRenderer>();
        num0Ren = GameObject.Find("lockRight/num5/num0").GetComponent<SpriteRenderer>();


    }

    // Update is called once per frame
    void Update() {

        if (Input.GetMouseButtonDown(0)) {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            if (numCol.Raycast(ray, out hit, 100.0f)) {
                num5 += 1;

                // This is tested before the wrap, which changes nothing here: 10 is not 1, and it
                // becomes 0 with the flag false.
                if (num5 == 1) {
                    num5Gues = true;
                } else {
                    num5Gues = false;
                }


                if (num5 == 10) {
                    num5 = 0;

                }

                // Each case turns off only the previous digit's sprite, since the value rises by
                // one per click. For example, 5 becomes 6, so num5Ren goes off and num6Ren comes
                // on.
                if (num5 == 0) {
                    num9Ren.enabled = false;
                    num0Ren.enabled = true;
                }
                if (num5 == 1) {
                    num0Ren.enabled = false;
                    num1Ren.enabled = true;
                }
                if (num5 == 2) {
                    num1Ren.enabled = false;
                    num2Ren.enabled = true;
                }
                if (num5 == 3) {
                    num2Ren.enabled = false;
                    num3Ren.enabled = true;
                }
                if (num5 == 4) {
                    num3Ren.enabled = false;
                    num4Ren.enabled = true;
                }
                if (num5 == 5) {
                    num4Ren.enabled = false;
                    num5Ren.enabled = true;
                }
                if (num5 == 6) {
                    num5Ren.enabled = false;
                    num6Ren.enabled = true;
                }
                if (num5 == 7) {
                    num6Ren.enabled = false;
                    num7Ren.enabled = true;
                }
                if (num5 == 8) {
                    num7Ren.enabled = false;
                    num8Ren.enabled = true;
                }
                if (num5 == 9) {
                    num8Ren.enabled = false;
                    num9Ren.enabled = true;
                }


                // A disabled collider's Raycast finds nothing, so further clicks are ignored until
                // Time turns it back on.
                numCol.enabled = false;
                StartCoroutine("Time");

            }
        }

    }

    /// <summary>
    /// Turns the digit's collider back on after 0.1 s, ending the pause that Update began.
    /// </summary>
    IEnumerator Time() {
        yield return new WaitForSeconds(.1f);
        numCol.enabled = true;
    }
}
