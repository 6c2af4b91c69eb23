/*
 * Keeps the player's item bar across scene loads. Start copies each entry of the ItemDatabase
 * found by tag into the slots list and keeps the object alive between scenes. OnGUI draws six
 * square boxes along the top edge, then one Add method per owned item paints that item's texture
 * into a slot chosen from static flags and position numbers. Clicking a slot toggles its buttonInv
 * flag and tints it gray, and most clicks are refused while a competing flag is set, so one
 * ordinary slot is picked at a time. Update reads those flags to spawn or destroy tagged collider
 * prefabs, using the inv1 to inv3 latches so each selection spawns only once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Inventory : MonoBehaviour
{
    public static int InvetoryObjNum, keyHealthNum;
    public static bool flashLightOn;
    public int slotsX;
    public int slotsY;
    /// <summary>
    /// Master switch for the item bar: OnGUI paints the boxes and the item icons only while this is
    /// true, and a click on the diary slot flips it.
    /// </summary>
    public static bool showInventory;
    /// <summary>
    /// Overwritten in Start by the ItemDatabase on the object tagged "Item Database", so a value
    /// set in the Inspector does not survive Start.
    /// </summary>
    public ItemDatabase database;
    public static bool invmama;
    public static bool dollinv;
    public static bool dollInventory;
    public static bool crestinv;
    public static bool hanginv;
    public static bool combinv;
    public static bool keyinv;
    public static bool diaryinv;
    public static bool bobinaInv;
    public static bool scalpelInv;
    public static bool svabrInv;
    public static bool flashlightInv;
    public static bool keyDinnerInv;
    public static bool keyHealthInv;
    public static bool keyJanitorInv;
    public static bool gunInv;
    public static bool sodaInv;
    public static bool sodaWetInv;
    public static bool keyHoreInv;
    public static bool axeInv;
    public static bool keyWoods;
    public static bool gunActive;
    /// <summary>
    /// The ...Num fields read by the Add methods choose which slot an item sits in: 1, 2, 3 and 4
    /// map to x = Screen.width/4, /3, /2.4 and /2, and a number with no matching branch in that
    /// item's Add method draws nothing for the item.
    /// </summary>
    public static int bobinaNum;
    public static int scalpelNum;
    public static int svabrNum;
    public static int keyDinnerNum;
    public static int keyJanitorNum;
    public static int flashLightNum;
    public static int gunNum;
    public static int sodaNum;
    public static int keyHoreNum;
    public static int axeNum;
    public static int keyWoodsNum;
    public static int diaryNum;
    public static int bobinaKol;
    public GameObject DollColider1;
    public GameObject CrestColider1;
    public GameObject CrestColider2;
    public GameObject CombColider;
    public GameObject CombColider2;
    public GameObject CombColider3;
    /// <summary>
    /// Read by Update and by AddDoll and AddCrest: once true, AddDoll stops drawing the doll and
    /// AddCrest draws the crest in the first slot again.
    /// </summary>
    public static bool putingDoll;
    public static bool mandead;
    public static bool pianotriger;
    public static bool pianotriger2;
    public static int wellscreamer;
    /// <summary>
    /// Selection state of the slots from left to right; true means the slot is picked, drawn gray,
    /// and may make Update spawn a collider prefab. The Add methods toggle these only while the
    /// other flags they test are false.
    /// </summary>
    public static bool buttonInv1;
    public static bool buttonInv2;
    public static bool buttonInv3;
    public static bool buttonInv4;
    public static bool buttonInv5;
    public static bool buttonInv6;
    /// <summary>
    /// Flipped on every click of a hang or hook slot, so each one records whether that item has
    /// been clicked an odd number of times.
    /// </summary>
    public static bool hangtriger;
    public static bool hooktriger;
    /// <summary>
    /// Both are gates in OnGUI: the item bar is drawn only while mainmenu is true and hideText is
    /// false.
    /// </summary>
    public static bool mainmenu;
    public static bool hideText;
    /// <summary>
    /// Holds the value of Application.loadedLevel at the moment the diary slot was clicked.
    /// </summary>
    public static int levelnumber;
    public static int LabelSize;
    public static int ButtonSize;
    /// <summary>
    /// Built once in Start from the screen size at that moment, so a later change of resolution
    /// does not move them.
    /// </summary>
    public static Rect leftbut;
    public static Rect rightbut;
    /// <summary>
    /// Taken from PlayerPrefs when a saved game is loaded, otherwise set to 2 in Start.
    /// </summary>
    public static int lang;

    /// <summary>
    /// Start gives both lists one entry per database item, in database order, so slots[n] is
    /// database item n. The Add methods read textures at fixed indices from 0 to 19, so the
    /// database must hold at least 20 items.
    /// </summary>
    public List<Item> inventory = new List<Item>();
    public List<Item> slots = new List<Item>();
    /// <summary>
    /// One-shot latches for the first three slots: Update spawns a collider only while the latch is
    /// true, clears it on spawning, and sets it again once that slot's buttonInv flag is false.
    /// </summary>
    public static bool inv1 = true;
    public static bool inv2 = true;
    public static bool inv3 = true;

    void Start()
    {
        // Keeps this object and its slot list alive through scene loads, including the load of the
        // Diary scene started by DiaryOpen.
        DontDestroyOnLoad(this);
        // An object with this tag and an ItemDatabase component must already exist when Start
        // runs, or the lookup yields no component and the loop below cannot read database.items.
        database = GameObject.FindGameObjectWithTag("Item Database").GetComponent<ItemDatabase>();
        // Static, so other classes can read these sizes once this component has started.
        LabelSize = 50;
        ButtonSize = 54;
        // Both rects scale with the screen. At 1920x1080 leftbut is x ≈ 30.2, y ≈ 939.1, w = 384,
        // h = 90, and rightbut starts at x ≈ 1517.8 with the same size, so its right edge is near
        // 1901.8.
        leftbut = new Rect(Screen.width / 63.5f, Screen.height / 1.15f, Screen.width / 5f, Screen.height / 12f);
        rightbut = new Rect(Screen.width / 1.265f, Screen.height / 1.15f, Screen.width / 5f, Screen.height / 12f);

        // Each step first appends a placeholder Item to both lists and then overwrites it with the
        // database entry, so the lists end up holding the database items in the same order.
        for (int i = 0; i < database.items.Count; i++)
        {
            slots.Add(new Item());
            inventory.Add(new Item());
            inventory[i] = database.items[i];
            slots[i] = inventory[i];
        }

        // Only a stored value of exactly "true" counts as a saved game; any other value, or a
        // missing key, gives false and so the default language.
        ButPaused.CreateLoad = PlayerPrefs.GetString("CreateLoad") == "true";
        if (ButPaused.CreateLoad) { lang = PlayerPrefs.GetInt("lang"); }
        else { lang = 2; }
        // Clears the text-hiding gate whenever this component starts, so the item bar can be drawn
        // again.
        hideText = false;
        ManScreamer.scane7death = false;
    }

    void Update()
    {
        // While the doll is being put and scane4 is set, any object tagged DollColider is
        // destroyed every frame, so a doll collider cannot stay in the scene during that phase.
        if (putingDoll && ButCrest.scane4) { GameObject DollColider = GameObject.FindWithTag("DollColider"); Destroy(DollColider); }
        // Crest alone, with no doll in the bar: picking the first slot spawns CrestColider1 at a
        // fixed point, and hiding the bar or clearing the selection removes it again.
        if ((!dollInventory) && (!putingDoll) && (crestHit.crestInventory) && (ButCrest.scane4))
        {
            // The latch limits this to one instance per selection; without it a new collider would
            // be spawned every frame while the slot stays picked.
            if ((inv1) && (buttonInv1))
            {
                Instantiate(CrestColider1, new Vector3(-4.14f, 4.49f, 0.0f), transform.rotation);
                inv1 = false;
            }
            // The local variable holds the spawned instance found by its tag, not the prefab field
            // of the same name, so the prefab asset itself is never passed to Destroy.
            if ((!showInventory) || (!buttonInv1))
            {
                GameObject CrestColider1 = GameObject.FindWithTag("CrestColider1"); Destroy(CrestColider1);
            }
        }
        // Doll and crest together: the doll is in the first slot and the crest in the second, and
        // both spawn at the same point. Picking one clears the other's flag, so the same frame's
        // destroy checks below remove the other's instance. Trace: buttonInv1 set with inv1 true
        // spawns DollColider1, clears inv1 and buttonInv2, and the CrestColider1 lookup then
        // deletes any crest collider.
        if ((dollInventory) && (crestHit.crestInventory) && (ButCrest.scane4))
        {
            if ((inv1) && (buttonInv1))
            {
                Instantiate(DollColider1, new Vector3(-3.0f, 0.91f, 0.0f), transform.rotation);
                inv1 = false;
                buttonInv2 = false;
            }
            if ((inv2) && (buttonInv2))
            {
                Instantiate(CrestColider1, new Vector3(-3.0f, 0.91f, 0.0f), transform.rotation);
                inv2 = false;
                buttonInv1 = false;
            }
            if (!buttonInv1) { GameObject DollColider1 = GameObject.FindWithTag("DollColider"); Destroy(DollColider1); }
            if (!buttonInv2) { GameObject CrestColider1 = GameObject.FindWithTag("CrestColider1"); Destroy(CrestColider1); }

        }
        // After the doll has been put in scane7, the crest is back in the first slot and its
        // collider CrestColider2 spawns at a different fixed point.
        if ((putingDoll) && (crestHit.crestInventory) && (!ShowCrus.mangone) && (ButMan.scane7))
        {
            if ((inv1) && (buttonInv1))
            {
                Instantiate(CrestColider2, new Vector3(-0.45f, 0.97f, 0.0f), transform.rotation);
                inv1 = false;
            }
            if (!buttonInv1)
            {
                GameObject CrestColider2 = GameObject.FindWithTag("CrestColider2"); Destroy(CrestColider2);
            }
        }
        // Combined hook and hang with the crest present: the combined item is in the second slot,
        // so picking it spawns CombColider. Instantiate without a position keeps the prefab's own
        // position and rotation.
        if ((putingDoll) && (buttonInv2) && (inv2) && (HookHit.hookInventory) && (HangHit.hangInventory) && (crestHit.crestInventory))
        {
            Instantiate(CombColider);
            inv2 = false;
        }
        // This check and the next share one condition, so clearing the second slot while hook and
        // hang are held removes both CombColider and CombColider3, whichever of them exists.
        if ((!buttonInv2) && (HookHit.hookInventory) && (HangHit.hangInventory))
        {
            GameObject CombColider = GameObject.FindWithTag("CombColider"); Destroy(CombColider);
        }

        // Without the crest every item shifts left by one, so the second-slot combination spawns
        // CombColider3 instead.
        if ((putingDoll) && (buttonInv2) && (inv2) && (HookHit.hookInventory) && (HangHit.hangInventory) && (!crestHit.crestInventory))
        {
            Instantiate(CombColider3);
            inv2 = false;
        }
        if ((!buttonInv2) && (HookHit.hookInventory) && (HangHit.hangInventory))
        {
            GameObject CombColider3 = GameObject.FindWithTag("CombColider3"); Destroy(CombColider3);
        }

        // Without the crest the first slot's combination spawns CombColider2.
        if ((putingDoll) && (buttonInv1) && (inv1) && (HookHit.hookInventory) && (HangHit.hangInventory) && (!crestHit.crestInventory))
        {
            Instantiate(CombColider2);
            inv1 = false;
        }
        if ((!buttonInv1) && (HookHit.hookInventory) && (HangHit.hangInventory) && (!crestHit.crestInventory))
        {
            GameObject CombColider2 = GameObject.FindWithTag("CombColider2"); Destroy(CombColider2);
        }

        // With the crest the third slot's combination also spawns CombColider2, matching the
        // one-slot shift caused by the crest.
        if ((putingDoll) && (buttonInv3) && (inv3) && (HookHit.hookInventory) && (HangHit.hangInventory) && (crestHit.crestInventory))
        {
            Instantiate(CombColider2);
            inv3 = false;
        }
        if ((!buttonInv3) && (HookHit.hookInventory) && (HangHit.hangInventory) && (crestHit.crestInventory))
        {
            GameObject CombColider2 = GameObject.FindWithTag("CombColider2"); Destroy(CombColider2);
        }


        // The latches are set again last, after all spawn checks. Clearing a selection in one
        // frame lets the next selection spawn a fresh instance: select gives spawn and inv1 false,
        // deselect gives destroy and inv1 true.
        if (!buttonInv1)
        {
            inv1 = true;
        }
        if (!buttonInv2)
        {
            inv2 = true;
        }
        if (!buttonInv3)
        {
            inv3 = true;
        }
    }

    void OnGUI()
    {
        // OnGUI can run several times per frame, once for each GUI event, and GUI.Button reports a
        // click only on the event that completes it, so each click toggles a flag once. The bar is
        // never drawn in levels 0, 23 and 24, while the diary is open, or while text is hidden.
        if ( mainmenu && (!ButDiary.openDiary) && (!hideText) && (Application.loadedLevel != 0) && (Application.loadedLevel != 23) && (Application.loadedLevel != 24))
        {
            // The empty boxes are drawn first because IMGUI paints in call order, so the item
            // textures drawn by the Add calls below show on top of them.
            if (showInventory) //Draw inventory when true
            {
                DrawInventory();
            }
            // Each item is drawn only while its ownership flag and showInventory are both true,
            // and the item's own Add method then decides the slot.
            if ((dollInventory) && (showInventory)) //Add doll in scale inventory
            {
                AddDoll();
            }
            if ((crestHit.crestInventory) && (showInventory))  //Add crest in scale inventory
            {
                AddCrest();
            }
            if ((HangHit.hangInventory) && (showInventory)) //Add hand in scale inventory
            {
                AddHang();
            }
            if ((HookHit.hookInventory) && (showInventory)) //Add hook in scale inventory
            {
                AddHook();
            }
            // combinv replaces the separate hang and hook icons, because AddHang and AddHook draw
            // nothing once it is set.
            if ((combinv) && (showInventory))
            {
                AddHookAndHang();
            }
            if ((keyinv) && (showInventory))
            {
                AddKey();
            }
            if ((diaryinv) && (showInventory))
            {
                AddDiary();
            }
            if ((bobinaInv) && (showInventory))
            {
                AddBobina();
            }
            if ((scalpelInv) && (showInventory))
            {
                AddScalpel();
            }
            if ((svabrInv) && (showInventory))
            {
                AddSvaber();
            }
            if ((keyDinnerInv) && (showInventory))
            {
                AddKeyDinner();
            }
            if ((keyHealthInv) && (showInventory))
            {
                AddKeyHealth();
            }
            if ((flashlightInv) && (showInventory))
            {
                AddFlashLight();
            }
            if ((keyJanitorInv) && (showInventory))
            {
                AddKeyJanitor();
            }
            if ((gunInv) && (showInventory))
            {
                AddRevolver();
            }
            if ((sodaInv) && (showInventory))
            {
                AddSoda();
            }
            if ((sodaWetInv) && (showInventory))
            {
                AddSodaWet();
            }
            if ((keyHoreInv) && (showInventory))
            {
                AddkeyHore();
            }
            if ((axeInv) && (showInventory))
            {
                AddAxe();
            }
            // keyWoods is both the ownership flag and the name tested here; its slot comes from
            // keyWoodsNum.
            if ((keyWoods) && (showInventory))
            {
                AddkeyWoods();
            }
        }
    }

    public void AddDoll()
    {
        // The doll is in the first slot, with the texture of database item 1, until it has been
        // put.
        if ((dollInventory) && (!putingDoll))
        {
            // GUI.color stays in effect for the following draw calls, so setting it here grays
            // both the texture and the invisible button.
            if (buttonInv1) { GUI.color = Color.gray; }

            Rect slot1 = new Rect(Screen.width / 4f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(slot1, slots[1].itemTexture);
            // GUI.Button is evaluated before the other conditions, so the button is processed and
            // can take the click even when the other flags block the toggle.
            if (GUI.Button(slot1, string.Empty, GUIStyle.none) && (!buttonInv2) && (!buttonInv3))
            {                 
                buttonInv1 = !buttonInv1;                  
                // Set on the first click and never cleared in this class.
                dollinv= true;               
            }
        }
    }

    public void AddCrest()
    {
        // Resets the tint so gray left by an earlier Add call in the same OnGUI pass is not
        // applied to this slot.
        GUI.color = Color.white;
        // && binds tighter than ||, so this reads as (crest and no doll) or putingDoll. After the
        // doll is put, the crest goes back to the first slot whether or not dollInventory is still
        // true.
        if ((crestHit.crestInventory) && (!dollInventory) || (putingDoll)) 
        {
            if (buttonInv1) { GUI.color = Color.gray; }   

            Rect slot1 = new Rect(Screen.width / 4f, 0, Screen.width / 12f, Screen.width / 12f);            
            GUI.DrawTexture(slot1, slots[0].itemTexture);
            if (GUI.Button(slot1, string.Empty, GUIStyle.none) && (!buttonInv2) && (!buttonInv3))
            {              
                buttonInv1 = !buttonInv1;               
                crestinv= true;               
            }
            
        }
        // With the doll in the first slot the crest moves to the second at Screen.width/3, still
        // using the texture of database item 0.
        if ((dollInventory))  
        {
            if (buttonInv2) { GUI.color = Color.gray; }
               
            
            Rect slot2 = new Rect(Screen.width / 3f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(slot2, slots[0].itemTexture);
            if (GUI.Button(slot2, string.Empty, GUIStyle.none) && (!buttonInv3) && (!buttonInv1))
            {               
                buttonInv2 = !buttonInv2;
            }           
        }
    }

    public void AddHang()
    {
        GUI.color = Color.white;
        // Hang layout: with the crest, hang2 sits in slot 2 and hang3 in slot 3. Without the
        // crest, both move one slot left. Each branch needs OpenDoor.invshowitems and no combined
        // item.
        if ((crestHit.crestInventory) && (HangHit.hang2) && (!combinv) && (OpenDoor.invshowitems)) 
        {
            if (buttonInv2) { GUI.color = Color.gray; }           

            Rect slot3 = new Rect(Screen.width / 3f, 0, Screen.width / 12f, Screen.width / 12f);            
            GUI.DrawTexture(slot3, slots[2].itemTexture);
            if (GUI.Button(slot3, string.Empty, GUIStyle.none) && (!buttonInv3) && (!buttonInv1))
            {
                buttonInv2 = !buttonInv2;
                // Each click flips hangtriger and clears TakeKey.hangkey, whichever direction the
                // selection went.
                hangtriger = !hangtriger;
                TakeKey.hangkey = false;
            }
        }
        // No crest, so the hang2 position moves to the first slot at Screen.width/4 and toggles
        // buttonInv1.
        if ((!crestHit.crestInventory) && (HangHit.hang2) && (!combinv) && (OpenDoor.invshowitems))
        {
            if (buttonInv1) { GUI.color = Color.gray; }
            
            Rect slot3 = new Rect(Screen.width / 4f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(slot3, slots[2].itemTexture);
            if (GUI.Button(slot3, string.Empty, GUIStyle.none) && (!buttonInv3) && (!buttonInv2))
            {
                buttonInv1 = !buttonInv1;
                hangtriger = !hangtriger;
                TakeKey.hangkey = false;
            }
        }
        // Crest and hang3 place the item in the third slot at Screen.width/2.4, which is 500 px on
        // a 1200 px wide screen.
        if ((crestHit.crestInventory) && (HangHit.hang3) && (!combinv) && (OpenDoor.invshowitems)) 
        {
            if (buttonInv3) { GUI.color = Color.gray; }            

            Rect slot3 = new Rect(Screen.width / 2.4f, 0, Screen.width / 12f, Screen.width / 12f);            
            GUI.DrawTexture(slot3, slots[2].itemTexture);
            if (GUI.Button(slot3, string.Empty, GUIStyle.none) && (!buttonInv2) && (!buttonInv1))
            {
                buttonInv3 = !buttonInv3;
                hangtriger = !hangtriger;
                TakeKey.hangkey = false;
            }
        }
        if ((!crestHit.crestInventory) && (HangHit.hang3) && (!combinv) && (OpenDoor.invshowitems))
        {
            if (buttonInv2) { GUI.color = Color.gray; }

            Rect slot3 = new Rect(Screen.width / 3f, 0, Screen.width / 12f, Screen.width / 12f);             
            GUI.DrawTexture(slot3, slots[2].itemTexture);
            if (GUI.Button(slot3, string.Empty, GUIStyle.none) && (!buttonInv1) && (!buttonInv3))
            {
                buttonInv2 = !buttonInv2;
                hangtriger = !hangtriger;
                TakeKey.hangkey = false;
            }
        }
    }

    public void AddHook()
    {
        GUI.color = Color.white;
        // Hook layout mirrors the hang layout: hook3 sits in slot 3 with the crest or slot 2
        // without it, and hook2 sits in slot 2 with the crest or slot 1 without it.
        if ((crestHit.crestInventory) && (HookHit.hook3) && (!combinv) && (OpenDoor.invshowitems)) 
        {
            if (buttonInv3) { GUI.color = Color.gray; }            

            Rect slot4 = new Rect(Screen.width / 2.4f, 0, Screen.width / 12f, Screen.width / 12f);          
            GUI.DrawTexture(slot4, slots[3].itemTexture);
            if (GUI.Button(slot4, string.Empty, GUIStyle.none) && (!buttonInv2) && (!buttonInv1))
            {
                buttonInv3 = !buttonInv3;
                // Each click flips hooktriger and clears TakeKey.hookkey.
                hooktriger = !hooktriger;
                TakeKey.hookkey = false;
            }
        }
        if ((!crestHit.crestInventory) && (HookHit.hook3) && (!combinv) && (OpenDoor.invshowitems)) 
        {            
            if (buttonInv2) { GUI.color = Color.gray; }

            Rect slot4 = new Rect(Screen.width / 3f, 0, Screen.width / 12f, Screen.width / 12f);  
            GUI.DrawTexture(slot4, slots[3].itemTexture);
            if (GUI.Button(slot4, string.Empty, GUIStyle.none) && (!buttonInv1) && (!buttonInv3))
            {
                buttonInv2 = !buttonInv2;
                hooktriger = !hooktriger;
                TakeKey.hookkey = false;
            }
        }
        if ((crestHit.crestInventory) && (HookHit.hook2) && (!combinv) && (OpenDoor.invshowitems)) 
        {
            if (buttonInv2) { GUI.color = Color.gray; }

            Rect slot4 = new Rect(Screen.width / 3f, 0, Screen.width / 12f, Screen.width / 12f);           
            GUI.DrawTexture(slot4, slots[3].itemTexture);
            if (GUI.Button(slot4, string.Empty, GUIStyle.none) && (!buttonInv3) && (!buttonInv1))
            {
                buttonInv2 = !buttonInv2;
                hooktriger = !hooktriger;
                TakeKey.hookkey = false;
            }
        }
        if ((!crestHit.crestInventory) && (HookHit.hook2) && (!combinv) && (OpenDoor.invshowitems))
        {
            if (buttonInv1) { GUI.color = Color.gray; }
            
            Rect slot4 = new Rect(Screen.width / 4f, 0, Screen.width / 12f, Screen.width / 12f);         
            GUI.DrawTexture(slot4, slots[3].itemTexture);
            if (GUI.Button(slot4, string.Empty, GUIStyle.none) && (!buttonInv3) && (!buttonInv2))
            {
                buttonInv1 = !buttonInv1;
                hooktriger = !hooktriger;
                TakeKey.hookkey = false;
            }
        }
    }

    public void AddHookAndHang()
    {
        GUI.color = Color.white;
        // The combined hook-and-hang item, database item 4, takes slot 2 with the crest or slot 1
        // without it, and is hidden once the key is in the bar.
        if ((crestHit.crestInventory) && (combinv)  && (!keyinv) && (OpenDoor.invshowitems))  
        {
            if (buttonInv2) { GUI.color = Color.gray; }            

            Rect slot5 = new Rect(Screen.width / 3f, 0, Screen.width / 12f, Screen.width / 12f);           
            GUI.DrawTexture(slot5, slots[4].itemTexture);
            // The extra HangHit.hangInventory test means a click toggles the selection only after
            // the separate hang item is no longer held.
            if (GUI.Button(slot5, string.Empty, GUIStyle.none) && (!buttonInv3) && (!buttonInv1) && (!HangHit.hangInventory))
            {
                buttonInv2 = !buttonInv2;                
            }
        }
        if ((!crestHit.crestInventory) && (combinv) && (!keyinv) && (OpenDoor.invshowitems))  
        {
            if (buttonInv1) { GUI.color = Color.gray; }
            
            Rect slot5 = new Rect(Screen.width / 4f, 0, Screen.width / 12f, Screen.width / 12f);          
            GUI.DrawTexture(slot5, slots[4].itemTexture);
            if (GUI.Button(slot5, string.Empty, GUIStyle.none) && (!buttonInv3) && (!buttonInv2) && (!HangHit.hangInventory))
            {
                buttonInv1 = !buttonInv1;
            }
        }
       
    }

    public void AddKey()
    {
        GUI.color = Color.white;
        // The key, database item 5, sits in slot 2 with the crest or slot 1 without it, in the
        // same place as the combined item it replaces.
        if ((crestHit.crestInventory) && (keyinv)) 
        {
            if (buttonInv2) { GUI.color = Color.gray; }            

            Rect slot6 = new Rect(Screen.width / 3f, 0, Screen.width / 12f, Screen.width / 12f);            
            GUI.DrawTexture(slot6, slots[5].itemTexture);
            // Only the other one of the first two selection flags is tested here, not buttonInv3
            // to buttonInv5.
            if (GUI.Button(slot6, string.Empty, GUIStyle.none) && (!buttonInv1))
            {
                buttonInv2 = !buttonInv2;
            }
        }
        if ((!crestHit.crestInventory) && (keyinv))
        {
            if (buttonInv1) { GUI.color = Color.gray; }
            
            Rect slot6 = new Rect(Screen.width / 4f, 0, Screen.width / 12f, Screen.width / 12f);           
            GUI.DrawTexture(slot6, slots[5].itemTexture);
            if (GUI.Button(slot6, string.Empty, GUIStyle.none) && (!buttonInv2))
            {
                buttonInv1 = !buttonInv1;
            }
        }
    }

    public void AddDiary()
    {
        GUI.color = Color.white;
        // The diary sits in the sixth box at Screen.width/1.5 and has no selection flag or gray
        // tint; a click starts the switch to the diary instead.
        if ((diaryinv))
        {
            Rect slot6 = new Rect(Screen.width / 1.5f, 0, Screen.width / 12f, Screen.width / 12f); 
                GUI.DrawTexture(slot6, slots[6].itemTexture);
            if (GUI.Button(slot6, string.Empty, GUIStyle.none))
            {
                BlackIn.blackin = true;
                ButDiary.openDiary = true;
                // The coroutine is started by its name as a string, so renaming DiaryOpen without
                // changing this string stops the Diary scene from loading.
                StartCoroutine("DiaryOpen");
                // Flipping showInventory here hides the bar on the same click that opens the
                // diary.
                showInventory = !showInventory;
                levelnumber = Application.loadedLevel;
            }
        }
    }

    public void AddBobina()
    {
        GUI.color = Color.white;
        // Bobina, database item 7, goes wherever bobinaNum says. For example, bobinaNum 3 gives x
        // = Screen.width/2.4, which is 500 px on a 1200 px wide screen.
        if ((bobinaInv)) 
        {
            if ((bobinaNum == 1))
            {
                if (buttonInv1) { GUI.color = Color.gray; }
                
                Rect slot1 = new Rect(Screen.width / 4f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(slot1, slots[7].itemTexture);
                // Each branch accepts a click only while the other four of buttonInv1 to
                // buttonInv5 are false, so picking it cannot overlap another selection.
                if (GUI.Button(slot1, string.Empty, GUIStyle.none) && (!buttonInv5) && (!buttonInv2) && (!buttonInv3) && (!buttonInv4)) 
                {
                    buttonInv1 = !buttonInv1;
                }
            }
            if ((bobinaNum == 2))
            {
                if (buttonInv2) { GUI.color = Color.gray; }
                
                Rect slot2 = new Rect(Screen.width / 3f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(slot2, slots[7].itemTexture);
                if (GUI.Button(slot2, string.Empty, GUIStyle.none) && (!buttonInv1) && (!buttonInv5) && (!buttonInv3) && (!buttonInv4)) 
                {
                    buttonInv2 = !buttonInv2;                  
                }
            }
            if ((bobinaNum == 3))
            {
                if (buttonInv3) { GUI.color = Color.gray; }
                
                Rect slot3 = new Rect(Screen.width / 2.4f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(slot3, slots[7].itemTexture);
                if (GUI.Button(slot3, string.Empty, GUIStyle.none) && (!buttonInv1) && (!buttonInv5) && (!buttonInv2) && (!buttonInv4))  
                {
                    buttonInv3 = !buttonInv3;                  
                }
            }
            if ((bobinaNum == 4))
            {
                if (buttonInv4) { GUI.color = Color.gray; }
                
                Rect slot4 = new Rect(Screen.width / 2f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(slot4, slots[7].itemTexture);
                if (GUI.Button(slot4, string.Empty, GUIStyle.none) && (!buttonInv1) && (!buttonInv5) && (!buttonInv2) && (!buttonInv3)) 
                {
                    buttonInv4 = !buttonInv4;                   
                }
            }
        }
        
    }

    public void AddScalpel()
    {
        GUI.color = Color.white;
        // Scalpel, database item 8, is handled like bobina but only for positions 1 to 3;
        // scalpelNum 4 draws nothing.
        if ((scalpelInv))
        {
            if ((scalpelNum == 1))
            {
                if (buttonInv1) { GUI.color = Color.gray; }            

                Rect slot1 = new Rect(Screen.width / 4f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(slot1, slots[8].itemTexture);
                if (GUI.Button(slot1, string.Empty, GUIStyle.none) && (!buttonInv5) && (!buttonInv2) && (!buttonInv3) && (!buttonInv4))
                {
                    buttonInv1 = !buttonInv1;
                }
            }
            if ((scalpelNum == 2))
            {
                if (buttonInv2) { GUI.color = Color.gray; }
                
                Rect slot2 = new Rect(Screen.width / 3f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(slot2, slots[8].itemTexture);
                if (GUI.Button(slot2, string.Empty, GUIStyle.none) && (!buttonInv1) && (!buttonInv5) && (!buttonInv3) && (!buttonInv4))
                {
                    buttonInv2 = !buttonInv2;
                }
            }
            if ((scalpelNum == 3))
            {
                if (buttonInv3) { GUI.color = Color.gray; }
                
                Rect slot3 = new Rect(Screen.width / 2.4f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(slot3, slots[8].itemTexture);
                if (GUI.Button(slot3, string.Empty, GUIStyle.none) && (!buttonInv1) && (!buttonInv5) && (!buttonInv2) && (!buttonInv4))  
                {
                    buttonInv3 = !buttonInv3;
                }
            }
        }
       
    }

    public void AddSvaber()
    {
        GUI.color = Color.white;
        // Same three-position pattern with database item 9; the icon moves with svabrNum.
        if ((svabrInv))
        {
            if ((svabrNum == 1))
            {
                if (buttonInv1) { GUI.color = Color.gray; }
                
                Rect slot1 = new Rect(Screen.width / 4f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(slot1, slots[9].itemTexture);
                if (GUI.Button(slot1, string.Empty, GUIStyle.none) && (!buttonInv5) && (!buttonInv2) && (!buttonInv3) && (!buttonInv4)) 
                {
                    buttonInv1 = !buttonInv1;
                }
            }
            if ((svabrNum == 2))
            {
                if (buttonInv2) { GUI.color = Color.gray; }
                
                Rect slot2 = new Rect(Screen.width / 3f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(slot2, slots[9].itemTexture);
                if (GUI.Button(slot2, string.Empty, GUIStyle.none) && (!buttonInv1) && (!buttonInv5) && (!buttonInv3) && (!buttonInv4)) 
                {
                    buttonInv2 = !buttonInv2;
                }
            }
            if ((svabrNum == 3))
            {
                if (buttonInv3) { GUI.color = Color.gray; }
                
                Rect slot3 = new Rect(Screen.width / 2.4f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(slot3, slots[9].itemTexture);
                if (GUI.Button(slot3, string.Empty, GUIStyle.none) && (!buttonInv1) && (!buttonInv5) && (!buttonInv2) && (!buttonInv4))
                {
                    buttonInv3 = !buttonInv3;
                }
            }
        }
        
    }

    public void AddKeyDinner()
    {
        GUI.color = Color.white;
        // Same three-position pattern with database item 10, keyed by keyDinnerNum.
        if ((keyDinnerInv))
        {
            if ((keyDinnerNum == 1))
            {
                if (buttonInv1) { GUI.color = Color.gray; }
                
                Rect slot1 = new Rect(Screen.width / 4f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(slot1, slots[10].itemTexture);
                if (GUI.Button(slot1, string.Empty, GUIStyle.none) && (!buttonInv5) && (!buttonInv2) && (!buttonInv3) && (!buttonInv4))
                {
                    buttonInv1 = !buttonInv1;
                }
            }
            if ((keyDinnerNum == 2))
            {
                if (buttonInv2) { GUI.color = Color.gray; }
                
                Rect slot2 = new Rect(Screen.width / 3f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(slot2, slots[10].itemTexture);
                if (GUI.Button(slot2, string.Empty, GUIStyle.none) && (!buttonInv1) && (!buttonInv5) && (!buttonInv3) && (!buttonInv4))  
                {
                    buttonInv2 = !buttonInv2;
                }
            }
            if ((keyDinnerNum == 3))
            {
                if (buttonInv3) { GUI.color = Color.gray; }
                
                Rect slot3 = new Rect(Screen.width / 2.4f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(slot3, slots[10].itemTexture);
                if (GUI.Button(slot3, string.Empty, GUIStyle.none) && (!buttonInv1) && (!buttonInv5) && (!buttonInv2) && (!buttonInv4)) 
                {
                    buttonInv3 = !buttonInv3;
                }
            }
        }
        
    }

    public void AddKeyHealth()
    {
        GUI.color = Color.white;
        // This key always sits in the first slot; keyHealthNum is not read here.
        if ((keyHealthInv))
        {
            if (buttonInv1) { GUI.color = Color.gray; }
           
                Rect slot1 = new Rect(Screen.width / 4f, 0, Screen.width / 12f, Screen.width / 12f);
            GUI.DrawTexture(slot1, slots[11].itemTexture);
            if (GUI.Button(slot1, string.Empty, GUIStyle.none) && (!buttonInv5) && (!buttonInv2) && (!buttonInv3) && (!buttonInv4))
            {
                buttonInv1 = !buttonInv1;
            }
        }
      
    }

    public void AddFlashLight()
    {
        GUI.color = Color.white;
        // Flashlight, database item 12, in slot 1, 2 or 3. Each toggle plays a sound that tells
        // whether the selection turned on or off.
        if ((flashlightInv))
        {
            if ((flashLightNum == 1))
            {
                if (buttonInv1) { GUI.color = Color.gray; }
                
                Rect slot1 = new Rect(Screen.width / 4f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(slot1, slots[12].itemTexture);
                if (GUI.Button(slot1, string.Empty, GUIStyle.none) && (!buttonInv5) && (!buttonInv2) && (!buttonInv3) && (!buttonInv4))
                {
                    buttonInv1 = !buttonInv1;
                    if (buttonInv1)
                    {
                        // The objects named FlashSoundOn and FlashSoundOff, each with an
                        // AudioSource, must exist in the loaded scene; otherwise Find gives null
                        // and the GetComponent call on it throws.
                        GameObject FlashSoundOn = GameObject.Find("FlashSoundOn");
                        // In level 18, switching the flashlight on from slot 1 or 2 adds one to
                        // ShowJanitor.creeplook on each switch-on; the slot 3 branch does not
                        // count.
                        if (Application.loadedLevel == 18) { ShowJanitor.creeplook++; }
                        AudioSource audio = FlashSoundOn.GetComponent<AudioSource>();
                        audio.Play();
                    }
                    if (!buttonInv1)
                    {
                        GameObject FlashSoundOff = GameObject.Find("FlashSoundOff");
                        AudioSource audio = FlashSoundOff.GetComponent<AudioSource>();
                        audio.Play();
                    }
                }
            }
            if ((flashLightNum == 2))
            {
                if (buttonInv2) { GUI.color = Color.gray; }
                
                Rect slot2 = new Rect(Screen.width / 3f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(slot2, slots[12].itemTexture);
                if (GUI.Button(slot2, string.Empty, GUIStyle.none) && (!buttonInv5) && (!buttonInv1) && (!buttonInv3) && (!buttonInv4)) 
                {
                    buttonInv2 = !buttonInv2;
                    if (buttonInv2)
                    {
                        GameObject FlashSoundOn = GameObject.Find("FlashSoundOn");
                        AudioSource audio = FlashSoundOn.GetComponent<AudioSource>();
                        if (Application.loadedLevel == 18) { ShowJanitor.creeplook++; }
                        audio.Play();
                    }
                    if (!buttonInv2)
                    {
                        GameObject FlashSoundOff = GameObject.Find("FlashSoundOff");
                        AudioSource audio = FlashSoundOff.GetComponent<AudioSource>();
                        audio.Play();
                    }
                }
            }
            if ((flashLightNum == 3))
            {
                if (buttonInv3) { GUI.color = Color.gray; }
                
                Rect slot3 = new Rect(Screen.width / 2.4f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(slot3, slots[12].itemTexture);
                if (GUI.Button(slot3, string.Empty, GUIStyle.none) && (!buttonInv5) && (!buttonInv2) && (!buttonInv1) && (!buttonInv4))
                {
                    buttonInv3 = !buttonInv3;
                    if (buttonInv3)
                    {
                        GameObject FlashSoundOn = GameObject.Find("FlashSoundOn");
                        AudioSource audio = FlashSoundOn.GetComponent<AudioSource>();
                        audio.Play();
                    }
                    if (!buttonInv3)
                    {
                        GameObject FlashSoundOff = GameObject.Find("FlashSoundOff");
                        AudioSource audio = FlashSoundOff.GetComponent<AudioSource>();
                        audio.Play();
                    }
                }
            }
        }

    }

    public void AddKeyJanitor()
    {
        GUI.color = Color.white;
        // Same three-position pattern with database item 18, keyed by keyJanitorNum.
        if ((keyJanitorInv))
        {
            if ((keyJanitorNum == 1))
            {
                if (buttonInv1) { GUI.color = Color.gray; }
                
                Rect slot1 = new Rect(Screen.width / 4f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(slot1, slots[18].itemTexture);
                if (GUI.Button(slot1, string.Empty, GUIStyle.none) && (!buttonInv5) && (!buttonInv2) && (!buttonInv3) && (!buttonInv4))
                {
                    buttonInv1 = !buttonInv1;
                }
            }
            if ((keyJanitorNum == 2))
            {
                if (buttonInv2) { GUI.color = Color.gray; }
                
                Rect slot2 = new Rect(Screen.width / 3f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(slot2, slots[18].itemTexture);
                if (GUI.Button(slot2, string.Empty, GUIStyle.none) && (!buttonInv5) && (!buttonInv1) && (!buttonInv3) && (!buttonInv4)) 
                {
                    buttonInv2 = !buttonInv2;
                }
            }
            if ((keyJanitorNum == 3))
            {
                if (buttonInv3) { GUI.color = Color.gray; }
                
                Rect slot3 = new Rect(Screen.width / 2.4f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(slot3, slots[18].itemTexture);
                if (GUI.Button(slot3, string.Empty, GUIStyle.none) && (!buttonInv5) && (!buttonInv2) && (!buttonInv1) && (!buttonInv4)) 
                {
                    buttonInv3 = !buttonInv3;
                }
            }
        }
       
    }

    public void AddRevolver()
    {
        GUI.color = Color.white;
        // The revolver, database item 13, only takes positions 2 to 4; gunNum 1 draws nothing.
        if ((gunInv))
        {
            if (gunNum == 2)
            {
                if (buttonInv2) { GUI.color = Color.gray; }
                
                Rect slot1 = new Rect(Screen.width / 3f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(slot1, slots[13].itemTexture);
                if (GUI.Button(slot1, string.Empty, GUIStyle.none) && (!buttonInv5) && (!buttonInv3) && (!buttonInv4))
                {
                    buttonInv2 = !buttonInv2;
                }
            }
            if (gunNum == 3)
            {
                if (buttonInv3) { GUI.color = Color.gray; }
                
                Rect slot2 = new Rect(Screen.width / 2.4f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(slot2, slots[13].itemTexture);
                if (GUI.Button(slot2, string.Empty, GUIStyle.none) && (!buttonInv5) && (!buttonInv2) && (!buttonInv4))  
                {
                    buttonInv3 = !buttonInv3;
                }
            }
            if (gunNum == 4)
            {
                if (buttonInv4) { GUI.color = Color.gray; }
                
                Rect slot3 = new Rect(Screen.width / 2f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(slot3, slots[13].itemTexture);
                if (GUI.Button(slot3, string.Empty, GUIStyle.none) && (!buttonInv5) && (!buttonInv2) && (!buttonInv3)) 
                {
                    buttonInv4 = !buttonInv4;
                }
            }
        }
        
    }

    public void AddSoda()
    {
        GUI.color = Color.white;
        // Soda, database item 14, takes positions 2 to 4, and each click also depends on where the
        // flashlight is.
        if ((sodaInv))
        {
            if (sodaNum == 2)
            {
                if (buttonInv2) { GUI.color = Color.gray; }
                
                Rect slot1 = new Rect(Screen.width / 3f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(slot1, slots[14].itemTexture);
                // In the second slot a click counts only when the flashlight is in the first slot,
                // so the two never share a position.
                if (GUI.Button(slot1, string.Empty, GUIStyle.none) && (!buttonInv5) && (flashLightNum == 1) && (!buttonInv3) && (!buttonInv4)) 
                {
                    buttonInv2 = !buttonInv2;
                }
            }
            if (sodaNum == 3)
            {
                if (buttonInv3) { GUI.color = Color.gray; }
                
                Rect slot2 = new Rect(Screen.width / 2.4f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(slot2, slots[14].itemTexture);
                if (GUI.Button(slot2, string.Empty, GUIStyle.none) && (!buttonInv5))  
                {
                    // A click counts only when the flashlight is in slot 1 or 2 and the other of
                    // those two slots is not picked. Example: flashLightNum 1 and sodaNum 3 need
                    // buttonInv2 clear, while buttonInv1, the flashlight's own slot, may stay
                    // selected.
                    if ((((flashLightNum == 2) && (!buttonInv1)) || ((flashLightNum == 1) && (!buttonInv2)))) 
                    {
                        if (!buttonInv4) { buttonInv3 = !buttonInv3; }
                    }
                }
            }
            if (sodaNum == 4)
            {
                if (buttonInv4) { GUI.color = Color.gray; }
                
                Rect slot3 = new Rect(Screen.width / 2f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(slot3, slots[14].itemTexture);
                if (GUI.Button(slot3, string.Empty, GUIStyle.none) && (!buttonInv5)) 
                {
                    if ((((flashLightNum == 2) && (!buttonInv1)) || ((flashLightNum == 1) && (!buttonInv2)))) 
                    {
                        if (!buttonInv3) { buttonInv4 = !buttonInv4; }
                    }
                }
            }
        }
        
    }

    public void AddSodaWet()
    {
        GUI.color = Color.white;
        // The wet soda uses database item 15 but the same sodaNum and the same rules as AddSoda,
        // so both icons take the same position.
        if ((sodaWetInv))
        {
            if (sodaNum == 2)
            {
                if (buttonInv2) { GUI.color = Color.gray; }
                Rect slot1 = new Rect(Screen.width / 3f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(slot1, slots[15].itemTexture);
                if (GUI.Button(slot1, string.Empty, GUIStyle.none) && (!buttonInv5) && (flashLightNum == 1) && (!buttonInv3) && (!buttonInv4))
                    {
                    buttonInv2 = !buttonInv2;
                }
            }
            if (sodaNum == 3)
            {
                if (buttonInv3) { GUI.color = Color.gray; }
                
                Rect slot2 = new Rect(Screen.width / 2.4f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(slot2, slots[15].itemTexture);
                if (GUI.Button(slot2, string.Empty, GUIStyle.none) && (!buttonInv5)) 
                {
                    if ((((flashLightNum == 2) && (!buttonInv1)) || ((flashLightNum == 1) && (!buttonInv2))))  
                    {
                        if (!buttonInv4) { buttonInv3 = !buttonInv3; }
                    }
                }
            }
            if (sodaNum == 4)
            {
                if (buttonInv4) { GUI.color = Color.gray; }
                
                Rect slot3 = new Rect(Screen.width / 2f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(slot3, slots[15].itemTexture);
                if (GUI.Button(slot3, string.Empty, GUIStyle.none) && (!buttonInv5))  
                {
                    if ((((flashLightNum == 2) && (!buttonInv1)) || ((flashLightNum == 1) && (!buttonInv2)))) 
                    {
                        if (!buttonInv3) { buttonInv4 = !buttonInv4; }
                    }
                }
            }
        }
       
    }

    public void AddkeyHore()
    {
        GUI.color = Color.white;
        // Same positions and flashlight rules as the soda, with database item 16 and keyHoreNum.
        if ((keyHoreInv))
        {
            if (keyHoreNum == 2)
            {
                if (buttonInv2) { GUI.color = Color.gray; }
                
                Rect slot1 = new Rect(Screen.width / 3f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(slot1, slots[16].itemTexture);
                if (GUI.Button(slot1, string.Empty, GUIStyle.none) && (!buttonInv5) && (flashLightNum == 1) && (!buttonInv3) && (!buttonInv4))  
                {
                    buttonInv2 = !buttonInv2;
                }
            }
            if (keyHoreNum == 3)
            {
                if (buttonInv3) { GUI.color = Color.gray; }

                Rect slot2 = new Rect(Screen.width / 2.4f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(slot2, slots[16].itemTexture);
                if (GUI.Button(slot2, string.Empty, GUIStyle.none) && (!buttonInv5)) 
                {
                    if ((((flashLightNum == 2) && (!buttonInv1)) || ((flashLightNum == 1) && (!buttonInv2))))  
                    {
                        if (!buttonInv4) { buttonInv3 = !buttonInv3; }
                    }
                }
            }
            if (keyHoreNum == 4)
            {
                if (buttonInv4) { GUI.color = Color.gray; }
                
                Rect slot3 = new Rect(Screen.width / 2f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(slot3, slots[16].itemTexture);
                if (GUI.Button(slot3, string.Empty, GUIStyle.none) && (!buttonInv5))  
                {
                    if ((((flashLightNum == 2) && (!buttonInv1)) || ((flashLightNum == 1) && (!buttonInv2)))) 
                    {
                        if (!buttonInv3) { buttonInv4 = !buttonInv4; }
                    }
                }
            }
        }
      
    }

    public void AddAxe()
    {
        GUI.color = Color.white;
        // Same positions and flashlight rules with database item 17 and axeNum.
        if ((axeInv))
        {
            if (axeNum == 2)
            {
                if (buttonInv2) { GUI.color = Color.gray; }
                
                Rect slot1 = new Rect(Screen.width / 3f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(slot1, slots[17].itemTexture);
                if (GUI.Button(slot1, string.Empty, GUIStyle.none) && (!buttonInv5) && (flashLightNum == 1) && (!buttonInv3) && (!buttonInv4))  
                {
                    buttonInv2 = !buttonInv2;
                }
            }
            if (axeNum == 3)
            {
                if (buttonInv3) { GUI.color = Color.gray; }
                
                Rect slot2 = new Rect(Screen.width / 2.4f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(slot2, slots[17].itemTexture);
                if (GUI.Button(slot2, string.Empty, GUIStyle.none) && (!buttonInv5))  
                {
                    if ((((flashLightNum == 2) && (!buttonInv1)) || ((flashLightNum == 1) && (!buttonInv2)))) 
                    {
                        if (!buttonInv4) { buttonInv3 = !buttonInv3; }
                    }
                }
            }
            if (axeNum == 4)
            {
                if (buttonInv4) { GUI.color = Color.gray; }
                
                Rect slot3 = new Rect(Screen.width / 2f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(slot3, slots[17].itemTexture);
                if (GUI.Button(slot3, string.Empty, GUIStyle.none) && (!buttonInv5)) 
                {
                    if ((((flashLightNum == 2) && (!buttonInv1)) || ((flashLightNum == 1) && (!buttonInv2)))) 
                    {
                        if (!buttonInv3) { buttonInv4 = !buttonInv4; }
                    }
                }
            }
        }
        
    }

    public void AddkeyWoods()
    {
        GUI.color = Color.white;
        // Only positions 3 and 4 are handled for this key, database item 19, with the same
        // flashlight rule before a click counts.
        if ((keyWoods))
        {
            if (keyWoodsNum == 3)
            {
                if (buttonInv3) { GUI.color = Color.gray; }

                Rect slot2 = new Rect(Screen.width / 2.4f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(slot2, slots[19].itemTexture);
                if (GUI.Button(slot2, string.Empty, GUIStyle.none) && (!buttonInv5))  
                {
                    if ((((flashLightNum == 2) && (!buttonInv1)) || ((flashLightNum == 1) && (!buttonInv2)))) 
                    {
                        if (!buttonInv4) { buttonInv3 = !buttonInv3; }
                    }
                }
            }
            if (keyWoodsNum == 4) 
            {
                if (buttonInv4) { GUI.color = Color.gray; }

                Rect slot3 = new Rect(Screen.width / 2f, 0, Screen.width / 12f, Screen.width / 12f);
                GUI.DrawTexture(slot3, slots[19].itemTexture);
                if (GUI.Button(slot3, string.Empty, GUIStyle.none) && (!buttonInv5))  
                {
                    if ((((flashLightNum == 2) && (!buttonInv1)) || ((flashLightNum == 1) && (!buttonInv2)))) 
                    {
                        if (!buttonInv3) { buttonInv4 = !buttonInv4; }
                    }
                }
            }
        }
       
    }

    /// <summary>
    /// Six empty boxes of side Screen.width/12 along the top edge. On a 1200 px wide screen they
    /// start at x = 300, 400, 500, 600, about 700 and 800, so neighbouring boxes touch.
    /// </summary>
    public void DrawInventory()
    {
        Rect slot1 = new Rect(Screen.width / 4f, 0, Screen.width / 12f, Screen.width / 12f);
        GUI.Box(slot1, string.Empty);
       
        Rect slot2 = new Rect(Screen.width / 3f, 0, Screen.width / 12f, Screen.width / 12f);
        GUI.Box(slot2, string.Empty);

        Rect slot3 = new Rect(Screen.width / 2.4f, 0, Screen.width / 12f, Screen.width / 12f);
        GUI.Box(slot3, string.Empty);

        Rect slot4 = new Rect(Screen.width / 2f, 0, Screen.width / 12f, Screen.width / 12f);
        GUI.Box(slot4, string.Empty);

        Rect slot5 = new Rect(Screen.width / 1.715f, 0, Screen.width / 12f, Screen.width / 12f);
        GUI.Box(slot5, string.Empty);       

        Rect slot6 = new Rect(Screen.width / 1.5f, 0, Screen.width / 12f, Screen.width / 12f);
        GUI.Box(slot6, string.Empty);
    }

    IEnumerator DiaryOpen()
    {        
        // WaitForSeconds counts scaled time, so the load happens half a second of game time after
        // the click; with Time.timeScale at 0 it does not happen.
        yield return new WaitForSeconds(0.5f);
                // openDiary is set again just before the load, so it is true when the Diary scene
                // starts whatever happened during the wait.
                ButDiary.openDiary = true;
                Application.LoadLevel("Diary");                
               
    }
}
