/*
 * Runs the medkit close-up. Clicking the medkit hides the hall sprite and shows the closed kit.
 * Clicking the kit opens it once KeyHealth.HealthOpened is set, or plays a locked sound if it
 * isn't. Clicking the close-up outside the open-kit collider returns to the hall. A coil sprite
 * (bobina2) appears in the open kit while Inventory.bobinaKol is below 3 and it hasn't been taken,
 * and clicking it fades it upward and records it in Inventory. During each switch colliders are
 * turned off, and Time or Time2 turns them back on after 0.5 s, so one click can't fire two steps.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class OpenHealth : MonoBehaviour
{
    /// <summary>
    /// Static, so it survives a scene reload; Start destroys the coil when it has already been
    /// taken.
    /// </summary>
    public static bool bobinaHealthDel;

    private GameObject HealthClose;
    private GameObject HealthOpen;
    private GameObject bobina2;
    private GameObject map;
    private GameObject phone;

    private SpriteRenderer hallren;
    private SpriteRenderer HealthOpenren;
    private SpriteRenderer HealthCloseren;
    private SpriteRenderer bobina2Ren;

    private BoxCollider HealthColid;
    private BoxCollider HealthCloseCol;
    private BoxCollider HealthOpenCol;
    private BoxCollider bobina2Col;
    private BoxCollider mapCol;
    private BoxCollider phoneCol;

    private Transform bobinaTran;

    private AudioSource bobinaAud;
    private AudioSource ClosedHealth;


    void Start()
    {
        HealthClose = GameObject.Find("medkit1");
        HealthOpen = GameObject.Find("medkit2");
        bobina2 = GameObject.Find("bobina2");
        map = GameObject.Find("hallBlur");
        phone = GameObject.Find("Phone");
        HealthColid = GetComponent<BoxCollider>();
        HealthCloseCol = HealthClose.GetComponent<BoxCollider>();
        HealthOpenCol = HealthOpen.GetComponent<BoxCollider>();
        bobina2Col = bobina2.GetComponent<BoxCollider>();
        mapCol = map.GetComponent<BoxCollider>();
        phoneCol = phone.GetComponent<BoxCollider>();
        hallren = GetComponent<SpriteRenderer>();
        HealthOpenren = HealthOpen.GetComponent<SpriteRenderer>();
        HealthCloseren = HealthClose.GetComponent<SpriteRenderer>();
        bobina2Ren = bobina2.GetComponent<SpriteRenderer>();
        bobinaTran = bobina2.GetComponent<Transform>();
        bobinaAud = bobina2.GetComponent<AudioSource>();
        ClosedHealth = HealthClose.GetComponent<AudioSource>();
        if (bobinaHealthDel == true)
        {
            Destroy(bobina2);
        }
    }

    void Update()
    {      
        RaycastHit hit;
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        if (Input.GetMouseButtonDown(0))
        {
            // Runs only while Inventory.buttonInv1 is false, which leaves the click with that flag
            // set to KeyHealth.
            if (Inventory.buttonInv1 == false && HealthColid.Raycast(ray, out hit, 100f))
            {
                hallren.enabled = false;
                HealthCloseren.enabled = true;
                HealthColid.enabled = false;
                Inventory.hideText = true;
                mapCol.enabled = false;
                phoneCol.enabled = false;
                StartCoroutine("Time2");
            }
            // The check that HealthOpenren is disabled stops this from replaying once the open kit
            // is showing.
            if (KeyHealth.HealthOpened == true && HealthOpenCol.Raycast(ray, out hit, 100f) && HealthOpenren.enabled == false)
            {
                AudioSource _PlayAudio = GetComponent<AudioSource>();
                _PlayAudio.Play();
                HealthCloseren.enabled = false;
                HealthOpenren.enabled = true;
                if (Inventory.bobinaKol < 3 && bobinaHealthDel == false)
                {
                    bobina2Ren.enabled = true;
                    bobina2Col.enabled = true;
                }
            }
            if (KeyHealth.HealthOpened == false && HealthOpenCol.Raycast(ray, out hit, 100f) && HealthOpenren.enabled == false)
            {        
                ClosedHealth.Play();
            }
        }
        // A click inside the close-up collider but outside the open-kit collider closes the view.
        // Both close-up colliders are disabled at once, and the hall, map and phone colliders
        // return 0.5 s later through Time.
        if (Input.GetMouseButtonDown(0) && HealthOpenCol.Raycast(ray, out hit, 100f) == false && HealthCloseCol.Raycast(ray, out hit, 100f))
        {
            hallren.enabled = true;
            HealthCloseren.enabled = false;           
            HealthOpenren.enabled = false;
            HealthCloseCol.enabled = false;
            HealthOpenCol.enabled = false;
            if (Inventory.bobinaKol < 3)
            {
                bobina2Ren.enabled = false;
            }
            StartCoroutine("Time");
            Inventory.hideText = false;
        }
        // Taking the coil sets bobinaNum to 1 and sets bobinaHealthDel, so later visits and
        // reloads no longer offer it.
        if (Input.GetMouseButtonDown(0) && Inventory.bobinaKol < 3 && bobina2Col.Raycast(ray, out hit, 100f))
        {
            bobinaAud.Play();
            bobina2Col.enabled = false;
            StartCoroutine("Take");
            Inventory.bobinaNum = 1;
            Inventory.bobinaInv = true;
            bobinaHealthDel = true;
        }
    }
    IEnumerator Time()
    {
        yield return new WaitForSeconds(0.5f);
        HealthColid.enabled = true;
        phoneCol.enabled = true;
        mapCol.enabled = true;
    }
    IEnumerator Time2()
    {
        yield return new WaitForSeconds(0.5f);
        HealthOpenCol.enabled = true;
        HealthCloseCol.enabled = true;
    }
    IEnumerator Take()
    {
        // crestHit.trigerCrest1 stays false for the whole fade and is set back to true once it
        // ends.
        crestHit.trigerCrest1 = false;
        bobina2Ren.color = new Color(1f, 1f, 1f, 1f);
        float b = -2.58f;
        // About 21 steps lower alpha from 1 toward 0 by 0.05 every 0.04 s (about 0.84 s in all),
        // while y rises 0.023 per step from -2.58 to roughly -2.1.
        for (float t = 1f; t > -0.05f; t -= 0.05f)
        {
            bobina2Ren.color = new Color(1f, 1f, 1f, t);
            yield return new WaitForSeconds(0.04f);
            bobinaTran.position = new Vector3(8.12f, b, -9.1f);
            b += 0.023f;
        }
        crestHit.trigerCrest1 = true;
    }
}
