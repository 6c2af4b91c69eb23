/*
 * Runs a kitchen ceiling puzzle: clicking the ceiling with the mop selected first shows a hint,
 * and a second click at least a second later drops a fallen man sprite and removes the mop from
 * the inventory. After that, clicking the ceiling opens a close-up whose sprite swaps to a bright
 * version while the flashlight slot is selected, and clicking the close-up returns to the fallen
 * view. Progress is kept in static fields that outlive this component, and the coroutines restore
 * colliders after one-second delays. Text cues go out through numeric codes in
 * TextDinner.manFallText.
 */
using UnityEngine;
using System.Collections;

public class ManFall : MonoBehaviour 
{
    /// <summary>
    /// Set once the man has fallen; being static, it survives scene reloads, so Start can rebuild
    /// the fallen state.
    /// </summary>
    public static bool manfall = false;
    /// <summary>
    /// Becomes 1 one second after the first mop click on the ceiling (see Time); the fall branches
    /// require it, so the first mop click can never drop the man.
    /// </summary>
    public static int ceilingNum = 0;
    public static bool manFallText = false;
    /// <summary>
    /// Counts visits to the ceiling close-up and bright-flash switches together, so it caps both
    /// sounds: for example, first close-up gives 1, first flash plays and gives 2, and later
    /// flashes stay silent.
    /// </summary>
    public static int soundCell = 0;
    GameObject ceiling;
    GameObject ceilinfAfter;
    GameObject Man;
    GameObject ceilingSound;
    BoxCollider ceilingCol;
    BoxCollider ManCol;
    BoxCollider telescop;
    BoxCollider cellCol;
    Animator manAnim;
    SpriteRenderer ceilingRen;
    SpriteRenderer ceilingAferRen;
    SpriteRenderer ManRen;
    SpriteRenderer CellRen;
    SpriteRenderer CellFlash;
    AudioSource ceilingSoundAud;
    AudioSource ceilingoneAud;
    AudioSource ceilingtwoAud;

 
	void Start () 
    {
        TextDinner.manFallText = 0;
        ceiling = GameObject.Find("dinner_main");
        ceilinfAfter = GameObject.Find("dinner_main2");
        Man = GameObject.Find("man_fallen");
        // The same object as ceilinfAfter, used here for its AudioSource.
        ceilingSound = GameObject.Find("dinner_main2");
        CellRen = GameObject.Find("ceiling").GetComponent<SpriteRenderer>();
        CellFlash = GameObject.Find("ceiling_bright").GetComponent<SpriteRenderer>();
        ceilingoneAud = GameObject.Find("ceiling").GetComponent<AudioSource>();
        ceilingtwoAud = GameObject.Find("ceiling_bright").GetComponent<AudioSource>();
        cellCol = GameObject.Find("ceiling").GetComponent<BoxCollider>();
        telescop = GameObject.Find("tele").GetComponent<BoxCollider>();
        ceilingCol = ceiling.GetComponent<BoxCollider>();
        ManCol = Man.GetComponent<BoxCollider>();
        manAnim = GetComponent<Animator>();
        ceilingRen = ceiling.GetComponent<SpriteRenderer>();
        ceilingAferRen = ceilinfAfter.GetComponent<SpriteRenderer>();
        ManRen = Man.GetComponent<SpriteRenderer>();
        ceilingSoundAud = ceilingSound.GetComponent<AudioSource>();
        manAnim.enabled = false;
        manFallText = false;

        // Restores the fallen scene on re-entry: after-sprite, man visible and clickable, and this
        // object's own sprite hidden.
        if (manfall == true)
        {
            ceilingAferRen.enabled = true;
            ManRen.enabled = true;
            ManCol.enabled = true;
            TextDinner.manFallText = 6;
            SpriteRenderer thro = GetComponent<SpriteRenderer>();
            thro.enabled = false;
        }

	}
	
