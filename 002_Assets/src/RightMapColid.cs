/*
 * Toggles a full-screen poster view in the hall. Clicking the hallBlur collider hides the list
 * object, shows this object's sprite and starts Poster. Poster crossfades from the hall sprite to
 * the two blur sprites and only then enables this object's collider. Clicking that collider
 * reverses everything and runs PosterOff. Inventory.hideText stays set while the poster is shown.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class RightMapColid : MonoBehaviour
{ 
    public BoxCollider RightMapColider;
    public BoxCollider ListColid;
    public SpriteRenderer renderBlur;
    public SpriteRenderer renderBlur2;
    public SpriteRenderer renderBlurOff;
    public SpriteRenderer ListRender;
    public GameObject BackBlur;
    public GameObject BackBlur2;
    public GameObject Back;
    public GameObject listObj;
    


    void Start()
    {
        listObj = GameObject.Find("list");
        BackBlur = GameObject.Find("hallBlur");
        BackBlur2 = GameObject.Find("hall3Blur");
        Back = GameObject.Find("hall");
        ListColid = listObj.GetComponent<BoxCollider>();
        RightMapColider = BackBlur.GetComponent<BoxCollider>();
        ListRender = listObj.GetComponent<SpriteRenderer>();
        renderBlur = BackBlur.GetComponent<SpriteRenderer>();
        renderBlurOff = Back.GetComponent<SpriteRenderer>();
        renderBlur2 = BackBlur2.GetComponent<SpriteRenderer>();
    }


    void Update()
    {
        // Fetched every frame; this object's collider closes the view and its sprite is the poster
        // itself.
        BoxCollider map = GetComponent<BoxCollider>();
        SpriteRenderer renderMap = GetComponent<SpriteRenderer>();

        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // Checked before the close branch in the same frame. Poster turns this object's
            // collider on only after its fade, so the opening click cannot also close the view.
            if (RightMapColider.Raycast(ray, out hit, 100f))
            {
                    RightMapColider.enabled = false;
                    ListColid.enabled = false;
                    ListRender.enabled = false;
                    renderMap.enabled = true;
                    Inventory.hideText = true;
                    StartCoroutine("Poster");
            }
        }
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (map.Raycast(ray, out hit, 100f))
            {
                map.enabled = false;
                RightMapColider.enabled = true;
                // The list object comes back only while Inventory.diaryinv is false.
                if (Inventory.diaryinv == false)
                {
                    ListRender.enabled = true;
                    ListColid.enabled = true;
                }                
                renderMap.enabled = false;
                Inventory.hideText = false;
                StartCoroutine("PosterOff");
            }
        }
    }
    IEnumerator Poster()
    {
        float a = 1f;
        float c = 0f;
        // Takes 21 steps of 0.05: hall alpha goes from 1 to about 0 while the blur alpha goes from
        // 0 to about 1; each tiny wait still lasts at least one frame.
        for (int i = 0; i < 21; i++)
        {
            renderBlurOff.color = new Color(1f, 1f, 1f, a);
            a -= 0.05f;
            yield return new WaitForSeconds(0.0005f);
            renderBlur.color = new Color(1f, 1f, 1f, c);
            renderBlur2.color = new Color(1f, 1f, 1f, c);
            c += 0.05f;
        }
        BoxCollider map = GetComponent<BoxCollider>();
        map.enabled = true;
    }
    IEnumerator PosterOff()
    {
        // Mirrors Poster: hall alpha rises from 0 to about 1 and blur alpha falls from 1 to about
        // 0. No collider is enabled here because the close branch has already restored
        // RightMapColider.
        float a = 0f;
        float c = 1f;
        for (int i = 0; i < 21; i++)
        {
            renderBlurOff.color = new Color(1f, 1f, 1f, a);
            a += 0.05f;
            yield return new WaitForSeconds(0.0005f);
            renderBlur.color = new Color(1f, 1f, 1f, c);
            renderBlur2.color = new Color(1f, 1f, 1f, c);
            c -= 0.05f;
        }
    }
}
