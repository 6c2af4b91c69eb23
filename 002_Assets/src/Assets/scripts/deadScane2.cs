/*
 * Runs a death sequence. When any code sets the static dead flag, Update starts the Fade coroutine
 * once. After a delay, Fade fades in a full-screen background image and a game-over image, then
 * spawns two buttons under the scene's Canvas. The clones are renamed "continue" and "menu" so
 * that loadMenu and loadPosition can find them by name and play their AudioSource. loadMenu copies
 * saved values from PlayerPrefs keys ending in 2 into static fields across many classes and loads
 * MainScreen, while loadPosition, only when ButPaused.CreateLoad is true, reads unsuffixed keys
 * and loads the scene index saved under Level. Start must have cached the Images before Fade
 * writes to them.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class deadScane2 : MonoBehaviour
{
		/// <summary>
		/// Static so any script can start the death sequence without a reference to this component;
		/// Update clears it after starting Fade, so each raise starts one fade.
		/// </summary>
		public static bool dead;
		bool DeadBut = false;
		/// <summary>
		/// Prefab cloned by butmetod for the continue button; the clone is kept in Continue.
		/// </summary>
		public GameObject ContinueBut;
	    GameObject Continue;
		/// <summary>
		/// Prefab cloned by butmetod for the menu button; the clone is kept in Menu.
		/// </summary>
		public GameObject MenuBut;
	    GameObject Menu;
	    /// <summary>
	    /// Object found by the exact name Canvas; both spawned buttons are parented to it.
	    /// </summary>
	    GameObject CanvasPer;
	    GameObject gameover;
		GameObject Fon;
		/// <summary>
		/// Image components whose alpha Fade ramps step by step; they are cached once in Start
		/// rather than looked up on each fade step.
		/// </summary>
		Image gameoverRen;
		Image FonRen;

		/// <summary>
		/// Caches the lookups that Fade and butmetod depend on, so it has to run before dead is
		/// first raised and Fade begins.
		/// </summary>
		void Start()
	    {
				// GameObject.Find returns null when no active object has the name, and the
				// GetComponent calls below would then throw a NullReferenceException, so the scene
				// needs active objects named Canvas, gameover and Fon, and the last two need an
				// Image.
				CanvasPer = GameObject.Find("Canvas");
				gameover = GameObject.Find("gameover");
			    Fon = GameObject.Find("Fon");
			    FonRen = Fon.GetComponent<Image>();
			    gameoverRen = gameover.GetComponent<Image>();

	    }

	    void Update()
	    {	

	    	// Polled every frame because the trigger is a plain static bool with no event behind
	    	// it.
	    	if(dead == true){

		    		// Started by its method name as a string, so renaming Fade without updating
		    		// this string stops the sequence from starting.
		    		StartCoroutine("Fade");	

		    	// Set at the moment the fade starts, two seconds before anything becomes visible,
		    	// because the coroutine begins with its delay.
		    	Inventory.hideText = true;
		    		
		    		// Clearing the flag here keeps the next frame from starting a second Fade.
		    		// Without it, a new coroutine would start every frame while dead stayed true,
		    		// and each one would spawn its own pair of buttons.
		    		dead = false;
		    		
		    }

	    }	

	    /// <summary>
	    /// Takes about 2 s of delay, then about 1.05 s for the background fade when it runs, then
	    /// about 1.05 s for the game-over fade, and only then shows the buttons. Each loop writes
	    /// the alpha before adding 0.05, so the values shown are 0, 0.05, …, up to 20 × 0.05 ≈ 1.0
	    /// on the 21st pass, which ends fully opaque.
	    /// </summary>
	    IEnumerator Fade(){

	    	// WaitForSeconds counts scaled time, so with Time.timeScale at 0 the sequence would
	    	// stay stuck at this wait.
	    	yield return new WaitForSeconds (2);

	    	// Application.loadedLevel is the build index of the loaded scene. When it is 21, the
	    	// Fon image is left untouched and only the game-over image fades in.
	    	if(Application.loadedLevel != 21){

				    	// Starting at 0 makes the first pass set the background fully transparent
				    	// before it builds up.
				    	float alphaFon = 0;
				    	for (int i = 0; i < 21; i++){
				       
							// The colour is rebuilt with white RGB on every step, so any tint set
							// on the Image in the scene is replaced and only the alpha changes.
							FonRen.color = new Color(1f, 1f, 1f, alphaFon );

				     		alphaFon += 0.05f;

				    		// One yield per step spreads the 21 steps over about 21 × 0.05 = 1.05
				    		// s instead of finishing within a single frame.
				    		yield return new WaitForSeconds(0.05f);
				     	
				    	}
	    		
	    	}

	    	// This loop starts only after the background loop has finished, so the two images fade
	    	// one after the other rather than together.
	    	float alphaGameover = 0;
	    		for (int i = 0; i < 21; i++){
				       
							// Same ramp as the background, from alpha 0 up to about 1.0 in 21
							// steps, with the RGB forced to white.
							gameoverRen.color = new Color(1f, 1f, 1f, alphaGameover );

				     		alphaGameover += 0.05f;

				    		yield return new WaitForSeconds(0.05f);
				     	
				    	}
	    	
		    		// Called last, so the buttons appear only once both images are fully opaque
		    		// and can't be pressed during the fade.
		    		butmetod ();
	    }
	   

			

	    /// <summary>
	    /// Each call instantiates a fresh pair of buttons, so two calls leave two pairs under the
	    /// Canvas with the same names, and Find would return only one of them.
	    /// </summary>
	    public void butmetod(){

	    		Continue = Instantiate(ContinueBut);
	    		// Instantiate names a clone after the prefab with "(Clone)" appended, so the fixed
	    		// name is what lets loadMenu and loadPosition reach this button through
	    		// GameObject.Find("continue").
	    		Continue.name = "continue";

	    		Menu = Instantiate(MenuBut);
	    		// Renamed for the same reason, so that loadPosition's GameObject.Find("menu")
	    		// finds it.
	    		Menu.name = "menu";

		    	// Inventory.lang chooses the sprite set: value 1 and value 2 each load their own
		    	// continue and menu sprites, and any other value keeps whatever sprites the
		    	// prefabs already have.
		    	if(Inventory.lang == 1){

		    		// Within a language, ButPaused.CreateLoad picks between two continue sprites,
		    		// one for true and one for false. The two ifs test opposite values, so exactly
		    		// one of them runs.
		    		if(ButPaused.CreateLoad == true){
		    			
		    			Image com = Continue.GetComponent<Image>();
		    			// Resources.Load looks the sprite up by path inside a Resources folder and
		    			// returns null when nothing matches, which leaves the Image with no
		    			// sprite.
		    			com.sprite = Resources.Load<Sprite>("ruscontDead1");
		    		
		    		}

		    		if(ButPaused.CreateLoad == false){
		    			
		    			Image com = Continue.GetComponent<Image>();
		    			com.sprite = Resources.Load<Sprite>("ruscontDead2");
		    		}
			    		
		    		Image com2 = Menu.GetComponent<Image>();
		    		// The menu sprite depends only on the language, not on CreateLoad.
		    		com2.sprite = Resources.Load<Sprite>("rusmenDeath");
		    	}	

		    	if(Inventory.lang == 2){

		    		if(ButPaused.CreateLoad == true){
		    			
		    			Image com = Continue.GetComponent<Image>();
		    			com.sprite = Resources.Load<Sprite>("engcontDead1");
		    		}

		    		if(ButPaused.CreateLoad == false){
		    			
		    			Image com = Continue.GetComponent<Image>();
		    			com.sprite = Resources.Load<Sprite>("engcontDead2");
		    		}
			    		
		    		Image com2 = Menu.GetComponent<Image>();
		    		com2.sprite = Resources.Load<Sprite>("engmenDeath");	
		    	}	

	    		

		    	// With worldPositionStays false, the clones keep the local position, scale and
		    	// anchors from the prefab relative to the Canvas, instead of being shifted to
		    	// preserve their world placement.
		    	Continue.transform.SetParent(CanvasPer.transform,  false);
		    	Menu.transform.SetParent(CanvasPer.transform,  false);
	    		
	    	
	    }

	    /// <summary>
	    /// Public and parameterless, a shape that a UI Button's OnClick can call. It destroys four
	    /// named objects, plays the continue button's sound, copies saved values into static
	    /// fields, and then loads MainScreen.
	    /// </summary>
	    public void loadMenu(){
			GameObject inventory = GameObject.Find("Inventory");
	    	// Destroy takes effect at the end of the frame, so these objects still exist for the
	    	// rest of this method.
	    	Destroy(inventory);	    	

			GameObject forest_ambience = GameObject.Find("forest_ambience");
	    	Destroy(forest_ambience);
	    	
			GameObject Diary = GameObject.Find("DiarySound");
	    	Destroy(Diary);
			GameObject baby_crying = GameObject.Find("baby_crying");
	    	Destroy(baby_crying);

    		// Depends on the clone that butmetod renamed "continue" having an AudioSource. If Find
    		// returns null or the component is missing, the line throws, and no state below is
    		// restored and no scene is loaded.
    		AudioSource Soin = GameObject.Find("continue").GetComponent<AudioSource>();
			Soin.Play();

		// Booleans are stored as text: only the exact string "true" gives true, and a missing key
		// returns an empty string, which gives false. Ints read with GetInt come back as 0 when
		// missing. These keys end in 2, so they form a set separate from the unsuffixed keys that
		// loadPosition reads.
		LookHore.bulletDel = PlayerPrefs.GetString("bulletDel2") == "true";
		LookMashinka.keyKonami = PlayerPrefs.GetString("keyKonami2") == "true";
		TextWellIn.wellintext = PlayerPrefs.GetInt("wellintext2");
		ButHall.rightscreen = PlayerPrefs.GetString("rightscreen2") == "true";
		ButMan.ManScremerText = PlayerPrefs.GetString("ManScremerText2") == "true";
		aOpen.seeHead = PlayerPrefs.GetString("seeHead2") == "true";
		TextMsWoods.womenText = PlayerPrefs.GetInt("womenText2");
		ShowJanitor.levertriger = PlayerPrefs.GetString("levertriger2") == "true";
		// Overwriting CreateLoad here also changes which continue sprite butmetod would pick on a
		// later death.
		ButPaused.CreateLoad = PlayerPrefs.GetString("CreateLoad2") == "true";
		LookHore.takeListHore = PlayerPrefs.GetString("takeListHore2") == "true";
		Inventory.keyWoods = PlayerPrefs.GetString("keyWoods2") == "true";
		AtticStolbs.WormDead = PlayerPrefs.GetString("WormDead2") == "true";
		Inventory.gunActive = PlayerPrefs.GetString("gunActive2") == "true";
		AtticStolbs.DingDong = PlayerPrefs.GetString("DingDong2") == "true";
		runMan.runManDead = PlayerPrefs.GetString("runManDead2") == "true";
		Woods.showBut = PlayerPrefs.GetString("showBut2") == "true";
		runMan.WoodsDoorOpen = PlayerPrefs.GetString("WoodsDoorOpen2") == "true";
		TextWoods.WoodsText = PlayerPrefs.GetInt("WoodsText2");
		Inventory.keyWoodsNum = PlayerPrefs.GetInt("keyWoodsNum2");
		ShowJanitor.numPoster = PlayerPrefs.GetInt("numPoster2");
		ShowJanitor.LeverOpen = PlayerPrefs.GetString("LeverOpen2") == "true";
		BathroomGhost.OpenBathroom = PlayerPrefs.GetString("OpenBathroom2") == "true";
		Water.water = PlayerPrefs.GetString("water2") == "true";
		Inventory.sodaInv = PlayerPrefs.GetString("sodaInv2") == "true";
		BathroomGhost.TextSoda = PlayerPrefs.GetString("TextSoda2") == "true";
		TextBathroom.TextBath = PlayerPrefs.GetInt("TextBath2");
		ButHallway.opendoorHallway = PlayerPrefs.GetString("opendoorHallway2") == "true";
		AtticShow.AtticText = PlayerPrefs.GetInt("AtticText2");
		// The key contains a dot; PlayerPrefs keys are arbitrary strings matched exactly, so the
		// dot is part of the name.
		AtticHole.gone = PlayerPrefs.GetString("AtticHole.gone2") == "true";
		Inventory.sodaWetInv = PlayerPrefs.GetString("sodaWetInv2") == "true";
		Inventory.sodaNum = PlayerPrefs.GetInt("sodaNum2");
		Inventory.axeInv = PlayerPrefs.GetString("axeInv2") == "true";
		Inventory.axeNum = PlayerPrefs.GetInt("axeNum2");
		Inventory.keyHoreInv = PlayerPrefs.GetString("keyHoreInv2") == "true";
		Inventory.keyHoreNum = PlayerPrefs.GetInt("keyHoreNum2");
		LocketJanitor.janitorLock1 = PlayerPrefs.GetString("janitorLock12") == "true";
		LocketJanitor.janitorLock2 = PlayerPrefs.GetString("janitorLock22") == "true";
		LocketJanitor.janitorLock3 = PlayerPrefs.GetString("janitorLock32") == "true";
		LocketJanitor.janitorLockOpen = PlayerPrefs.GetString("janitorLockOpen2") == "true";
		AtticStolbs.WormScreamer = PlayerPrefs.GetString("WormScreamer2") == "true";
		// The 2 is added even when the name already ends in a digit, so openDoor203 becomes
		// openDoor2032 and janitorLock1 becomes janitorLock12.
		Open203.openDoor203 = PlayerPrefs.GetString("openDoor2032") == "true";
		Inventory.gunNum = PlayerPrefs.GetInt("gunNum2");
		Inventory.flashLightNum = PlayerPrefs.GetInt("flashLightNum2");
		Inventory.keyJanitorNum = PlayerPrefs.GetInt("keyJanitorNum2");
		ShowJanitor.JanText = PlayerPrefs.GetInt("JanText2");
		LookMashinka.keyHandsome = PlayerPrefs.GetString("keyHandsome2") == "true";
		UnderBed.flashText = PlayerPrefs.GetString("flashText2") == "true";
		UnderBed.flashDel = PlayerPrefs.GetString("flashDel2") == "true";
		UnderBed.darkroom = PlayerPrefs.GetString("darkroom2") == "true";
		DarkScreamer.svettriger = PlayerPrefs.GetString("svettriger2") == "true";
		Inventory.keyJanitorInv = PlayerPrefs.GetString("keyJanitorInv2") == "true";
		Inventory.gunInv = PlayerPrefs.GetString("gunInv2") == "true";
		DarkScreamer.offscreamer = PlayerPrefs.GetString("offscreamer2") == "true";
		OpenLock.lockOpen = PlayerPrefs.GetString("lockOpen2") == "true";
		OpenLock.openLock = PlayerPrefs.GetInt("openLock2");
		OpenJanitor.openDoorJanitor = PlayerPrefs.GetString("openDoorJanitor2") == "true";
		PlayBobina.key5found = PlayerPrefs.GetString("key5found2") == "true";
		PushStomat.stomatColOff = PlayerPrefs.GetString("stomatColOff2") == "true";
		ShowJanitor.hattriger = PlayerPrefs.GetString("hattriger2") == "true";
		ShowDoll.dollaud = PlayerPrefs.GetString("dollaud2") == "true";
		OpenHealth.bobinaHealthDel = PlayerPrefs.GetString("bobinaHealthDel2") == "true";
		TakeBobinaDinner.bobinaDinnerDel = PlayerPrefs.GetString("bobinaDinnerDel2") == "true";
		UnderBed.flashText = PlayerPrefs.GetString("flashText2") == "true";
		UnderBed.flashDel = PlayerPrefs.GetString("flashDel2") == "true";
		Inventory.flashlightInv = PlayerPrefs.GetString("flashlightInv2") == "true";
		DarkScreamer.screamerDarkStart = PlayerPrefs.GetString("screamerDarkStart2") == "true";
		UnderBed.darkroom = PlayerPrefs.GetString("darkroom2") == "true";
		DarkScreamer.darkText = PlayerPrefs.GetInt("darkText2");
		Phone.openPicMan = PlayerPrefs.GetString("openPicMan2") == "true";
		KeyHealth.HealthOpened = PlayerPrefs.GetString("HealthOpened2") == "true";
		ButHall.right = PlayerPrefs.GetString("right2") == "true";
		ButHall.left = PlayerPrefs.GetString("left2") == "true";
		// Counts such as this are taken as the raw saved int with no range check, so a missing key
		// yields 0 and any stored value is used as is.
		Inventory.bobinaKol = PlayerPrefs.GetInt("bobinaKol2");
		cartinaPush.cartdown = PlayerPrefs.GetString("cartdown2") == "true";
		PushStomat.ManOpen = PlayerPrefs.GetString("ManOpen2") == "true";
		PlayBobina.key3found = PlayerPrefs.GetString("key3found2") == "true";
		PlayBobina.key4found = PlayerPrefs.GetString("key4found2") == "true";
		OpenDinner.openDoorDinner = PlayerPrefs.GetString("openDoorDinner2") == "true";
		HeartSound.heartSound = PlayerPrefs.GetString("heartSound2") == "true";
		TextHallway.vedroText = PlayerPrefs.GetString("vedroText2") == "true";
		TextHallway.hallwayText = PlayerPrefs.GetInt("hallwayText2");
		TextHallway.svabraText = PlayerPrefs.GetString("svabraText2") == "true";
		Inventory.svabrNum = PlayerPrefs.GetInt("svabrNum2");
		Inventory.svabrInv = PlayerPrefs.GetString("svabrInv2") == "true";
		Inventory.diaryNum = PlayerPrefs.GetInt("diaryNum2");
		Inventory.keyDinnerInv = PlayerPrefs.GetString("keyDinnerInv2") == "true";
		Inventory.keyDinnerNum = PlayerPrefs.GetInt("keyDinnerNum2");
		PlayBobina.key2found = PlayerPrefs.GetString("key2found2") == "true";
		TextHallway.closeDoorText = PlayerPrefs.GetString("closeDoorText2") == "true";
		ButDiary.diary3 = PlayerPrefs.GetString("diary32") == "true";
		ButDiary.diary2 = PlayerPrefs.GetString("diary22") == "true";
		ButDiary.diary1 = PlayerPrefs.GetString("diary12") == "true";
		TextDinner.manFallText = PlayerPrefs.GetInt("manFallText2");
		Inventory.keyHealthInv = PlayerPrefs.GetString("keyHealthInv2") == "true";
		ManFall.manfall = PlayerPrefs.GetString("manfall2") == "true";
		Number1.num1Gues = PlayerPrefs.GetString("num1Gues2") == "true";
		Number2.num2Gues = PlayerPrefs.GetString("num2Gues2") == "true";
		Number3.num3Gues = PlayerPrefs.GetString("num3Gues2") == "true";
		Number4.num4Gues = PlayerPrefs.GetString("num4Gues2") == "true";
		Number5.num5Gues = PlayerPrefs.GetString("num5Gues2") == "true";
		Number6.num6Gues = PlayerPrefs.GetString("num6Gues2") == "true";
		Number7.num7Gues = PlayerPrefs.GetString("num7Gues2") == "true";
		Number8.num8Gues = PlayerPrefs.GetString("num8Gues2") == "true";
		// num1 is read from the key num12, which is num1 with the 2 suffix, not a twelfth entry;
		// num2 through num8 follow the same pattern.
		Number1.num1 = PlayerPrefs.GetInt("num12");
		Number2.num2 = PlayerPrefs.GetInt("num22");
		Number3.num3 = PlayerPrefs.GetInt("num32");
		Number4.num4 = PlayerPrefs.GetInt("num42");
		Number5.num5 = PlayerPrefs.GetInt("num52");
		Number6.num6 = PlayerPrefs.GetInt("num62");
		Number7.num7 = PlayerPrefs.GetInt("num72");
		Number8.num8 = PlayerPrefs.GetInt("num82");
		chemodan.Lock1Open = PlayerPrefs.GetString("Lock1Open2") == "true";
		chemodan.Lock2Open = PlayerPrefs.GetString("Lock2Open2") == "true";
		PlayBobina.playerPlay = PlayerPrefs.GetString("playerPlay2") == "true";
		PlayBobina.playerPause = PlayerPrefs.GetString("playerPause2") == "true";
		aOpen.shtorOpen = PlayerPrefs.GetString("shtorOpen2") == "true";
		scaleHead.scaleHeadText = PlayerPrefs.GetString("scaleHeadText2") == "true";
		aOpen.shtorOpenText = PlayerPrefs.GetString("shtorOpenText2") == "true";
		tolkanSliv.tolkanSlivText = PlayerPrefs.GetString("tolkanSlivText2") == "true";
		TakeScalpel.scalpelDel = PlayerPrefs.GetString("scalpelDel2") == "true";
		TakeBobina.bobinaDel = PlayerPrefs.GetString("bobinaDel2") == "true";
		CrestDrop.crestDrop = PlayerPrefs.GetString("crestDrop2") == "true";
		CrestDrop.CrestDropText = PlayerPrefs.GetString("CrestDropText2") == "true";
		HookHit.hookdel = PlayerPrefs.GetString("hookdel2") == "true";
		HookHit.trigerHook = PlayerPrefs.GetString("trigerHook2") == "true";
		Inventory.bobinaInv = PlayerPrefs.GetString("bobinaInv2") == "true";
		Inventory.scalpelInv = PlayerPrefs.GetString("scalpelInv2") == "true";
		cartinaPush.cartinText = PlayerPrefs.GetInt("cartinText2");
		Inventory.scalpelNum = PlayerPrefs.GetInt("scalpelNum2");
		Inventory.bobinaNum = PlayerPrefs.GetInt("bobinaNum2");
		TakeScalpel.scalpText = PlayerPrefs.GetString("scalpText2") == "true";
		TakeBobina.bobinaText = PlayerPrefs.GetString("bobinaText2") == "true";
		ManHall.manTriger = PlayerPrefs.GetString("manTriger2") == "true";
		OpenDoor.rightbutclose = PlayerPrefs.GetString("rightbutclose2") == "true";
		Button.scane1 = PlayerPrefs.GetString("scane12") == "true";
		crestHit.crestVisible = PlayerPrefs.GetString("crestVisible2") == "true";
		crestHit.girlVisible = PlayerPrefs.GetString("girlVisible2") == "true";
		crestHit.trigerCrest1 = PlayerPrefs.GetString("trigerCrest12") == "true";
		CrestHitColider.crestTriger2 = PlayerPrefs.GetString("crestTriger22") == "true";
		CrestHitColider.colidervkl = PlayerPrefs.GetString("colidervkl2") == "true";
		soundCry.vklSound = PlayerPrefs.GetString("vklSound2") == "true";
		HandShow.handshow = PlayerPrefs.GetString("handshow2") == "true";
		TakeKey.keyTriger = PlayerPrefs.GetString("keyTriger2") == "true";
		WellScreamer.drownMan = PlayerPrefs.GetString("drownMan2") == "true";
		ButMan.ManGoneText = PlayerPrefs.GetString("ManGoneText2") == "true";
		crestcoliderman.showcrest = PlayerPrefs.GetString("showcrest2") == "true";
		ShowCrus.showcresttriger = PlayerPrefs.GetString("showcresttriger2") == "true";
		ButRightHouse.scane9 = PlayerPrefs.GetString("scane92") == "true";
		HangHit.hangdel = PlayerPrefs.GetString("hangdel2") == "true";
		HangHit.trigerHang = PlayerPrefs.GetString("trigerHang2") == "true";
		ButHall.left = PlayerPrefs.GetString("left2") == "true";
		ButHall.manHallGone = PlayerPrefs.GetString("manHallGone2") == "true";
		ListColid.listText = PlayerPrefs.GetInt("listText2");	    

		ButLeftHouse.firstLook = PlayerPrefs.GetInt("firstLook2");

		ButHall.hallText = PlayerPrefs.GetInt("hallText2");

		Inventory.diaryinv = PlayerPrefs.GetString("DiaryInv2") == "true"; 
		crestHit.crestInventory = PlayerPrefs.GetString("CrestInventory2") == "true"; 
		Inventory.keyinv = PlayerPrefs.GetString("Keyinv2") == "true"; 
		Inventory.combinv = PlayerPrefs.GetString("Combinv2") == "true"; 
		OpenDoor.invshowitems = PlayerPrefs.GetString("Invshowitems2") == "true"; 
		// hook2 with the suffix becomes hook22, which keeps it apart from the unsuffixed hook2 key
		// that loadPosition reads for the same field.
		HookHit.hook2 = PlayerPrefs.GetString("hook22") == "true"; 
		HookHit.hook3 = PlayerPrefs.GetString("hook32") == "true"; 
		 
		Inventory.mainmenu = PlayerPrefs.GetString("mainmenu2") == "true"; 
		HangHit.hang3 = PlayerPrefs.GetString("hang32") == "true"; 
		HangHit.hang2 = PlayerPrefs.GetString("hang22") == "true"; 
		Inventory.dollInventory = PlayerPrefs.GetString("dollInventory2") == "true"; 
		Inventory.putingDoll = PlayerPrefs.GetString("putingDoll2") == "true"; 
		Inventory.showInventory = PlayerPrefs.GetString("showInventory2") == "true"; 
		HangHit.hangInventory = PlayerPrefs.GetString("hangInventory2") == "true"; 
		HookHit.hookInventory = PlayerPrefs.GetString("hookInventory2") == "true"; 
		Inventory.buttonInv1 = PlayerPrefs.GetString("buttonInv12") == "true"; 
		Inventory.buttonInv2 = PlayerPrefs.GetString("buttonInv22") == "true"; 
		Inventory.buttonInv3 = PlayerPrefs.GetString("buttonInv32") == "true"; 
		Inventory.buttonInv4 = PlayerPrefs.GetString("buttonInv42") == "true"; 
		Inventory.buttonInv5 = PlayerPrefs.GetString("buttonInv52") == "true"; 
		Inventory.buttonInv6 = PlayerPrefs.GetString("buttonInv62") == "true"; 
		Inventory.inv1 = PlayerPrefs.GetString("inv12") == "true"; 
		Inventory.inv2 = PlayerPrefs.GetString("inv22") == "true"; 
		Inventory.inv3 = PlayerPrefs.GetString("inv32") == "true"; 
		 
		ButMan.scane7 = PlayerPrefs.GetString("scane72") == "true"; 
		ButCrest.scane4 = PlayerPrefs.GetString("scane42") == "true"; 
		 
		ShowCrus.mangone = PlayerPrefs.GetString("mangone2") == "true"; 
		Inventory.hangtriger = PlayerPrefs.GetString("hangtriger2") == "true"; 
		Inventory.hooktriger = PlayerPrefs.GetString("hooktriger2") == "true"; 
		 
		// Unlike loadPosition, this method doesn't use a saved scene index; levelnumber is only
		// restored into Inventory, and the scene loaded is always MainScreen.
		Inventory.levelnumber = PlayerPrefs.GetInt("levelnumber2");
		 
		// This key carries an extra 0. Adding just 2 would give pianotriger2, the very key
		// loadPosition reads for Inventory.pianotriger2, so the two fields would share one stored
		// entry.
		Inventory.pianotriger = PlayerPrefs.GetString("pianotriger02") == "true"; 
		Inventory.pianotriger2 = PlayerPrefs.GetString("pianotriger22") == "true"; 
		 
		Inventory.mandead = PlayerPrefs.GetString("mandead2") == "true"; 
		Inventory.invmama = PlayerPrefs.GetString("invmama2") == "true"; 
		 
		Inventory.crestinv = PlayerPrefs.GetString("crestinv2") == "true"; 
		Inventory.dollinv = PlayerPrefs.GetString("dollinv2") == "true";
		Inventory.hanginv = PlayerPrefs.GetString("hanginv2") == "true";

		Button.textscane1 = PlayerPrefs.GetString("textscane12") == "true"; 
		CrestHitColider.scane2text = PlayerPrefs.GetString("scane2text2") == "true"; 
		crestHit.soundCry2 = PlayerPrefs.GetString("soundCry22") == "true"; 
		crestHit.textBaby = PlayerPrefs.GetString("textBaby2") == "true"; 
		CrestHitColider.scane3text = PlayerPrefs.GetString("scane3text2") == "true"; 
		PuttingDoll.puttingDollText = PlayerPrefs.GetString("puttingDollText2") == "true"; 
		TextWellIn.showlabel = PlayerPrefs.GetString("showlabel2") == "true"; 
		TextWellIn.textnext = PlayerPrefs.GetString("textnext2") == "true";
		TakeKey.hookkey = PlayerPrefs.GetString("hookkey2") == "true";
		TakeKey.hangkey = PlayerPrefs.GetString("hangkey2") == "true";
		ButWellIn.textKeyInv = PlayerPrefs.GetString("textKeyInv2") == "true";
		vklAnim.takeDollText = PlayerPrefs.GetString("takeDollText2") == "true";
		DoorSound.doortry = PlayerPrefs.GetString("doortry2") == "true";
		HangHit.texthang = PlayerPrefs.GetString("texthang2") == "true";
		
			Inventory.wellscreamer = PlayerPrefs.GetInt("wellscreamer2");

			WhiteIn.manchange = PlayerPrefs.GetInt("manchange2");

			PosterColid.posterText = PlayerPrefs.GetInt("posterText2");

			OpenDoor.textLock = PlayerPrefs.GetString("textLock2") == "true";
			ListHit.textlist = PlayerPrefs.GetString("textlist2") == "true";
			
			HookHit.texthook = PlayerPrefs.GetString("texthook2") == "true";
			
			ButLeftHouse.texthookclear = PlayerPrefs.GetString("texthookclear2") == "true";
			ButLeftHouse.textlistclear = PlayerPrefs.GetString("textlistclear2") == "true";

			ManBasmentSreamer.textman = PlayerPrefs.GetString("textman2") == "true";
			ButBasement.exitText = PlayerPrefs.GetString("exitText2") == "true";

			WhiteIn.killtext = PlayerPrefs.GetString("killtext2") == "true";
			ButHall.rightText = PlayerPrefs.GetString("rightText2") == "true";


			// Called after every assignment so all restored values are in place when the scene
			// changes; static fields are not reset by a scene load, so they keep these values in
			// the next scene.
			Application.LoadLevel("MainScreen");
	    }

	    /// <summary>
	    /// When started as a coroutine, it waits half a second of scaled time and then runs
	    /// loadPosition.
	    /// </summary>
	    IEnumerator Load() {
    	yield return new WaitForSeconds(0.5f);
    		loadPosition();
			}

	    /// <summary>
	    /// Public and parameterless like loadMenu. With CreateLoad true, it plays the continue
	    /// sound, restores state from the unsuffixed keys and loads the saved scene; with
	    /// CreateLoad false, it only plays the menu button's sound.
	    /// </summary>
	    public void loadPosition()
	    {
			if(ButPaused.CreateLoad == true){
				
				// Relies on butmetod's clone named "continue" having an AudioSource, the same
				// requirement as in loadMenu.
				AudioSource Soin = GameObject.Find("continue").GetComponent<AudioSource>();
				Soin.Play();

				// Decoded the same way as in loadMenu ("true" text for booleans, 0 for a missing
				// int), but these keys are the plain names without the 2 suffix.
				LookHore.bulletDel = PlayerPrefs.GetString("bulletDel") == "true";
				LookMashinka.keyKonami = PlayerPrefs.GetString("keyKonami") == "true";
				TextWellIn.wellintext = PlayerPrefs.GetInt("wellintext");
				ButHall.rightscreen = PlayerPrefs.GetString("rightscreen") == "true";
				ButMan.ManScremerText = PlayerPrefs.GetString("ManScremerText") == "true";
				aOpen.seeHead = PlayerPrefs.GetString("seeHead") == "true";
				TextMsWoods.womenText = PlayerPrefs.GetInt("womenText");
				ShowJanitor.levertriger = PlayerPrefs.GetString("levertriger") == "true";
				// CreateLoad is replaced partway through the restore, and the check at the end of
				// this method reads this new value, not the one tested on entry.
				ButPaused.CreateLoad = PlayerPrefs.GetString("CreateLoad") == "true";
				LookHore.takeListHore = PlayerPrefs.GetString("takeListHore") == "true";
				Inventory.keyWoods = PlayerPrefs.GetString("keyWoods") == "true";
				AtticStolbs.WormDead = PlayerPrefs.GetString("WormDead") == "true";
				Inventory.gunActive = PlayerPrefs.GetString("gunActive") == "true";
				AtticStolbs.DingDong = PlayerPrefs.GetString("DingDong") == "true";
				runMan.runManDead = PlayerPrefs.GetString("runManDead") == "true";
				Woods.showBut = PlayerPrefs.GetString("showBut") == "true";
				runMan.WoodsDoorOpen = PlayerPrefs.GetString("WoodsDoorOpen") == "true";
				TextWoods.WoodsText = PlayerPrefs.GetInt("WoodsText");
				Inventory.keyWoodsNum = PlayerPrefs.GetInt("keyWoodsNum");
				ShowJanitor.numPoster = PlayerPrefs.GetInt("numPoster");
				ShowJanitor.LeverOpen = PlayerPrefs.GetString("LeverOpen") == "true";
				BathroomGhost.OpenBathroom = PlayerPrefs.GetString("OpenBathroom") == "true";
				Water.water = PlayerPrefs.GetString("water") == "true";
				Inventory.sodaInv = PlayerPrefs.GetString("sodaInv") == "true";
				BathroomGhost.TextSoda = PlayerPrefs.GetString("TextSoda") == "true";
				TextBathroom.TextBath = PlayerPrefs.GetInt("TextBath");
				ButHallway.opendoorHallway = PlayerPrefs.GetString("opendoorHallway") == "true";
				AtticShow.AtticText = PlayerPrefs.GetInt("AtticText");
				AtticHole.gone = PlayerPrefs.GetString("AtticHole.gone") == "true";
				Inventory.sodaWetInv = PlayerPrefs.GetString("sodaWetInv") == "true";
				Inventory.sodaNum = PlayerPrefs.GetInt("sodaNum");
				Inventory.axeInv = PlayerPrefs.GetString("axeInv") == "true";
				Inventory.axeNum = PlayerPrefs.GetInt("axeNum");
				Inventory.keyHoreInv = PlayerPrefs.GetString("keyHoreInv") == "true";
				Inventory.keyHoreNum = PlayerPrefs.GetInt("keyHoreNum");
				LocketJanitor.janitorLock1 = PlayerPrefs.GetString("janitorLock1") == "true";
				LocketJanitor.janitorLock2 = PlayerPrefs.GetString("janitorLock2") == "true";
				LocketJanitor.janitorLock3 = PlayerPrefs.GetString("janitorLock3") == "true";
				LocketJanitor.janitorLockOpen = PlayerPrefs.GetString("janitorLockOpen") == "true";
				AtticStolbs.WormScreamer = PlayerPrefs.GetString("WormScreamer") == "true";
				// Without a suffix, each key here is just the field's own name, for example
				// openDoor203 rather than openDoor2032.
				Open203.openDoor203 = PlayerPrefs.GetString("openDoor203") == "true";
				Inventory.gunNum = PlayerPrefs.GetInt("gunNum");
				Inventory.flashLightNum = PlayerPrefs.GetInt("flashLightNum");
				Inventory.keyJanitorNum = PlayerPrefs.GetInt("keyJanitorNum");
				ShowJanitor.JanText = PlayerPrefs.GetInt("JanText");
				LookMashinka.keyHandsome = PlayerPrefs.GetString("keyHandsome") == "true";
				UnderBed.flashText = PlayerPrefs.GetString("flashText") == "true";
				UnderBed.flashDel = PlayerPrefs.GetString("flashDel") == "true";
				UnderBed.darkroom = PlayerPrefs.GetString("darkroom") == "true";
				DarkScreamer.svettriger = PlayerPrefs.GetString("svettriger") == "true";
				Inventory.keyJanitorInv = PlayerPrefs.GetString("keyJanitorInv") == "true";
				Inventory.gunInv = PlayerPrefs.GetString("gunInv") == "true";
				DarkScreamer.offscreamer = PlayerPrefs.GetString("offscreamer") == "true";
				OpenLock.lockOpen = PlayerPrefs.GetString("lockOpen") == "true";
				OpenLock.openLock = PlayerPrefs.GetInt("openLock");
				OpenJanitor.openDoorJanitor = PlayerPrefs.GetString("openDoorJanitor") == "true";
				PlayBobina.key5found = PlayerPrefs.GetString("key5found") == "true";
				PushStomat.stomatColOff = PlayerPrefs.GetString("stomatColOff") == "true";
				ShowJanitor.hattriger = PlayerPrefs.GetString("hattriger") == "true";
				ShowDoll.dollaud = PlayerPrefs.GetString("dollaud") == "true";
				OpenHealth.bobinaHealthDel = PlayerPrefs.GetString("bobinaHealthDel") == "true";
				TakeBobinaDinner.bobinaDinnerDel = PlayerPrefs.GetString("bobinaDinnerDel") == "true";
				UnderBed.flashText = PlayerPrefs.GetString("flashText") == "true";
				UnderBed.flashDel = PlayerPrefs.GetString("flashDel") == "true";
				Inventory.flashlightInv = PlayerPrefs.GetString("flashlightInv") == "true";
				DarkScreamer.screamerDarkStart = PlayerPrefs.GetString("screamerDarkStart") == "true";
				UnderBed.darkroom = PlayerPrefs.GetString("darkroom") == "true";
				DarkScreamer.darkText = PlayerPrefs.GetInt("darkText");
				Phone.openPicMan = PlayerPrefs.GetString("openPicMan") == "true";
				KeyHealth.HealthOpened = PlayerPrefs.GetString("HealthOpened") == "true";
				ButHall.right = PlayerPrefs.GetString("right") == "true";
				ButHall.left = PlayerPrefs.GetString("left") == "true";
				Inventory.bobinaKol = PlayerPrefs.GetInt("bobinaKol");
				cartinaPush.cartdown = PlayerPrefs.GetString("cartdown") == "true";
				PushStomat.ManOpen = PlayerPrefs.GetString("ManOpen") == "true";
				PlayBobina.key3found = PlayerPrefs.GetString("key3found") == "true";
				PlayBobina.key4found = PlayerPrefs.GetString("key4found") == "true";
				OpenDinner.openDoorDinner = PlayerPrefs.GetString("openDoorDinner") == "true";
				HeartSound.heartSound = PlayerPrefs.GetString("heartSound") == "true";
				TextHallway.vedroText = PlayerPrefs.GetString("vedroText") == "true";
				TextHallway.hallwayText = PlayerPrefs.GetInt("hallwayText");
				TextHallway.svabraText = PlayerPrefs.GetString("svabraText") == "true";
				Inventory.svabrNum = PlayerPrefs.GetInt("svabrNum");
				Inventory.svabrInv = PlayerPrefs.GetString("svabrInv") == "true";
				Inventory.diaryNum = PlayerPrefs.GetInt("diaryNum");
				Inventory.keyDinnerInv = PlayerPrefs.GetString("keyDinnerInv") == "true";
				Inventory.keyDinnerNum = PlayerPrefs.GetInt("keyDinnerNum");
				PlayBobina.key2found = PlayerPrefs.GetString("key2found") == "true";
				TextHallway.closeDoorText = PlayerPrefs.GetString("closeDoorText") == "true";
				ButDiary.diary3 = PlayerPrefs.GetString("diary3") == "true";
				ButDiary.diary2 = PlayerPrefs.GetString("diary2") == "true";
				ButDiary.diary1 = PlayerPrefs.GetString("diary1") == "true";
				TextDinner.manFallText = PlayerPrefs.GetInt("manFallText");
				Inventory.keyHealthInv = PlayerPrefs.GetString("keyHealthInv") == "true";
				ManFall.manfall = PlayerPrefs.GetString("manfall") == "true";
				Number1.num1Gues = PlayerPrefs.GetString("num1Gues") == "true";
				Number2.num2Gues = PlayerPrefs.GetString("num2Gues") == "true";
				Number3.num3Gues = PlayerPrefs.GetString("num3Gues") == "true";
				Number4.num4Gues = PlayerPrefs.GetString("num4Gues") == "true";
				Number5.num5Gues = PlayerPrefs.GetString("num5Gues") == "true";
				Number6.num6Gues = PlayerPrefs.GetString("num6Gues") == "true";
				Number7.num7Gues = PlayerPrefs.GetString("num7Gues") == "true";
				Number8.num8Gues = PlayerPrefs.GetString("num8Gues") == "true";
				Number1.num1 = PlayerPrefs.GetInt("num1");
				Number2.num2 = PlayerPrefs.GetInt("num2");
				Number3.num3 = PlayerPrefs.GetInt("num3");
				Number4.num4 = PlayerPrefs.GetInt("num4");
				Number5.num5 = PlayerPrefs.GetInt("num5");
				Number6.num6 = PlayerPrefs.GetInt("num6");
				Number7.num7 = PlayerPrefs.GetInt("num7");
				Number8.num8 = PlayerPrefs.GetInt("num8");
				chemodan.Lock1Open = PlayerPrefs.GetString("Lock1Open") == "true";
				chemodan.Lock2Open = PlayerPrefs.GetString("Lock2Open") == "true";
				PlayBobina.playerPlay = PlayerPrefs.GetString("playerPlay") == "true";
				PlayBobina.playerPause = PlayerPrefs.GetString("playerPause") == "true";
				aOpen.shtorOpen = PlayerPrefs.GetString("shtorOpen") == "true";
				scaleHead.scaleHeadText = PlayerPrefs.GetString("scaleHeadText") == "true";
				aOpen.shtorOpenText = PlayerPrefs.GetString("shtorOpenText") == "true";
				tolkanSliv.tolkanSlivText = PlayerPrefs.GetString("tolkanSlivText") == "true";
				TakeScalpel.scalpelDel = PlayerPrefs.GetString("scalpelDel") == "true";
				TakeBobina.bobinaDel = PlayerPrefs.GetString("bobinaDel") == "true";
				CrestDrop.crestDrop = PlayerPrefs.GetString("crestDrop") == "true";
				CrestDrop.CrestDropText = PlayerPrefs.GetString("CrestDropText") == "true";
				HookHit.hookdel = PlayerPrefs.GetString("hookdel") == "true";
				HookHit.trigerHook = PlayerPrefs.GetString("trigerHook") == "true";
				Inventory.bobinaInv = PlayerPrefs.GetString("bobinaInv") == "true";
				Inventory.scalpelInv = PlayerPrefs.GetString("scalpelInv") == "true";
				cartinaPush.cartinText = PlayerPrefs.GetInt("cartinText");
				Inventory.scalpelNum = PlayerPrefs.GetInt("scalpelNum");
				Inventory.bobinaNum = PlayerPrefs.GetInt("bobinaNum");
				TakeScalpel.scalpText = PlayerPrefs.GetString("scalpText") == "true";
				TakeBobina.bobinaText = PlayerPrefs.GetString("bobinaText") == "true";
				ManHall.manTriger = PlayerPrefs.GetString("manTriger") == "true";
				OpenDoor.rightbutclose = PlayerPrefs.GetString("rightbutclose") == "true";
				Inventory.diaryinv = PlayerPrefs.GetString("DiaryInv") == "true"; 
				crestHit.crestInventory = PlayerPrefs.GetString("CrestInventory") == "true"; 
				Inventory.keyinv = PlayerPrefs.GetString("Keyinv") == "true"; 
				Inventory.combinv = PlayerPrefs.GetString("Combinv") == "true"; 
				OpenDoor.invshowitems = PlayerPrefs.GetString("Invshowitems") == "true"; 
				HookHit.hook2 = PlayerPrefs.GetString("hook2") == "true"; 
				HookHit.hook3 = PlayerPrefs.GetString("hook3") == "true"; 
				Inventory.mainmenu = PlayerPrefs.GetString("mainmenu") == "true"; 
				ButMan.ManGoneText = PlayerPrefs.GetString("ManGoneText") == "true"; 
				HangHit.hang3 = PlayerPrefs.GetString("hang3") == "true"; 
				HangHit.hang2 = PlayerPrefs.GetString("hang2") == "true"; 
				Inventory.dollInventory = PlayerPrefs.GetString("dollInventory") == "true"; 
				Inventory.putingDoll = PlayerPrefs.GetString("putingDoll") == "true"; 
				Inventory.showInventory = PlayerPrefs.GetString("showInventory") == "true"; 
				HangHit.hangInventory = PlayerPrefs.GetString("hangInventory") == "true"; 
				HookHit.hookInventory = PlayerPrefs.GetString("hookInventory") == "true"; 
				Inventory.buttonInv1 = PlayerPrefs.GetString("buttonInv1") == "true"; 
				Inventory.buttonInv2 = PlayerPrefs.GetString("buttonInv2") == "true"; 
				Inventory.buttonInv3 = PlayerPrefs.GetString("buttonInv3") == "true"; 
				Inventory.buttonInv4 = PlayerPrefs.GetString("buttonInv4") == "true"; 
				Inventory.buttonInv5 = PlayerPrefs.GetString("buttonInv5") == "true"; 
				Inventory.buttonInv6 = PlayerPrefs.GetString("buttonInv6") == "true"; 
				Inventory.inv1 = PlayerPrefs.GetString("inv1") == "true"; 
				Inventory.inv2 = PlayerPrefs.GetString("inv2") == "true"; 
				Inventory.inv3 = PlayerPrefs.GetString("inv3") == "true"; 
				ButMan.scane7 = PlayerPrefs.GetString("scane7") == "true"; 
				ButCrest.scane4 = PlayerPrefs.GetString("scane4") == "true"; 
				ShowCrus.mangone = PlayerPrefs.GetString("mangone") == "true"; 
				Inventory.hangtriger = PlayerPrefs.GetString("hangtriger") == "true"; 
				Inventory.hooktriger = PlayerPrefs.GetString("hooktriger") == "true"; 
				// This level number comes from the levelnumber key, which is a different entry
				// from the Level key used below to choose the scene.
				Inventory.levelnumber = PlayerPrefs.GetInt("levelnumber");
				Inventory.pianotriger = PlayerPrefs.GetString("pianotriger") == "true"; 
				// The unsuffixed key pianotriger2 belongs to this field, which is why loadMenu
				// reads Inventory.pianotriger from pianotriger02.
				Inventory.pianotriger2 = PlayerPrefs.GetString("pianotriger2") == "true"; 
				Inventory.mandead = PlayerPrefs.GetString("mandead") == "true"; 
				Inventory.invmama = PlayerPrefs.GetString("invmama") == "true"; 
				Inventory.crestinv = PlayerPrefs.GetString("crestinv") == "true"; 
				Inventory.dollinv = PlayerPrefs.GetString("dollinv") == "true";
				Inventory.hanginv = PlayerPrefs.GetString("hanginv") == "true";
				Button.textscane1 = PlayerPrefs.GetString("textscane1") == "true"; 
				CrestHitColider.scane2text = PlayerPrefs.GetString("scane2text") == "true"; 
				crestHit.soundCry2 = PlayerPrefs.GetString("soundCry2") == "true"; 
				crestHit.textBaby = PlayerPrefs.GetString("textBaby") == "true"; 
				CrestHitColider.scane3text = PlayerPrefs.GetString("scane3text") == "true"; 
				PuttingDoll.puttingDollText = PlayerPrefs.GetString("puttingDollText") == "true"; 
				TextWellIn.showlabel = PlayerPrefs.GetString("showlabel") == "true"; 
				TextWellIn.textnext = PlayerPrefs.GetString("textnext") == "true";
				TakeKey.hookkey = PlayerPrefs.GetString("hookkey") == "true";
				TakeKey.hangkey = PlayerPrefs.GetString("hangkey") == "true";
				ButWellIn.textKeyInv = PlayerPrefs.GetString("textKeyInv") == "true";
				vklAnim.takeDollText = PlayerPrefs.GetString("takeDollText") == "true";
				DoorSound.doortry = PlayerPrefs.GetString("doortry") == "true";
				HangHit.texthang = PlayerPrefs.GetString("texthang") == "true";
					Inventory.wellscreamer = PlayerPrefs.GetInt("wellscreamer");
					WhiteIn.manchange = PlayerPrefs.GetInt("manchange");
					PosterColid.posterText = PlayerPrefs.GetInt("posterText");
					OpenDoor.textLock = PlayerPrefs.GetString("textLock") == "true";
					ListHit.textlist = PlayerPrefs.GetString("textlist") == "true";
					HookHit.texthook = PlayerPrefs.GetString("texthook") == "true";
					ButLeftHouse.texthookclear = PlayerPrefs.GetString("texthookclear") == "true";
					ButLeftHouse.textlistclear = PlayerPrefs.GetString("textlistclear") == "true";
					ManBasmentSreamer.textman = PlayerPrefs.GetString("textman") == "true";
					ButBasement.exitText = PlayerPrefs.GetString("exitText") == "true";
					WhiteIn.killtext = PlayerPrefs.GetString("killtext") == "true";
					ButHall.rightText = PlayerPrefs.GetString("rightText") == "true";

				ButLeftHouse.firstLook = PlayerPrefs.GetInt("firstLook");

				ButHall.hallText = PlayerPrefs.GetInt("hallText");

					Button.scane1 = PlayerPrefs.GetString("scane1") == "true";
					crestHit.crestVisible = PlayerPrefs.GetString("crestVisible") == "true";
					crestHit.girlVisible = PlayerPrefs.GetString("girlVisible") == "true";
					crestHit.trigerCrest1 = PlayerPrefs.GetString("trigerCrest1") == "true";
					CrestHitColider.crestTriger2 = PlayerPrefs.GetString("crestTriger2") == "true";
					CrestHitColider.colidervkl = PlayerPrefs.GetString("colidervkl") == "true";
					soundCry.vklSound = PlayerPrefs.GetString("vklSound") == "true";
					
					HandShow.handshow = PlayerPrefs.GetString("handshow") == "true";
					TakeKey.keyTriger = PlayerPrefs.GetString("keyTriger") == "true";
					WellScreamer.drownMan = PlayerPrefs.GetString("drownMan") == "true";
					ButMan.ManGoneText = PlayerPrefs.GetString("ManGoneText") == "true";
					crestcoliderman.showcrest = PlayerPrefs.GetString("showcrest") == "true";
					ShowCrus.showcresttriger = PlayerPrefs.GetString("showcresttriger") == "true";
					ButRightHouse.scane9 = PlayerPrefs.GetString("scane9") == "true";
					HangHit.hangdel = PlayerPrefs.GetString("hangdel") == "true";
					HangHit.trigerHang = PlayerPrefs.GetString("trigerHang") == "true";
					ButHall.left = PlayerPrefs.GetString("left") == "true";
					ButHall.manHallGone = PlayerPrefs.GetString("manHallGone") == "true";
					ListColid.listText = PlayerPrefs.GetInt("listText");
				
					// LoadLevel with an int loads by build index. The index is the saved Level
					// value, and a missing key gives 0, the first scene in the build list.
					Application.LoadLevel(PlayerPrefs.GetInt("Level"));
			}

			// Evaluated after the branch above, which may have just reloaded CreateLoad from
			// PlayerPrefs. If that saved text isn't "true", this block runs in the same call as
			// well and plays the menu sound after the level load has been requested.
			if(ButPaused.CreateLoad == false){
				// Uses the clone that butmetod renamed "menu"; on this path no static state is
				// changed and no scene is loaded.
				AudioSource Soin = GameObject.Find("menu").GetComponent<AudioSource>();
				Soin.Play();	
			}
	    	    
	    }
}