	void Update () 
    {

        // The plain close-up is showing; it switches to the bright sprite while whichever slot
        // holds the flashlight (flashLightNum 1 to 3) is pressed.
        if (CellRen.enabled == true)
        {
            if (Inventory.flashLightNum == 1 && Inventory.buttonInv1 == true || Inventory.flashLightNum == 2 && Inventory.buttonInv2 == true || Inventory.flashLightNum == 3 && Inventory.buttonInv3 == true)
            {
                TextDinner.manFallText = 8;
                CellRen.enabled = false;
                CellFlash.enabled = true;

             if (soundCell < 2)
                {
                    ceilingtwoAud.Play();
                    soundCell++;
                }
                
            }

        }

        // Reverts to the plain close-up as soon as the flashlight's slot is released.
        if (CellFlash.enabled == true)
        {
            if (Inventory.flashLightNum == 1 && Inventory.buttonInv1 == false || Inventory.flashLightNum == 2 && Inventory.buttonInv2 == false || Inventory.flashLightNum == 3 && Inventory.buttonInv3 == false)
            {
                CellFlash.enabled = false;
                CellRen.enabled = true;
            }
        }



        // The click checks below are independent ifs, so one click can pass several; their order
        // and the flags each one clears decide which ones fire together.
        if (Input.GetMouseButtonDown(0))
                {
                    RaycastHit hit;
                    
                    Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                    


                    // With neither slot 1 nor slot 2 pressed and no fall yet, the static
                    // manFallText flag is raised for five seconds by TimeText.
                    if (ceilingCol.Raycast(ray, out hit, 100.0f) && Inventory.buttonInv1 == false && Inventory.buttonInv2 == false && manfall == false)
                    {

                        manFallText = true;
                        StartCoroutine("TimeText");
                    }
                    // Fall with the mop in slot 1. This runs before the hint branch below and
                    // clears svabrInv, so that branch cannot fire on the same click.
                    if (ceilingCol.Raycast(ray, out hit, 100.0f) && Inventory.svabrInv == true && Inventory.svabrNum == 1 && Inventory.buttonInv1 == true && ceilingNum == 1)
                    {
                       
                                AudioSource audioFall = GetComponent<AudioSource>();
                                audioFall.Play();
                                ceilingRen.enabled = false;
                                ceilingAferRen.enabled = true;
                                ceilingCol.enabled = false;
                                StartCoroutine ("Time2");
                                manAnim.enabled = true;
                                manfall = true;
                                Inventory.svabrInv = false;
                                Inventory.buttonInv1 = false;
                                // Removing the mop from slot 1 shifts later items down by one: a
                                // scalpel at 3 becomes 2, and one at 2 becomes 1.
                                if (Inventory.scalpelNum == 2 || Inventory.scalpelNum == 3)
                                {
                                    Inventory.scalpelNum--;
                                }
                                if (Inventory.bobinaNum == 3 || Inventory.bobinaNum == 2)
                                {
                                    Inventory.bobinaNum--;
                                }
                                TextDinner.manFallText = 2;
                                ceilingSoundAud.Play();
                                ManCol.enabled = true;


                    }
                    
                    // First mop click from slot 1: shows hint 1 and starts Time, which sets
                    // ceilingNum one second later and arms the fall branch for a later click.
                    if (ceilingCol.Raycast(ray, out hit, 100.0f) && Inventory.svabrInv == true && Inventory.svabrNum == 1 && Inventory.buttonInv1 == true)
                    {
                                StartCoroutine("Time");
                                TextDinner.manFallText = 1;
                                ceilingSoundAud.Play();
                    }
                    // Same fall as the slot 1 branch, for a mop held in slot 2.
                    if (ceilingCol.Raycast(ray, out hit, 100.0f) && Inventory.svabrInv == true && Inventory.svabrNum == 2 && Inventory.buttonInv2 == true && ceilingNum == 1)
                    {
                                    AudioSource audioFall = GetComponent<AudioSource>();
                                    audioFall.Play();
                                    ceilingRen.enabled = false;
                                    ceilingAferRen.enabled = true;
                                    ceilingCol.enabled = false;
                                    StartCoroutine ("Time2");
                                    manAnim.enabled = true;
                                    manfall = true;
                                    // Only items after slot 2 shift, so only the value 3 is
                                    // decremented here.
                                    if (Inventory.scalpelNum == 3)
                                    {
                                        Inventory.scalpelNum--;
                                    }
                                    if (Inventory.bobinaNum == 3)
                                    {
                                        Inventory.bobinaNum--;
                                    }
                                    Inventory.buttonInv2 = false;
                                    Inventory.svabrInv = false;
                                    TextDinner.manFallText = 2;
                                    ceilingSoundAud.Play();
                                    ManCol.enabled = true;
                    }

                    // Once fallen, a ceiling click opens the close-up and turns off the other
                    // scene colliders; Time3 re-enables the close-up's collider after one second.
                    if (ceilingCol.Raycast(ray, out hit, 100.0f) && manfall == true)
                    {
                        BoxCollider telecol = GameObject.Find("tele").GetComponent<BoxCollider>();
                        telecol.enabled = false;
                        BoxCollider manCol2 = GameObject.Find("dinner_main3").GetComponent<BoxCollider>();
                        manCol2.enabled = false;
                        BoxCollider manFall = GameObject.Find("man_fallen").GetComponent<BoxCollider>();
                        manFall.enabled = false;
                        ceilingCol.enabled = false;
                        ceilingAferRen.enabled = false;
                        TextDinner.manFallText = 7;
                        CellRen.enabled = true;

                        // The close-up sound plays on the first visit only, but the counter grows
                        // each time, which also cuts off the flashlight sound.
                        if (soundCell == 0)
                        {
                            ceilingoneAud.Play();
                        }
                        soundCell++;


                        StartCoroutine("Time3");
                    }

                    // Clicking the close-up closes it, shows the fallen view again with text 6,
                    // and Time2 restores the scene colliders one second later.
                    if (cellCol.Raycast(ray, out hit, 100.0f) && manfall == true)
                    {
                        cellCol.enabled = false;
                        ceilingAferRen.enabled = true;
                        CellRen.enabled = false;
                        CellFlash.enabled = false;
                        TextDinner.manFallText = 6;
                        StartCoroutine("Time2");
                    }

                    // Hint branch for slot 2. It comes after the slot 2 fall branch, which clears
                    // svabrInv, so the two never fire on one click.
                    if (ceilingCol.Raycast(ray, out hit, 100.0f) && Inventory.svabrInv == true && Inventory.svabrNum == 2 && Inventory.buttonInv2 == true)
                    {
                                StartCoroutine("Time");
                                TextDinner.manFallText = 1;
                                ceilingSoundAud.Play();
                    }
                }
                
        
	}
            /// <summary>
            /// Delay before the fall becomes possible; a second mop click within a second of the
            /// first still only shows the hint.
            /// </summary>
            IEnumerator Time ()
                {
                    yield return new WaitForSeconds(1.0f);
                    ceilingNum = 1;
                }

