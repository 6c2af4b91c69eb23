/*
 * Moves the hall figure away once ButHall.manHallGone is set. If the flag is already set when the
 * scene loads, Start puts the figure straight at its final spot (14, -0.45). Otherwise Update
 * starts ManGone and ManGoneUpDown together, only once, guarded by the static manTriger. Both
 * coroutines write the shared fields c and b, so the figure drifts right while it bobs upward.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ManHall : MonoBehaviour
{
    public float c;
    public float b;
    public static bool manTriger;

    void Start()
    {
        if (ButHall.manHallGone == true)
        {
            Transform manHall = GetComponent<Transform>();
            manHall.transform.position = new Vector3(14f, -0.45f, -0.18f);
        }
        // Starting point for both coroutines; c is advanced by ManGone and b by ManGoneUpDown.
        c = 11.73f;
        b = -2.25f;
    }

    void Update()
    {
        if (ButHall.manHallGone == true && manTriger == false)
        {
            StartCoroutine("ManGone");
            StartCoroutine("ManGoneUpDown");
            manTriger = true;
        }
    }

    IEnumerator ManGone()
    {
        Transform manHall = GetComponent<Transform>();
        yield return new WaitForSeconds(1.7f);
        AudioSource audio = GetComponent<AudioSource>();
        audio.Play();
        // Takes 40 steps of 0.05, moving x from 11.73 to about 13.73; each tiny wait still resumes
        // no earlier than the next frame, so the speed follows the frame rate.
        for (float t = 0; t < 40; t++)
        {
            yield return new WaitForSeconds(0.0004f);
            manHall.transform.position = new Vector3(c, b, -0.18f);
            c += 0.05f;
        }
        
    }

    IEnumerator ManGoneUpDown()
    {
        Transform manHall = GetComponent<Transform>();
        yield return new WaitForSeconds(1.7f);
        AudioSource audio = GetComponent<AudioSource>();
        audio.Play();
        // Each of the 5 rounds raises y by 10×0.05 and lowers it by 3×0.05, a net gain of 0.35, so
        // b ends near -2.25 + 1.75 = -0.5.
        for (int i = 0; i < 5; i++)
        {
            for (float t = 0; t < 10; t++)
            {
                yield return new WaitForSeconds(0.004f);
                manHall.transform.position = new Vector3(c, b, -0.18f);
                b += 0.05f;
            }
            yield return new WaitForSeconds(0.1f);
            for (float t = 0; t < 3; t++)
            {
                yield return new WaitForSeconds(0.004f);
                manHall.transform.position = new Vector3(c, b, -0.18f);
                b -= 0.05f;
            }
        }
    }
}
