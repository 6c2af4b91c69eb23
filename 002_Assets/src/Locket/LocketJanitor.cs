/*
 * Runs a click-driven combination box puzzle: clicking the closed box opens a close-up with four
 * digit dials, each click advancing one dial from 0 to 9 with a matching sprite. Update compares
 * the dials every frame against three codes, each opening one of three locks once
 * PlayBobina.key5found is set. When all three are open, the dials freeze and OpenChest reveals a
 * gun and a key, which can be clicked to animate them away and record them in Inventory. Opening
 * and closing the close-up swap which of the two box colliders is live after a 0.3 s coroutine
 * delay, fade a blur sprite in or out, and disable or restore other scene colliders. Start caches
 * every renderer, collider and sound by scene name, so those objects must exist and be active at
 * that point.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps all puzzle state in fields that Update reads and writes each frame; the coroutines only
/// change visibility, sounds, positions and flags after delays.
/// </summary>
public class LocketJanitor : MonoBehaviour
{
    /// <summary>
    /// Static, so these lock states are visible to other classes and are not tied to this instance.
    /// Each becomes true on the first frame its code is on the dials; janitorLock3 is later set
    /// back to false by the all-locks step.
    /// </summary>
    public static bool janitorLock1, janitorLock2, janitorLock3;
    /// <summary>
    /// Becomes true once all three locks have opened, and nothing shown here clears it. After that,
    /// no code check runs, and clicking the closed box shows the opened box instead of the dials.
    /// </summary>
    public static bool janitorLockOpen;

    /// <summary>
    /// Current digit of each dial, 0 to 9 between frames; it is briefly 10 inside a click before it
    /// wraps. Reset to 0 each time the close-up of the locked box is opened.
    /// </summary>
    int num1, num2, num3, num4;

    /// <summary>
    /// Click targets of the four dials, enabled only while the close-up of the locked box is shown,
    /// and disabled for good once all locks are open.
    /// </summary>
    BoxCollider num1Col, num2Col, num3Col, num4Col;
    /// <summary>
    /// shkat2Col is the closed box that opens the close-up; shkat1Col is the close-up itself, where
    /// a click outside the dials, key and gun closes the view.
    /// </summary>
    BoxCollider GunCol, KeyCol, shkat1Col, shkat2Col;
    /// <summary>
    /// shkat1Ren is the close-up, shkat2Ren the closed box and shkat3Ren the opened box.
    /// </summary>
    SpriteRenderer shkat1Ren, shkat2Ren, shkat3Ren;
    SpriteRenderer GunRen, keyRen;
    /// <summary>
    /// Ten sprites per dial, one per digit; the click handlers keep only the sprite of the current
    /// digit enabled while the close-up is shown.
    /// </summary>
    SpriteRenderer num1Ren0, num1Ren1, num1Ren2, num1Ren3, num1Ren4, num1Ren5, num1Ren6, num1Ren7, num1Ren8, num1Ren9;
    SpriteRenderer num2Ren0, num2Ren1, num2Ren2, num2Ren3, num2Ren4, num2Ren5, num2Ren6, num2Ren7, num2Ren8, num2Ren9;
    SpriteRenderer num3Ren0, num3Ren1, num3Ren2, num3Ren3, num3Ren4, num3Ren5, num3Ren6, num3Ren7, num3Ren8, num3Ren9;
    SpriteRenderer num4Ren0, num4Ren1, num4Ren2, num4Ren3, num4Ren4, num4Ren5, num4Ren6, num4Ren7, num4Ren8, num4Ren9;
    /// <summary>
    /// Closed lock sprites, each swapped for its open counterpart on the next line when its code
    /// matches.
    /// </summary>
    SpriteRenderer LeftLock, RightLock, CentrLock;
    SpriteRenderer LeftLockOpen, RightLockOpen, CentrLockOpen;
    /// <summary>
    /// Blur overlay whose alpha Poster and PosterOff fade between 0 and 1.
    /// </summary>
    SpriteRenderer JanBlurRen;
    /// <summary>
    /// Colliders of other scene objects, disabled while the close-up is shown and restored on close
    /// according to the ShowJanitor and ButDiary flags.
    /// </summary>
    BoxCollider HatCol, Diary3Col, JanPosterCol, LeverOnCol;
    /// <summary>
    /// Dial click sound, taken from the closed-box object.
    /// </summary>
    AudioSource shkatAud;

    /// <summary>
    /// GameObject.Find returns only active objects, so every named object must be active here;
    /// later visibility is handled by enabling renderers and colliders, not by deactivating
    /// objects. A missing object makes the chained GetComponent call throw a
    /// NullReferenceException.
    /// </summary>
    void Start()
    {
        shkatAud = GameObject.Find("shkatoolka2").GetComponent<AudioSource>();

        GunCol = GameObject.Find("gunstar").GetComponent<BoxCollider>();
        KeyCol = GameObject.Find("203_key").GetComponent<BoxCollider>();
        GunRen = GameObject.Find("gunstar").GetComponent<SpriteRenderer>();
        keyRen = GameObject.Find("203_key").GetComponent<SpriteRenderer>();

        HatCol = GameObject.Find("hat").GetComponent<BoxCollider>();
        Diary3Col = GameObject.Find("Diary3").GetComponent<BoxCollider>();
        JanPosterCol = GameObject.Find("janitors2").GetComponent<BoxCollider>();
        LeverOnCol = GameObject.Find("lever_on").GetComponent<BoxCollider>();

        shkat1Col = GameObject.Find("shkatoolka1").GetComponent<BoxCollider>();
        shkat2Col = GameObject.Find("shkatoolka2").GetComponent<BoxCollider>();
        shkat1Ren = GameObject.Find("shkatoolka1").GetComponent<SpriteRenderer>();
        shkat2Ren = GameObject.Find("shkatoolka2").GetComponent<SpriteRenderer>();
        shkat3Ren = GameObject.Find("shkatoolka3").GetComponent<SpriteRenderer>();

        // The slash paths find the dial objects by hierarchy path, as children of shkatoolka1.
        num1Col = GameObject.Find("shkatoolka1/1num").GetComponent<BoxCollider>();
        num2Col = GameObject.Find("shkatoolka1/2num").GetComponent<BoxCollider>();
        num3Col = GameObject.Find("shkatoolka1/3num").GetComponent<BoxCollider>();
        num4Col = GameObject.Find("shkatoolka1/4num").GetComponent<BoxCollider>();

        LeftLock = GameObject.Find("1lock1").GetComponent<SpriteRenderer>();
        RightLock = GameObject.Find("2lock1").GetComponent<SpriteRenderer>();
        CentrLock = GameObject.Find("3lock1").GetComponent<SpriteRenderer>();
        LeftLockOpen = GameObject.Find("1lock2").GetComponent<SpriteRenderer>();
        RightLockOpen = GameObject.Find("2lock2").GetComponent<SpriteRenderer>();
        CentrLockOpen = GameObject.Find("3lock2").GetComponent<SpriteRenderer>();

        // Each digit sprite is its own child object of a dial, named by the digit.
        num1Ren0 = GameObject.Find("shkatoolka1/1num/0").GetComponent<SpriteRenderer>();
        num1Ren1 = GameObject.Find("shkatoolka1/1num/1").GetComponent<SpriteRenderer>();
        num1Ren2 = GameObject.Find("shkatoolka1/1num/2").GetComponent<SpriteRenderer>();
        num1Ren3 = GameObject.Find("shkatoolka1/1num/3").GetComponent<SpriteRenderer>();
        num1Ren4 = GameObject.Find("shkatoolka1/1num/4").GetComponent<SpriteRenderer>();
        num1Ren5 = GameObject.Find("shkatoolka1/1num/5").GetComponent<SpriteRenderer>();
        num1Ren6 = GameObject.Find("shkatoolka1/1num/6").GetComponent<SpriteRenderer>();
        num1Ren7 = GameObject.Find("shkatoolka1/1num/7").GetComponent<SpriteRenderer>();
        num1Ren8 = GameObject.Find("shkatoolka1/1num/8").GetComponent<SpriteRenderer>();
        num1Ren9 = GameObject.Find("shkatoolka1/1num/9").GetComponent<SpriteRenderer>();

        num2Ren0 = GameObject.Find("shkatoolka1/2num/0").GetComponent<SpriteRenderer>();
        num2Ren1 = GameObject.Find("shkatoolka1/2num/1").GetComponent<SpriteRenderer>();
        num2Ren2 = GameObject.Find("shkatoolka1/2num/2").GetComponent<SpriteRenderer>();
        num2Ren3 = GameObject.Find("shkatoolka1/2num/3").GetComponent<SpriteRenderer>();
        num2Ren4 = GameObject.Find("shkatoolka1/2num/4").GetComponent<SpriteRenderer>();
        num2Ren5 = GameObject.Find("shkatoolka1/2num/5").GetComponent<SpriteRenderer>();
        num2Ren6 = GameObject.Find("shkatoolka1/2num/6").GetComponent<SpriteRenderer>();
        num2Ren7 = GameObject.Find("shkatoolka1/2num/7").GetComponent<SpriteRenderer>();
        num2Ren8 = GameObject.Find("shkatoolka1/2num/8").GetComponent<SpriteRenderer>();
        num2Ren9 = GameObject.Find("shkatoolka1/2num/9").GetComponent<SpriteRenderer>();

        num3Ren0 = GameObject.Find("shkatoolka1/3num/0").GetComponent<SpriteRenderer>();
        num3Ren1 = GameObject.Find("shkatoolka1/3num/1").GetComponent<SpriteRenderer>();
        num3Ren2 = GameObject.Find("shkatoolka1/3num/2").GetComponent<SpriteRenderer>();
        num3Ren3 = GameObject.Find("shkatoolka1/3num/3").GetComponent<SpriteRenderer>();
        num3Ren4 = GameObject.Find("shkatoolka1/3num/4").GetComponent<SpriteRenderer>();
        num3Ren5 = GameObject.Find("shkatoolka1/3num/5").GetComponent<SpriteRenderer>();
        num3Ren6 = GameObject.Find("shkatoolka1/3num/6").GetComponent<SpriteRenderer>();
        num3Ren7 = GameObject.Find("shkatoolka1/3num/7").GetComponent<SpriteRenderer>();
        num3Ren8 = GameObject.Find("shkatoolka1/3num/8").GetComponent<SpriteRenderer>();
        num3Ren9 = GameObject.Find("shkatoolka1/3num/9").GetComponent<SpriteRenderer>();

        num4Ren0 = GameObject.Find("shkatoolka1/4num/0").GetComponent<SpriteRenderer>();
        num4Ren1 = GameObject.Find("shkatoolka1/4num/1").GetComponent<SpriteRenderer>();
        num4Ren2 = GameObject.Find("shkatoolka1/4num/2").GetComponent<SpriteRenderer>();
        num4Ren3 = GameObject.Find("shkatoolka1/4num/3").GetComponent<SpriteRenderer>();
        num4Ren4 = GameObject.Find("shkatoolka1/4num/4").GetComponent<SpriteRenderer>();
        num4Ren5 = GameObject.Find("shkatoolka1/4num/5").GetComponent<SpriteRenderer>();
        num4Ren6 = GameObject.Find("shkatoolka1/4num/6").GetComponent<SpriteRenderer>();
        num4Ren7 = GameObject.Find("shkatoolka1/4num/7").GetComponent<SpriteRenderer>();
        num4Ren8 = GameObject.Find("shkatoolka1/4num/8").GetComponent<SpriteRenderer>();
        num4Ren9 = GameObject.Find("shkatoolka1/4num/9").GetComponent<SpriteRenderer>();

        JanBlurRen = GameObject.Find("janitors_blur").GetComponent<SpriteRenderer>();
    }
    // Update is called once per frame
    void Update()
    {
        // Codes are checked only after PlayBobina.key5found is set; before that, the dials turn
        // but never open a lock.
        if (PlayBobina.key5found == true)
        {
            // Code 0-3-1-0 opens the left lock. The lock flag in the condition makes the sound and
            // the sprite swap happen once, not on every frame the dials still show the code. This
            // check runs at the top of Update, so a digit set by a click further down is compared
            // on the following frame.
            if (num1 == 0 && num2 == 3 && num3 == 1 && num4 == 0 && janitorLock1 == false && janitorLockOpen == false)
            {
                // Uses the AudioSource on this script's own object, not the dial click sound.
                AudioSource JanLockAudio = GetComponent<AudioSource>();
                JanLockAudio.Play();
                LeftLock.enabled = false;
                LeftLockOpen.enabled = true;
                janitorLock1 = true;
            }

            // Code 0-5-0-5 opens the right lock, in the same way.
            if (num1 == 0 && num2 == 5 && num3 == 0 && num4 == 5 && janitorLock2 == false && janitorLockOpen == false)
            {
                AudioSource JanLockAudio = GetComponent<AudioSource>();
                JanLockAudio.Play();
                janitorLock2 = true;
                RightLock.enabled = false;
                RightLockOpen.enabled = true;
            }

            // Code 0-4-0-9 opens the centre lock, in the same way.
            if (num1 == 0 && num2 == 4 && num3 == 0 && num4 == 9 && janitorLock3 == false && janitorLockOpen == false)
            {
                AudioSource JanLockAudio = GetComponent<AudioSource>();
                JanLockAudio.Play();
                janitorLock3 = true;
                CentrLock.enabled = false;
                CentrLockOpen.enabled = true;
            }
        }

        // Runs on the first frame all three flags are true, whatever order the locks were opened
        // in.
        if (janitorLock1 == true && janitorLock2 == true && janitorLock3 == true)
        {
            janitorLockOpen = true;
            // Clearing janitorLock3 makes this block run once: the condition fails next frame, and
            // with janitorLockOpen now true, the centre-lock check cannot set the flag again. The
            // flag then stays false even though that lock was opened.
            janitorLock3 = false;
            // Freezes the dials so the code cannot change while the box opens.
            num1Col.enabled = false;
            num2Col.enabled = false;
            num3Col.enabled = false;
            num4Col.enabled = false;
            // OpenChest shows the contents after its own 0.5 s delay.
            StartCoroutine("OpenChest");
        }

        RaycastHit ray;
        // Built every frame from the main camera through the cursor. Every collider test below
        // uses a reach of 100 units.
        Ray ray1 = Camera.main.ScreenPointToRay(Input.mousePosition);

        // All click handling happens on the frame the left button goes down. Several of the tests
        // below may run on one click, in the order written.
        if (Input.GetMouseButtonDown(0))
        {
            // Click on the closed box: switch to the close-up.
            if (shkat2Col.Raycast(ray1, out ray, 100))
            {
                // The other scene objects stop taking clicks while the close-up is shown; the
                // closing branch below restores them.
                HatCol.enabled = false;
                Diary3Col.enabled = false;
                JanPosterCol.enabled = false;
                LeverOnCol.enabled = false;
                // Hides the inventory text and fades the blur in, mirrored by the closing branch.
                Inventory.hideText = true;
                StartCoroutine("Poster");
                // The closed box is hidden and made unclickable until Time2 re-enables its
                // collider after a close.
                shkat2Col.enabled = false;
                shkat2Ren.enabled = false;

                // Locked box: show the dials starting at 0 and each lock in its current state.
                if (janitorLockOpen == false)
                {
                    shkat1Ren.enabled = true;
                    // Only the 0 sprites are enabled. Closing disables every digit sprite and the
                    // digits are reset to 0 below, so sprites and values start out matched.
                    num1Ren0.enabled = true;
                    num2Ren0.enabled = true;
                    num3Ren0.enabled = true;
                    num4Ren0.enabled = true;

                    // Each lock shows its open or closed sprite from its flag, so locks opened on
                    // an earlier visit still look open.
                    if (janitorLock1 == false)
                    {
                        LeftLock.enabled = true;
                    }

                    if (janitorLock1 == true)
                    {
                        LeftLockOpen.enabled = true;
                    }

                    if (janitorLock2 == false)
                    {
                        RightLock.enabled = true;
                    }
                    if (janitorLock2 == true)
                    {
                        RightLockOpen.enabled = true;
                    }

                    if (janitorLock3 == false)
                    {
                        CentrLock.enabled = true;
                    }

                    if (janitorLock3 == true)
                    {
                        CentrLockOpen.enabled = true;
                    }

                    num1Col.enabled = true;
                    num2Col.enabled = true;
                    num3Col.enabled = true;
                    num4Col.enabled = true;
                    // The digits always restart at 0, so a partly entered code is lost when the
                    // view closes.
                    num1 = 0; num2 = 0; num3 = 0; num4 = 0;
                }

                // Opened box: show the opened-box sprite and whichever items are still there.
                if (janitorLockOpen == true)
                {
                    // The gun reappears only if it is not already in the inventory.
                    if (Inventory.gunInv == false)
                    {
                        GunCol.enabled = true;
                        GunRen.enabled = true;
                    }

                    // The key reappears only while keyHoreNum is 0; taking the key sets it to 2 or
                    // 3.
                    if (Inventory.keyHoreNum == 0)
                    {
                        KeyCol.enabled = true;
                        keyRen.enabled = true;
                    }

                    shkat3Ren.enabled = true;
                }

                // The close-up collider is turned on 0.3 s later by Time1, not right away.
                StartCoroutine("Time1");
            }

            // Click on the close-up that misses every dial, the key and the gun: close the view.
            // These exclusions keep a click meant for a dial or an item from also closing it.
            if (shkat1Col.Raycast(ray1, out ray, 100) && num1Col.Raycast(ray1, out ray, 100) == false &&
                KeyCol.Raycast(ray1, out ray, 100) == false && GunCol.Raycast(ray1, out ray, 100) == false &&
                num2Col.Raycast(ray1, out ray, 100) == false && num3Col.Raycast(ray1, out ray, 100) == false && num4Col.Raycast(ray1, out ray, 100) == false)
            {
                // Restores the scene colliders, and the order matters. The hat is enabled first,
                // then replaced by the diary when ShowJanitor.hattriger is set, and both end up
                // off once ButDiary.diary3 is set. For example, hattriger true and diary3 false
                // leaves only Diary3Col on.
                HatCol.enabled = true;

                if (ShowJanitor.hattriger == true)
                {
                    HatCol.enabled = false;
                    Diary3Col.enabled = true;
                }

                if (ButDiary.diary3 == true)
                {
                    Diary3Col.enabled = false;
                    HatCol.enabled = false;
                }

                // A numPoster of 3 enables the lever, and below 3 re-enables the poster; above 3,
                // neither is enabled.
                if (ShowJanitor.numPoster == 3)
                {
                    LeverOnCol.enabled = true;
                }

                if (ShowJanitor.numPoster < 3)
                {
                    JanPosterCol.enabled = true;
                }

                // Mirrors the opening steps: the text shows again and the blur fades out.
                Inventory.hideText = false;
                StartCoroutine("PosterOff");
                // Hides everything the close-up may have shown, whatever state the box was in:
                // items, locks, dials and every digit sprite.
                shkat1Col.enabled = false;
                GunCol.enabled = false;
                GunRen.enabled = false;
                KeyCol.enabled = false;
                keyRen.enabled = false;
                shkat3Ren.enabled = false;
                LeftLock.enabled = false;
                LeftLockOpen.enabled = false;
                RightLock.enabled = false;
                RightLockOpen.enabled = false;
                CentrLock.enabled = false;
                CentrLockOpen.enabled = false;
                num1Col.enabled = false;
                num2Col.enabled = false;
                num3Col.enabled = false;
                num4Col.enabled = false;
                shkat1Ren.enabled = false;
                // The closed-box sprite comes back; its collider follows 0.3 s later through
                // Time2.
                shkat2Ren.enabled = true;
                // All ten sprites per dial are disabled, not just the current digit's, so the next
                // opening starts with only the 0 sprites visible.
                num1Ren0.enabled = false;
                num1Ren1.enabled = false;
                num1Ren2.enabled = false;
                num1Ren3.enabled = false;
                num1Ren4.enabled = false;
                num1Ren5.enabled = false;
                num1Ren6.enabled = false;
                num1Ren7.enabled = false;
                num1Ren8.enabled = false;
                num1Ren9.enabled = false;

                num2Ren0.enabled = false;
                num2Ren1.enabled = false;
                num2Ren2.enabled = false;
                num2Ren3.enabled = false;
                num2Ren4.enabled = false;
                num2Ren5.enabled = false;
                num2Ren6.enabled = false;
                num2Ren7.enabled = false;
                num2Ren8.enabled = false;
                num2Ren9.enabled = false;

                num3Ren0.enabled = false;
                num3Ren1.enabled = false;
                num3Ren2.enabled = false;
                num3Ren3.enabled = false;
                num3Ren4.enabled = false;
                num3Ren5.enabled = false;
                num3Ren6.enabled = false;
                num3Ren7.enabled = false;
                num3Ren8.enabled = false;
                num3Ren9.enabled = false;

                num4Ren0.enabled = false;
                num4Ren1.enabled = false;
                num4Ren2.enabled = false;
                num4Ren3.enabled = false;
                num4Ren4.enabled = false;
                num4Ren5.enabled = false;
                num4Ren6.enabled = false;
                num4Ren7.enabled = false;
                num4Ren8.enabled = false;
                num4Ren9.enabled = false;

                StartCoroutine("Time2");
            }

            // Click on the gun: animate it away and record it. gunNum becomes 3 when the key was
            // taken first and 2 otherwise, so whichever item is taken second gets 3.
            if (GunCol.Raycast(ray1, out ray, 100))
            {
                StartCoroutine("TakeGun");
                Inventory.gunInv = true;
                if (Inventory.keyHoreInv == true) Inventory.gunNum = 3;
                if (Inventory.keyHoreInv == false) Inventory.gunNum = 2;
                // Only the collider goes off here; the sprite stays until TakeGun finishes fading
                // it.
                GunCol.enabled = false;
            }

            // Click on the key: the same as the gun, with keyHoreNum set to 3 if the gun was taken
            // first, else 2. Once it is nonzero, the key is not shown on later visits.
            if (KeyCol.Raycast(ray1, out ray, 100))
            {
                StartCoroutine("TakeKey");
                Inventory.keyHoreInv = true;
                if (Inventory.gunInv == true) Inventory.keyHoreNum = 3;
                if (Inventory.gunInv == false) Inventory.keyHoreNum = 2;
                KeyCol.enabled = false;
            }
            // Click on the first dial: play the click sound and advance the dial one step.
            if (num1Col.Raycast(ray1, out ray, 100))
            {     
       
                shkatAud.Play();

                // The checks run from 9 down to 0, so one click advances exactly one step, because
                // each new value was already passed by the checks above it. For example, num1 = 3
                // matches only its own block and becomes 4, and the 4 block has already run. In
                // ascending order, a click at 0 would cascade all the way to 10.
                if (num1 == 9)
                {
                    // From 9, the 0 sprite is shown and the value becomes 10, which the last check
                    // wraps to 0.
                    num1Ren9.enabled = false;
                    num1Ren0.enabled = true;
                    num1 = num1 + 1;
                }

                if (num1 == 8)
                {
                    num1Ren8.enabled = false;
                    num1Ren9.enabled = true;
                    num1 = num1 + 1;
                }

                if (num1 == 7)
                {
                    num1Ren7.enabled = false;
                    num1Ren8.enabled = true;
                    num1 = num1 + 1;
                }

                if (num1 == 6)
                {
                    num1Ren6.enabled = false;
                    num1Ren7.enabled = true;
                    num1 = num1 + 1;
                }

                if (num1 == 5)
                {
                    num1Ren5.enabled = false;
                    num1Ren6.enabled = true;
                    num1 = num1 + 1;
                }

                if (num1 == 4)
                {
                    num1Ren4.enabled = false;
                    num1Ren5.enabled = true;
                    num1 = num1 + 1;
                }

                if (num1 == 3)
                {
                    num1Ren3.enabled = false;
                    num1Ren4.enabled = true;
                    num1 = num1 + 1;
                }

                if (num1 == 2)
                {
                    num1Ren2.enabled = false;
                    num1Ren3.enabled = true;
                    num1 = num1 + 1;
                }

                if (num1 == 1)
                {
                    num1Ren1.enabled = false;
                    num1Ren2.enabled = true;
                    num1 = num1 + 1;
                }

                if (num1 == 0)
                {
                    num1Ren0.enabled = false;
                    num1Ren1.enabled = true;
                    num1 = num1 + 1;
                }

                // Reachable only from the 9 case. Trace: 9 shows sprite 0, num1 becomes 10, the
                // blocks for 8 down to 0 don't match, then num1 becomes 0.
                if (num1 == 10)
                {
                    num1 = 0;
                }
            }

            // Second dial, with the same descending steps and wrap as the first.
            if (num2Col.Raycast(ray1, out ray, 100))
            {
                shkatAud.Play();

                if (num2 == 9)
                {
                    num2Ren9.enabled = false;
                    num2Ren0.enabled = true;
                    num2 = num2 + 1;
                }

                if (num2 == 8)
                {
                    num2Ren8.enabled = false;
                    num2Ren9.enabled = true;
                    num2 = num2 + 1;
                }

                if (num2 == 7)
                {
                    num2Ren7.enabled = false;
                    num2Ren8.enabled = true;
                    num2 = num2 + 1;
                }

                if (num2 == 6)
                {
                    num2Ren6.enabled = false;
                    num2Ren7.enabled = true;
                    num2 = num2 + 1;
                }

                if (num2 == 5)
                {
                    num2Ren5.enabled = false;
                    num2Ren6.enabled = true;
                    num2 = num2 + 1;
                }

                if (num2 == 4)
                {
                    num2Ren4.enabled = false;
                    num2Ren5.enabled = true;
                    num2 = num2 + 1;
                }

                if (num2 == 3)
                {
                    num2Ren3.enabled = false;
                    num2Ren4.enabled = true;
                    num2 = num2 + 1;
                }

                if (num2 == 2)
                {
                    num2Ren2.enabled = false;
                    num2Ren3.enabled = true;
                    num2 = num2 + 1;
                }

                if (num2 == 1)
                {
                    num2Ren1.enabled = false;
                    num2Ren2.enabled = true;
                    num2 = num2 + 1;
                }

                if (num2 == 0)
                {
                    num2Ren0.enabled = false;
                    num2Ren1.enabled = true;
                    num2 = num2 + 1;
                }

                if (num2 == 10)
                {
                    num2 = 0;
                }
            }

            // Third dial, with the same descending steps and wrap.
            if (num3Col.Raycast(ray1, out ray, 100))
            {
                shkatAud.Play();

                if (num3 == 9)
                {
                    num3Ren9.enabled = false;
                    num3Ren0.enabled = true;
                    num3 = num3 + 1;
                }

                if (num3 == 8)
                {
                    num3Ren8.enabled = false;
                    num3Ren9.enabled = true;
                    num3 = num3 + 1;
                }

                if (num3 == 7)
                {
                    num3Ren7.enabled = false;
                    num3Ren8.enabled = true;
                    num3 = num3 + 1;
                }

                if (num3 == 6)
                {
                    num3Ren6.enabled = false;
                    num3Ren7.enabled = true;
                    num3 = num3 + 1;
                }

                if (num3 == 5)
                {
                    num3Ren5.enabled = false;
                    num3Ren6.enabled = true;
                    num3 = num3 + 1;
                }

                if (num3 == 4)
                {
                    num3Ren4.enabled = false;
                    num3Ren5.enabled = true;
                    num3 = num3 + 1;
                }

                if (num3 == 3)
                {
                    num3Ren3.enabled = false;
                    num3Ren4.enabled = true;
                    num3 = num3 + 1;
                }

                if (num3 == 2)
                {
                    num3Ren2.enabled = false;
                    num3Ren3.enabled = true;
                    num3 = num3 + 1;
                }

                if (num3 == 1)
                {
                    num3Ren1.enabled = false;
                    num3Ren2.enabled = true;
                    num3 = num3 + 1;
                }

                if (num3 == 0)
                {
                    num3Ren0.enabled = false;
                    num3Ren1.enabled = true;
                    num3 = num3 + 1;
                }

                if (num3 == 10)
                {
                    num3 = 0;
                }
            }

            // Fourth dial, with the same descending steps and wrap.
            if (num4Col.Raycast(ray1, out ray, 100))
            {
                shkatAud.Play();

                if (num4 == 9)
                {
                    num4Ren9.enabled = false;
                    num4Ren0.enabled = true;
                    num4 = num4 + 1;
                }

                if (num4 == 8)
                {
                    num4Ren8.enabled = false;
                    num4Ren9.enabled = true;
                    num4 = num4 + 1;
                }

                if (num4 == 7)
                {
                    num4Ren7.enabled = false;
                    num4Ren8.enabled = true;
                    num4 = num4 + 1;
                }

                if (num4 == 6)
                {
                    num4Ren6.enabled = false;
                    num4Ren7.enabled = true;
                    num4 = num4 + 1;
                }

                if (num4 == 5)
                {
                    num4Ren5.enabled = false;
                    num4Ren6.enabled = true;
                    num4 = num4 + 1;
                }

                if (num4 == 4)
                {
                    num4Ren4.enabled = false;
                    num4Ren5.enabled = true;
                    num4 = num4 + 1;
                }

                if (num4 == 3)
                {
                    num4Ren3.enabled = false;
                    num4Ren4.enabled = true;
                    num4 = num4 + 1;
                }

                if (num4 == 2)
                {
                    num4Ren2.enabled = false;
                    num4Ren3.enabled = true;
                    num4 = num4 + 1;
                }

                if (num4 == 1)
                {
                    num4Ren1.enabled = false;
                    num4Ren2.enabled = true;
                    num4 = num4 + 1;
                }

                if (num4 == 0)
                {
                    num4Ren0.enabled = false;
                    num4Ren1.enabled = true;
                    num4 = num4 + 1;
                }

                if (num4 == 10)
                {
                    num4 = 0;
                }
            }
        }
    }

    /// <summary>
    /// Waits 0.3 s after the closed box was clicked before making the close-up clickable.
    /// </summary>
    IEnumerator Time1()
    {
        yield return new WaitForSeconds(0.3f);
        shkat1Col.enabled = true;
    }

    /// <summary>
    /// Waits 0.3 s after the close-up was closed before making the closed box clickable again.
    /// </summary>
    IEnumerator Time2()
    {
        yield return new WaitForSeconds(0.3f);
        shkat2Col.enabled = true;
    }

    /// <summary>
    /// Fades the blur's alpha from 0 to 1 in 21 steps of 0.05. The colour is set before c grows, so
    /// the steps write 0, 0.05 and so on up to 1.0 on the last pass. The 0.0005 s wait is shorter
    /// than a frame, so each step takes about one frame. RGB stays white; only alpha changes.
    /// </summary>
    IEnumerator Poster()
    {
        float c = 0;

        for (int i = 0; i < 21; i++)
        {
            yield return new WaitForSeconds(0.0005f);
            JanBlurRen.color = new Color(1f, 1f, 1f, c);
            c = c + 0.05f;
        }
    }

    /// <summary>
    /// Reverse of Poster: alpha goes from 1 down in 21 steps of 0.05, ending at or very near 0
    /// after repeated float subtraction.
    /// </summary>
    IEnumerator PosterOff()
    {
        float c = 1;

        for (int i = 0; i < 21; i++)
        {
            yield return new WaitForSeconds(0.0005f);
            JanBlurRen.color = new Color(1f, 1f, 1f, c);
            c = c - 0.05f;
        }
    }

    /// <summary>
    /// After 0.5 s, plays the opened box's sound, replaces the closed-box sprite with the opened
    /// one, and shows the gun and key as clickable. Started only from the all-locks step in Update,
    /// which runs once.
    /// </summary>
    IEnumerator OpenChest()
    {
        yield return new WaitForSeconds(0.5f);

        // Looked up here rather than cached in Start.
        AudioSource audio = GameObject.Find("shkatoolka3").GetComponent<AudioSource>();

        audio.Play();
        GunCol.enabled = true;
        GunRen.enabled = true;
        KeyCol.enabled = true;
        keyRen.enabled = true;
        shkat3Ren.enabled = true;
        shkat2Ren.enabled = false;
    }

    /// <summary>
    /// Sets crestHit.trigerCrest1 to false for the length of the animation, plays the gun's sound,
    /// then fades the gun out while lifting it. Each pass waits 0.04 s, lowers alpha by 0.05 and
    /// raises y by 0.023 from 0.41. With t falling from 1 to about 0, that is about 21 passes,
    /// roughly 0.84 s, ending near y 0.87.
    /// </summary>
    IEnumerator TakeGun()
    {
        crestHit.trigerCrest1 = false;

        AudioSource GunAud = GameObject.Find("gunstar").GetComponent<AudioSource>();
        GunAud.Play();

        // Alpha is reset to full, so the fade starts fully visible.
        GunRen.color = new Color(1f, 1f, 1f, 1f);
        float y = 0.41f;
        float t = 1f;

        while (t > -0.05f)
        {
            GunRen.color = new Color(1f, 1f, 1f, t);
            yield return new WaitForSeconds(0.04f);
            Transform GunTran = GameObject.Find("gunstar").GetComponent<Transform>();
            // x and z are fixed, so the gun moves only upward. The position is set outright each
            // pass, not added to the current one.
            GunTran.position = new Vector3(0.7f, y, -6f);
            y = y + 0.023f;
            t = t - 0.05f;
        }

        // After the fade, the renderer is turned off and crestHit.trigerCrest1 is set back to
        // true.
        GunRen.enabled = false;
        crestHit.trigerCrest1 = true;
    }

    /// <summary>
    /// The same fade-and-lift as TakeGun, for the key. It starts at y 0.33 with x fixed at -2.92
    /// and ends near y 0.79, with crestHit.trigerCrest1 held false meanwhile.
    /// </summary>
    IEnumerator TakeKey()
    {
        crestHit.trigerCrest1 = false;

        AudioSource KeyAud = GameObject.Find("203_key").GetComponent<AudioSource>();
        KeyAud.Play();

        keyRen.color = new Color(1f, 1f, 1f, 1f);
        float y = 0.33f;
        float t = 1f;

        while (t > -0.05f)
        {
            keyRen.color = new Color(1f, 1f, 1f, t);
            yield return new WaitForSeconds(0.04f);
            Transform KeyTran = GameObject.Find("203_key").GetComponent<Transform>();
            KeyTran.position = new Vector3(-2.92f, y, -6f);
            y = y + 0.023f;
            t = t - 0.05f;
        }

        keyRen.enabled = false;
        crestHit.trigerCrest1 = true;
    }
}