            /// <summary>
            /// Clears the no-item hint flag five seconds after it is raised, whatever the number of
            /// clicks in between.
            /// </summary>
            IEnumerator TimeText()
                {
                    yield return new WaitForSeconds(5.0f);
                    manFallText = false;
                }

            /// <summary>
            /// Turns the tele, dinner_main3, fallen man and ceiling colliders back on a second
            /// after a fall or after the close-up closes, so clicks in that second do not reach
            /// them.
            /// </summary>
            IEnumerator Time2()
                {
                    yield return new WaitForSeconds(1.0f);
                    BoxCollider telecol = GameObject.Find("tele").GetComponent<BoxCollider>();
                    telecol.enabled = true;
                    BoxCollider shtacol = GameObject.Find("dinner_main3").GetComponent<BoxCollider>();
                    shtacol.enabled = true;
                    BoxCollider mancol = GameObject.Find("man_fallen").GetComponent<BoxCollider>();
                    mancol.enabled = true;
                    ceilingCol.enabled = true;
                }

             /// <summary>
             /// Re-enables the close-up collider a second after it opens, so the close-up cannot be
             /// closed by a click in that first second.
             /// </summary>
             IEnumerator Time3()
                {
                    yield return new WaitForSeconds(1.0f);
                    cellCol.enabled = true;
                }
}
