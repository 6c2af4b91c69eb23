/*
 * Runs the hall's click-to-zoom flow: each left click is raycast against the hall backdrop, bible,
 * closed bible and saint bullet colliders, and a hit swaps which sprites and colliders are on and
 * starts a coroutine that cross-fades the hall sprite with its blurred copy. Colliders stay off
 * while a view is open and come back when a fade ends, which enforces the order bible, closed
 * bible, bullet, then back to the hall. State is shared through static flags on Inventory,
 * AtticStolbs and ButHall.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class LeftMapColid : MonoBehaviour
{
    /// <summary>
    /// Collider on "hall"; clicking it opens this object's own zoomed view.
    /// </summary>
    private BoxCollider LeftMapColider;
    private BoxCollider ListColid;


    /// <summary>
    /// Sprite on "hallBlur", faded opposite to renderBlurOff, the "hall" sprite.
    /// </summary>
    private SpriteRenderer renderBlur;   
    private SpriteRenderer renderBlurOff;

    private SpriteRenderer ListRender;

    public GameObject BackBlur;
    public GameObject Back;
    public GameObject listObj;
    public BoxCollider bibleCol;
    public BoxCollider bibleCloseCol;
    public BoxCollider BulletCol;
    public SpriteRenderer bibleRen;
    public SpriteRenderer bibleCloseRen;
    public SpriteRenderer bibleOpenRen;
    public SpriteRenderer BulletRen;

    /// <summary>
    /// Objects are found by exact scene name, so renaming one makes its Find return null and the
    /// following GetComponent throw. The bible becomes visible only once WormDead is set, and stays
    /// unclickable after the gun has been taken.
    /// </summary>
    void Start()
    {
        listObj = GameObject.Find("list");
        ListColid = listObj.GetComponent<BoxCollider>();
        ListRender = listObj.GetComponent<SpriteRenderer>();
        BackBlur = GameObject.Find("hallBlur");
        Back = GameObject.Find("hall");
        renderBlur = BackBlur.GetComponent<SpriteRenderer>();
        renderBlurOff = Back.GetComponent<SpriteRenderer>();
        LeftMapColider = Back.GetComponent<BoxCollider>();
        bibleCol = GameObject.Find("bible_1").GetComponent<BoxCollider>();
        bibleCloseCol = GameObject.Find("bib_1").GetComponent<BoxCollider>();
        BulletCol = GameObject.Find("bullet_saint").GetComponent<BoxCollider>();
        bibleRen = GameObject.Find("bible_1").GetComponent<SpriteRenderer>();
        bibleCloseRen = GameObject.Find("bib_1").GetComponent<SpriteRenderer>();
        bibleOpenRen = GameObject.Find("bib_2").GetComponent<SpriteRenderer>();
        BulletRen = GameObject.Find("bullet_saint").GetComponent<SpriteRenderer>();
        if (AtticStolbs.WormDead == true)
        {
            bibleRen.enabled = true;
            if (Inventory.gunActive == false)
            {
                bibleCol.enabled = true;
            }
        }
    }


    void Update()
    {
        BoxCollider map = GetComponent<BoxCollider>();
        SpriteRenderer renderMap = GetComponent<SpriteRenderer>();

        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (bibleCol.Raycast(ray, out hit, 100f))
            {
                LeftMapColider.enabled = false;
                ListColid.enabled = false;
                ListColid.enabled = false;
                bibleCol.enabled = false;
                bibleCloseRen.enabled = true;
                // Coroutines are started by name string, so renaming Poster2 or the other
                // coroutine methods stops them from running without any compile error.
                StartCoroutine("Poster2");
                Inventory.hideText = true;
            }
            if (bibleCloseCol.Raycast(ray, out hit, 100f))
            {
                bibleCloseCol.enabled = false;
                bibleCloseRen.enabled = false;
                bibleOpenRen.enabled = true;
                BulletRen.enabled = true;
                StartCoroutine("Time");
            }
            if (BulletCol.Raycast(ray, out hit, 100f))
            {
                AudioSource bulletAud = GameObject.Find("bullet_saint").GetComponent<AudioSource>();
                bulletAud.Play();
                ButHall.hallText = 90;
                BulletCol.enabled = false;
                BulletRen.enabled = false;
                // From here on gunActive keeps the bible collider off in both Start and PosterOff.
                Inventory.gunActive = true;
                StartCoroutine("PosterOff2");
            }
               
            if (LeftMapColider.Raycast(ray, out hit, 100f))
            {
                    bibleCol.enabled = false;
                    LeftMapColider.enabled = false;
                    ListColid.enabled = false;
                    ListRender.enabled = false;
                    renderMap.enabled = true;
                    StartCoroutine("Poster");
                    Inventory.hideText = true;
            }
        }
        // Runs after the block above in the same frame; map is enabled only at the end of Poster,
        // so the click that opens the view does not also close it.
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (map.Raycast(ray, out hit, 100f))
            {
                map.enabled = false;
                LeftMapColider.enabled = true;
                renderMap.enabled = false;
                // The list returns only while the diary has not been taken; ListColid sets
                // diaryinv when it is picked up.
                if (Inventory.diaryinv == false)
                {
                    ListRender.enabled = true;
                    ListColid.enabled = true;
                }                
                Inventory.hideText = false;
                StartCoroutine("PosterOff");
            }
        }
    }
    /// <summary>
    /// Cross-fade over 21 steps: the hall alpha goes 1, 0.95, … to about 0 while the blur alpha
    /// goes 0 to about 1. A 0.0005 s wait is shorter than a frame, so each step lasts about one
    /// frame.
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
        }
        BoxCollider map = GetComponent<BoxCollider>();
        map.enabled = true;
    }
    IEnumerator Poster2()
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
        }
        // The closed bible becomes clickable only once the fade has finished.
        bibleCloseCol.enabled = true;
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
        // Same rule as Start: the bible is clickable again only while the worm is dead and the gun
        // has not been taken.
        if (Inventory.gunActive == false && AtticStolbs.WormDead == true)
        {
            bibleCol.enabled = true;
        }
    }
    /// <summary>
    /// Keeps the open bible on screen for one second after the bullet is taken, then fades back to
    /// the clear hall and restores the hall and list colliders; the bible collider stays off
    /// because gunActive is now true.
    /// </summary>
    IEnumerator PosterOff2()
    {
        yield return new WaitForSeconds(1f);
        bibleOpenRen.enabled = false;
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
        LeftMapColider.enabled = true;
        ListColid.enabled = true;
        Inventory.hideText = false;
    }
    /// <summary>
    /// Half-second delay before the bullet, shown when the bible opens, can be clicked.
    /// </summary>
    IEnumerator Time()
    {
        yield return new WaitForSeconds(0.5f);
        BulletCol.enabled = true;
    }
}
