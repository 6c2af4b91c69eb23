/*
 * Handles taking and closing the diary page in the hall: a left click on this object's icon hides
 * it, marks the diary as taken and shows the diary sprite for the current language over a blurred
 * hall. A click on the diary's collider hides the page and fades the hall back. Hall, bible and
 * diary colliders are switched around these fades so only the open view reacts to clicks.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ListColid : MonoBehaviour
{
    public BoxCollider listOn;
    public BoxCollider listOff;
    public BoxCollider BackColid;
    public BoxCollider bibleCol;
    
    public GameObject listObj;
    public GameObject listObj2;
    public GameObject BackBlur;
    public GameObject Back;

    public SpriteRenderer renderBlur;
    public SpriteRenderer renderBlurOff;
    public SpriteRenderer renderList;
    public SpriteRenderer renderList2;
    public SpriteRenderer renderListIcon;
    

    /// <summary>
    /// Set to 1 when the diary opens and incremented on each close, so after one open and close it
    /// is 2; nothing in this class reads it.
    /// </summary>
    public static int listText = 0;
    void Start()
    {
        listOn = GetComponent<BoxCollider>();
        listObj = GameObject.Find("Main Camera/diary");
        listObj2 = GameObject.Find("Main Camera/diary2");
        BackBlur = GameObject.Find("hallBlur");
        Back = GameObject.Find("hall");
        listOff = listObj.GetComponent<BoxCollider>();
        BackColid = Back.GetComponent<BoxCollider>();
        bibleCol = GameObject.Find("bible_1").GetComponent<BoxCollider>();
        renderList = listObj.GetComponent<SpriteRenderer>();
        renderList2 = listObj2.GetComponent<SpriteRenderer>();
        renderListIcon = GetComponent<SpriteRenderer>();
        renderBlur = BackBlur.GetComponent<SpriteRenderer>();
        renderBlurOff = Back.GetComponent<SpriteRenderer>();
    }

    void Update()
    {
        // Checked every frame, so once diary1 is set the icon stays hidden and unclickable.
        if (ButDiary.diary1 == true)
        {
            renderListIcon.enabled = false;
            listOn.enabled = false;
        }
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (listOn.Raycast(ray, out hit, 100f))
            {
                bibleCol.enabled = false;
                Inventory.diaryinv = true;
                listOn.enabled = false;
                renderListIcon.enabled = false;
                BackColid.enabled = false;
                // Only languages 1 and 2 have a page sprite; any other value opens a view with no
                // visible page, though the "diary" collider still closes it.
                if (Inventory.lang == 1)
                {
                    renderList.enabled = true;
                }
                if (Inventory.lang == 2)
                {
                    renderList2.enabled = true;
                }
                listText = 1;
                Inventory.hideText = true;
                ButDiary.diary1 = true;
                StartCoroutine("Poster");
                AudioSource _PlayAudio = GetComponent<AudioSource>();
                _PlayAudio.Play();
            }           
        }
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // listOff belongs to the "diary" object only, so the same collider closes both
            // language versions.
            if (listOff.Raycast(ray, out hit, 100f))
            {
                if (Inventory.lang == 1)
                {
                    renderList.enabled = false;
                }
                if (Inventory.lang == 2)
                {
                    renderList2.enabled = false;
                }
                listOff.enabled = false;
                BackColid.enabled = true;
                Inventory.hideText = false;
                listText++;
                StartCoroutine("PosterOff");
                AudioSource _PlayAudio = GetComponent<AudioSource>();
                _PlayAudio.Play();
            }
        }

    }
    /// <summary>
    /// Fades the hall out and the blur in over 21 steps, about one per frame; listOff is re-enabled
    /// from the first step on, so the diary can be closed before the fade ends.
    /// </summary>
    IEnumerator Poster()
    {
        float a = 1f;
        float c = 0f;
        for (int i = 0; i < 21; i++)
        {
            renderBlurOff.color = new Color(1f, 1f, 1f, a);
            a -= 0.05f;
            yield return new WaitForSeconds(0.0005f);
            renderBlur.color = new Color(1f, 1f, 1f, c);
            c += 0.05f;
            listOff.enabled = true;
        }
    }
    IEnumerator PosterOff()
    {
        float a = 0f;
        float c = 1f;
        for (int i = 0; i < 21; i++)
        {
            renderBlurOff.color = new Color(1f, 1f, 1f, a);
            a += 0.05f;
            yield return new WaitForSeconds(0.0005f);
            renderBlur.color = new Color(1f, 1f, 1f, c);
            c -= 0.05f;
        }
        // Restores the bible collider under the same rule LeftMapColid uses: worm dead and gun not
        // yet taken.
        if (Inventory.gunActive == false && AtticStolbs.WormDead == true)
        {
            bibleCol.enabled = true;
        }
    }
}
