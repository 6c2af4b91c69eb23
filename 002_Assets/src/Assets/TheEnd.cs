/*
 * Plays the game's closing sequence. After a delay it fades out the full-screen "Fon" image, shows
 * three story lines chosen by Inventory.lang, and then reveals a clickable sheet. Update watches
 * for mouse clicks: a hit on the first sheet's collider hides that sheet and starts list2Cor,
 * which shows a second sheet and enables its collider one second later. A hit on the second sheet
 * starts the end animation and Titr, which fades credit lines in and out on the same Text,
 * destroys four named objects, overwrites many static fields of other classes from PlayerPrefs and
 * loads "MainScreen". The coroutines and Update share the cached components and the reused list1
 * field, and each stage can only be reached once the previous stage has enabled its collider.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Drives the ending scene through three coroutines chained by mouse clicks. All scene lookups are
/// by object name with GameObject.Find, so renaming "Fon", "Text1", "11last", "11last2", "22last",
/// "22last2", "endAnim" or the objects destroyed in Titr breaks this script.
/// </summary>
public class TheEnd : MonoBehaviour {
	/// <summary>
	/// Full-screen UI image whose alpha Awake2 steps from 1 down to about 0, revealing the scene
	/// behind it.
	/// </summary>
	private Image FonRen;
	/// <summary>
	/// The single Text used for the story lines, the credits and the blank state between them.
	/// </summary>
	private Text text1;
	
	/// <summary>
	/// Stays null until Awake2 reaches its end, and Update checks for null before raycasting
	/// against it, so clicks do nothing during the intro text.
	/// </summary>
	private BoxCollider list1Col;
	/// <summary>
	/// Reused as a scratch reference to whichever sheet sprite (first or second, either language)
	/// is being shown or hidden at the moment.
	/// </summary>
	private SpriteRenderer list1;
	
	/// <summary>
	/// Assigned in Start but not read anywhere in this class; the sprite for the second sheet is
	/// looked up again through list1 instead.
	/// </summary>
	private SpriteRenderer list2;
	/// <summary>
	/// Sprite and Animator of "endAnim", both turned on only when the second sheet is clicked.
	/// </summary>
	private SpriteRenderer endRen;
	private Animator endAnim;

	/// <summary>
	/// Cached in Start, and Update raycasts against it without a null check, so "22last" must exist
	/// with a BoxCollider or every click throws.
	/// </summary>
	private BoxCollider list2Col;

	/// <summary>
	/// Caches components and starts the intro coroutine; the remaining lookups run in the same
	/// frame as StartCoroutine, before Awake2 reaches its first yield.
	/// </summary>
	void Start()
	{
		FonRen = GameObject.Find ("Fon").GetComponent<Image> ();
		text1 = GameObject.Find ("Text1").GetComponent<Text> ();


		// Started by method name, so renaming Awake2 silently stops the whole sequence; the same
		// holds for "list2Cor" and "Titr".
		StartCoroutine ("Awake2");


		list2 = GameObject.Find ("22last").GetComponent<SpriteRenderer> ();
		
		endRen = GameObject.Find ("endAnim").GetComponent<SpriteRenderer> ();
		endAnim = GameObject.Find ("endAnim").GetComponent<Animator> ();

		list2Col = GameObject.Find ("22last").GetComponent<BoxCollider> ();
	
	
	}

	/// <summary>
	/// Runs the intro timeline. It waits 2 s, fades Fon for about 1 s, shows three lines at roughly
	/// 0, 6 and 13 s, waits another 7 s, then plays this object's audio and reveals the first sheet
	/// with its collider.
	/// </summary>
	private IEnumerator Awake2()
	{
		yield return new WaitForSeconds(2);
		
		float timer = 1; 
		
		// Twenty-one steps of 0.05 s each: the alpha goes 1, 0.95, ... down to 1 - 20*0.05 = 0, so
		// the image ends fully transparent (up to float rounding).
		for( int i = 0; i < 21; i++)
		{ 
			FonRen.color = new Color(1f , 1f , 1f , timer);
			timer -= 0.05f;
			
			yield return new WaitForSeconds(0.05f);
			
		}
		

		
		// Language 1 gets the Russian lines and language 2 the English ones; for any other value
		// neither block runs, and the text stays at whatever it was while the waits still elapse.
		if (Inventory.lang == 1) 
		{
			text1.text = "Вы приходите в сознание и понимаете что ужас позади, мотор автомобиля тихо работает унося вас прочь от кошмара.";
			
			yield return new WaitForSeconds(6);
			
			text1.text = "Вам все равно куда ехать, главное подальше отсюда, вы наконец можете расслабиться и устаиваетесь поудобней на мягком сидении автомобиля.";
			
			yield return new WaitForSeconds(7);
			
			text1.text = "Перед тем как провалится в сон вы натыкаетесь рукой на бумажку, она исписана с двух сторон.";
		}

		if (Inventory.lang == 2) 
		{
			text1.text = "You're awake. You realise that a nightmare is over. A car gently carries you away from the woods.";
			
			yield return new WaitForSeconds(6);
			
			text1.text = "You don't care where to go. You've escaped that cursed house, that's what really important.";
			
			yield return new WaitForSeconds(7);
			
			text1.text = "Before falling asleep again you notice a paper sheet near you, it's completely used up.";
		}
		
		// The third line stays on screen for these 7 s before it is cleared.
		yield return new WaitForSeconds(7);
		
		// Needs an AudioSource on this same GameObject; GetComponent returns null otherwise and
		// Play throws, so the sheet would never appear.
		AudioSource audio = GetComponent<AudioSource> ();
		audio.Play ();
		
		text1.text = string.Empty;
		
		// Picks the sheet image in the player's language; with neither value 1 nor 2, no sheet
		// sprite is shown, although the collider below is still enabled.
		if (Inventory.lang == 1) 
		{
			list1 = GameObject.Find("11last").GetComponent<SpriteRenderer>();
			list1.enabled = true;
		}
		

		if (Inventory.lang == 2) 
		{
			list1 = GameObject.Find("11last2").GetComponent<SpriteRenderer>();
			list1.enabled = true;
		}

		// The collider is always taken from "11last", whichever language's sprite was shown, so
		// both sheet sprites share this one click area.
		list1Col = GameObject.Find ("11last").GetComponent<BoxCollider>();
		list1Col.enabled = true;

		
	}
	


	
	// Update is called once per frame
	void Update () {
		
		// Checks the two click targets in order on the same frame. The first branch only starts
		// list2Cor, and that coroutine enables list2Col one second later, so the click that
		// removes the first sheet does not also trigger the second stage.
		if (Input.GetMouseButtonDown (0)) 
		{
			// Collider.Raycast tests this ray against one collider only, so other colliders in
			// front of or behind it are not considered; 100 units is the maximum distance.
			RaycastHit hit = new RaycastHit(); 
			Ray r = Camera.main.ScreenPointToRay (Input.mousePosition);
			
			if (list1Col != null && list1Col.Raycast(r, out hit, 100.0f)) 
			{
				// Disabled first, so later clicks on this area do not replay the sound or restart
				// list2Cor.
				list1Col.enabled = false;

				// Hides the same language-specific sprite that Awake2 showed, looked up again by
				// name instead of relying on the current list1 value.
				if (Inventory.lang == 1) 
				{
					list1 = GameObject.Find("11last").GetComponent<SpriteRenderer>();
					list1.enabled = false;
				}
				
				
				if (Inventory.lang == 2) 
				{
					list1 = GameObject.Find("11last2").GetComponent<SpriteRenderer>();
					list1.enabled = false;
				}


				// The page-turn style sound lives on "11last" regardless of language; it is
				// stopped again when the second sheet is clicked.
				AudioSource audio = GameObject.Find("11last").GetComponent<AudioSource>();
				audio.Play ();
				
				// Starts list2Cor, which shows the back side of the sheet and enables list2Col
				// only after a delay.
				StartCoroutine("list2Cor");
				
			}
			
			



			// list2Col is only meant to respond after list2Cor has enabled it; this branch
			// disables it again so the ending starts just once.
			if (list2Col.Raycast(r, out hit, 100.0f)) 
			{
				// Stops the first sheet's sound so that it does not overlap with the audio of the
				// second sheet.
				AudioSource audio = GameObject.Find("11last").GetComponent<AudioSource>();
				audio.Stop ();

				list2Col.enabled = false;
				
				// Hides the second sheet sprite for the current language, which list2Cor had
				// shown.
				if (Inventory.lang == 1) 
				{
					list1 = GameObject.Find("22last").GetComponent<SpriteRenderer>();
					list1.enabled = false;
				}

				if (Inventory.lang == 2) 
				{
					list1 = GameObject.Find("22last2").GetComponent<SpriteRenderer>();
					list1.enabled = false;
				}


				// This audio keeps playing through the start of the credits until Titr stops it
				// after the first line has faded in.
				AudioSource audio2 = GameObject.Find("22last").GetComponent<AudioSource>();
				audio2.Play ();

				// Turns on both the renderer and the Animator of "endAnim", so its animation only
				// starts running from this point.
				endRen.enabled = true;
				endAnim.enabled = true;

				StartCoroutine("Titr");
				
			}
			
			
			
			
			
		}
		
		
		
	}
	
	
	
	
	/// <summary>
	/// Shows the second sheet for the current language at once, then waits 1 s before enabling its
	/// collider so a quick double click cannot skip it.
	/// </summary>
	private IEnumerator list2Cor()
	{
		
		if (Inventory.lang == 1) 
		{
			list1 = GameObject.Find("22last").GetComponent<SpriteRenderer>();
			list1.enabled = true;
		}

		if (Inventory.lang == 2) 
		{
			list1 = GameObject.Find("22last2").GetComponent<SpriteRenderer>();
			list1.enabled = true;
		}

		yield return new WaitForSeconds(1);
		
		list2Col.enabled = true;
		
		
	}
	
	
	/// <summary>
	/// Runs the credits: stops the "Fon" audio, waits 6 s, plays the "endAnim" sound, and then
	/// fades six text lines in and out in turn before resetting state and changing scenes.
	/// </summary>
	private IEnumerator Titr()
	{
		AudioSource audio3 = GameObject.Find ("Fon").GetComponent<AudioSource> ();
		audio3.Stop ();

		
		// During these 6 s only the end animation and the "22last" audio are active, and the text
		// is still empty.
		yield return new WaitForSeconds(6);
		
		AudioSource audio = GameObject.Find("endAnim").GetComponent<AudioSource>();
		audio.Play ();
		
		
		// Sets alpha to 0 before changing the string so that the first credit line does not flash
		// at full opacity.
		text1.color = new Color(1f , 1f , 1f , 0f);
		
		text1.text = "a game by team support";
		// Fade-in pattern repeated for every line: the timer runs 0, 0.02, ... 1.04, about 53
		// steps of 0.05 s (roughly 2.7 s). Alpha is written after each wait, so the first visible
		// value is 0 and the last is 1.04.
		for(float timer = 0; timer < 1.05f;  timer += 0.02f)
		{
			
			yield return new WaitForSeconds(0.05f);
			text1.color = new Color(1f , 1f , 1f , timer);
		}
		
		
		// Stops the second sheet's sound once the first credit line is fully shown.
		AudioSource audio2 = GameObject.Find("22last").GetComponent<AudioSource>();
		audio2.Stop ();
		
		yield return new WaitForSeconds(2);
		
		// Fade-out pattern repeated for every line: the timer runs 1 down to about -0.04 in 0.02
		// steps, again about 53 steps, so each line ends transparent before the string is
		// replaced.
		for(float timer = 1; timer > -0.05f;  timer -= 0.02f)
		{
			
			yield return new WaitForSeconds(0.05f);	
			text1.color = new Color(1f , 1f , 1f , timer);
		}
		
		
		// Each credit line follows the same cycle: fade in about 2.7 s, hold 2 s, fade out about
		// 2.7 s.
		text1.text = "gfx/music - Dana Holt";
		for(float timer = 0; timer < 1.05f;  timer += 0.02f)
		{
			
			yield return new WaitForSeconds(0.05f);
			text1.color = new Color(1f , 1f , 1f , timer);
		}
		
		yield return new WaitForSeconds(2);
		
		for(float timer = 1; timer > -0.05f;  timer -= 0.02f)
		{
			
			yield return new WaitForSeconds(0.05f);	
			text1.color = new Color(1f , 1f , 1f , timer);
		}
		
		text1.text = "programming - Orlov Pavel";
		for(float timer = 0; timer < 1.05f;  timer += 0.02f)
		{
			
			yield return new WaitForSeconds(0.05f);
			text1.color = new Color(1f , 1f , 1f , timer);
		}
		
		yield return new WaitForSeconds(2);
		
		for(float timer = 1; timer > -0.05f;  timer -= 0.02f)
		{
			
			yield return new WaitForSeconds(0.05f);	
			text1.color = new Color(1f , 1f , 1f , timer);
		}
		
		text1.text = "voice - Dana Holt/Dana Kent";
		for(float timer = 0; timer < 1.05f;  timer += 0.02f)
		{
			
			yield return new WaitForSeconds(0.05f);
			text1.color = new Color(1f , 1f , 1f , timer);
		}
		
		yield return new WaitForSeconds(2);
		
		for(float timer = 1; timer > -0.05f;  timer -= 0.02f)
		{
			
			yield return new WaitForSeconds(0.05f);	
			text1.color = new Color(1f , 1f , 1f , timer);
		}
		
		text1.text = "thanks for playing";
		for(float timer = 0; timer < 1.05f;  timer += 0.02f)
		{
			
			yield return new WaitForSeconds(0.05f);
			text1.color = new Color(1f , 1f , 1f , timer);
		}
		
		yield return new WaitForSeconds(2);
		
		for(float timer = 1; timer > -0.05f;  timer -= 0.02f)
		{
			
			yield return new WaitForSeconds(0.05f);	
			text1.color = new Color(1f , 1f , 1f , timer);
		}
		
		// Last line; after it fades out, cleanup begins. The whole credits run takes about 6 +
		// 6*7.4, or close to 50 s.
		text1.text = "this is not, The End..";
		for(float timer = 0; timer < 1.05f;  timer += 0.02f)
		{
			
			yield return new WaitForSeconds(0.05f);
			text1.color = new Color(1f , 1f , 1f , timer);
		}
		
		yield return new WaitForSeconds(2);
		
		for(float timer = 1; timer > -0.05f;  timer -= 0.02f)
		{
			
			yield return new WaitForSeconds(0.05f);	
			text1.color = new Color(1f , 1f , 1f , timer);
		}
		
		// Destroys four objects by name; if one of them is missing, Find returns null and Destroy
		// is given null.
		GameObject delinv = GameObject.Find("Inventory");
		Destroy(delinv);
		GameObject delfor = GameObject.Find ("forest_ambience");
		Destroy (delfor);
		GameObject deldiar = GameObject.Find ("DiarySound");
		Destroy (deldiar);
		GameObject delcry = GameObject.Find ("baby_crying");
		Destroy (delcry);
		
		
		
		//PlayerPrefs
		
		aOpen.seeHead = PlayerPrefs.GetString ("seeHead2") == "true";	
		// GetInt returns 0 when the key does not exist, so int fields whose keys were never
		// written go back to 0.
		TextMsWoods.womenText = PlayerPrefs.GetInt ("womenText2"); 
		ShowJanitor.levertriger = PlayerPrefs.GetString ("levertriger2") == "true";
		ButPaused.CreateLoad = PlayerPrefs.GetString ("CreateLoad2") == "true";
		LookHore.takeListHore = PlayerPrefs.GetString ("takeListHore2") == "true";
		// Boolean fields are stored as strings; GetString returns an empty string for a missing
		// key, so the comparison gives false for anything other than exactly "true".
		Inventory.keyWoods = PlayerPrefs.GetString ("keyWoods2") == "true";
		AtticStolbs.WormDead = PlayerPrefs.GetString ("WormDead2") == "true";
		Inventory.gunActive = PlayerPrefs.GetString ("gunActive2") == "true";
		AtticStolbs.DingDong = PlayerPrefs.GetString ("DingDong2") == "true";
		runMan.runManDead = PlayerPrefs.GetString ("runManDead2") == "true";
		Woods.showBut = PlayerPrefs.GetString ("showBut2") == "true";
		
		runMan.WoodsDoorOpen = PlayerPrefs.GetString ("WoodsDoorOpen2") == "true";
		TextWoods.WoodsText = PlayerPrefs.GetInt ("WoodsText2");
		Inventory.keyWoodsNum = PlayerPrefs.GetInt ("keyWoodsNum2");
		ShowJanitor.numPoster = PlayerPrefs.GetInt ("numPoster2");
		ShowJanitor.LeverOpen = PlayerPrefs.GetString ("LeverOpen2") == "true";
		
		BathroomGhost.OpenBathroom = PlayerPrefs.GetString ("OpenBathroom2") == "true";
		Water.water = PlayerPrefs.GetString ("water2") == "true";
		Inventory.sodaInv = PlayerPrefs.GetString ("sodaInv2") == "true";
		BathroomGhost.TextSoda = PlayerPrefs.GetString ("TextSoda2") == "true";
		
		TextBathroom.TextBath = PlayerPrefs.GetInt ("TextBath2");
		ButHallway.opendoorHallway = PlayerPrefs.GetString ("opendoorHallway2") == "true";
		AtticShow.AtticText = PlayerPrefs.GetInt ("AtticText2");
		AtticHole.gone = PlayerPrefs.GetString ("AtticHole.gone2") == "true";
		Inventory.sodaWetInv = PlayerPrefs.GetString ("sodaWetInv2") == "true";
		
		Inventory.sodaNum = PlayerPrefs.GetInt ("sodaNum2");
		Inventory.axeInv = PlayerPrefs.GetString ("axeInv2") == "true";
		Inventory.axeNum = PlayerPrefs.GetInt ("axeNum2");
		Inventory.keyHoreInv = PlayerPrefs.GetString ("keyHoreInv2") == "true";
		Inventory.keyHoreNum = PlayerPrefs.GetInt ("keyHoreNum2");
		
		LocketJanitor.janitorLock1 = PlayerPrefs.GetString ("janitorLock12") == "true";
		LocketJanitor.janitorLock2 = PlayerPrefs.GetString ("janitorLock22") == "true";
		LocketJanitor.janitorLock3 = PlayerPrefs.GetString ("janitorLock32") == "true";
		LocketJanitor.janitorLockOpen = PlayerPrefs.GetString ("janitorLockOpen2") == "true";
		AtticStolbs.WormScreamer = PlayerPrefs.GetString ("WormScreamer2") == "true";
		
		Open203.openDoor203 = PlayerPrefs.GetString ("openDoor2032") == "true";
		Inventory.gunNum = PlayerPrefs.GetInt ("gunNum2");
		Inventory.flashLightNum = PlayerPrefs.GetInt ("flashLightNum2");
		Inventory.keyJanitorNum = PlayerPrefs.GetInt ("keyJanitorNum2");
		ShowJanitor.JanText = PlayerPrefs.GetInt ("JanText2");
		
		LookMashinka.keyHandsome = PlayerPrefs.GetString ("keyHandsome2") == "true";
		UnderBed.flashText = PlayerPrefs.GetString ("flashText2") == "true";
		UnderBed.flashDel = PlayerPrefs.GetString ("flashDel2") == "true";
		UnderBed.darkroom = PlayerPrefs.GetString ("darkroom2") == "true";
		DarkScreamer.svettriger = PlayerPrefs.GetString ("svettriger2") == "true";
		
		Inventory.keyJanitorInv = PlayerPrefs.GetString ("keyJanitorInv2") == "true";
		Inventory.gunInv = PlayerPrefs.GetString ("gunInv2") == "true";
		DarkScreamer.offscreamer = PlayerPrefs.GetString ("offscreamer2") == "true";
		OpenLock.lockOpen = PlayerPrefs.GetString ("lockOpen2") == "true";
		OpenLock.openLock = PlayerPrefs.GetInt ("openLock2");
		
		OpenJanitor.openDoorJanitor = PlayerPrefs.GetString ("openDoorJanitor2") == "true";
		PlayBobina.key5found = PlayerPrefs.GetString ("key5found2") == "true";
		PushStomat.stomatColOff = PlayerPrefs.GetString ("stomatColOff2") == "true";
		ShowJanitor.hattriger = PlayerPrefs.GetString ("hattriger2") == "true";
		ShowDoll.dollaud = PlayerPrefs.GetString ("dollaud2") == "true";
		
		OpenHealth.bobinaHealthDel = PlayerPrefs.GetString ("bobinaHealthDel2") == "true";
		TakeBobinaDinner.bobinaDinnerDel = PlayerPrefs.GetString ("bobinaDinnerDel2") == "true";
		UnderBed.flashText = PlayerPrefs.GetString ("flashText2") == "true";
		UnderBed.flashDel = PlayerPrefs.GetString ("flashDel2") == "true";
		Inventory.flashlightInv = PlayerPrefs.GetString ("flashlightInv2") == "true";
		
		DarkScreamer.screamerDarkStart = PlayerPrefs.GetString ("screamerDarkStart2") == "true";
		UnderBed.darkroom = PlayerPrefs.GetString ("darkroom2") == "true";
		DarkScreamer.darkText = PlayerPrefs.GetInt ("darkText2");
		Phone.openPicMan = PlayerPrefs.GetString ("openPicMan2") == "true";
		KeyHealth.HealthOpened = PlayerPrefs.GetString ("HealthOpened2") == "true";
		
		ButHall.right = PlayerPrefs.GetString ("right2") == "true";
		ButHall.left = PlayerPrefs.GetString ("left2") == "true";
		Inventory.bobinaKol = PlayerPrefs.GetInt ("bobinaKol2");
		cartinaPush.cartdown = PlayerPrefs.GetString ("cartdown2") == "true";
		PushStomat.ManOpen = PlayerPrefs.GetString ("ManOpen2") == "true";
		
		PlayBobina.key3found = PlayerPrefs.GetString ("key3found2") == "true";
		PlayBobina.key4found = PlayerPrefs.GetString ("key4found2") == "true";
		OpenDinner.openDoorDinner = PlayerPrefs.GetString ("openDoorDinner2") == "true";
		HeartSound.heartSound = PlayerPrefs.GetString ("heartSound2") == "true";
		TextHallway.vedroText = PlayerPrefs.GetString ("vedroText2") == "true";
		
		TextHallway.hallwayText = PlayerPrefs.GetInt ("hallwayText2");
		TextHallway.svabraText = PlayerPrefs.GetString ("svabraText2") == "true";
		Inventory.svabrNum = PlayerPrefs.GetInt ("svabrNum2");
		Inventory.svabrInv = PlayerPrefs.GetString ("svabrInv2") == "true";
		Inventory.diaryNum = PlayerPrefs.GetInt ("diaryNum2");
		
		Inventory.keyDinnerInv = PlayerPrefs.GetString ("keyDinnerInv2") == "true";
		Inventory.keyDinnerNum = PlayerPrefs.GetInt ("keyDinnerNum2");
		PlayBobina.key2found = PlayerPrefs.GetString ("key2found2") == "true";
		TextHallway.closeDoorText = PlayerPrefs.GetString ("closeDoorText2") == "true";
		ButDiary.diary3 = PlayerPrefs.GetString ("diary32") == "true";
		
		ButDiary.diary2 = PlayerPrefs.GetString ("diary22") == "true";
		ButDiary.diary1 = PlayerPrefs.GetString ("diary12") == "true";
		TextDinner.manFallText = PlayerPrefs.GetInt ("manFallText2");
		Inventory.keyHealthInv = PlayerPrefs.GetString ("keyHealthInv2") == "true";
		ManFall.manfall = PlayerPrefs.GetString ("manfall2") == "true";
		
		Number1.num1Gues = PlayerPrefs.GetString ("num1Gues2") == "true";
		Number2.num2Gues = PlayerPrefs.GetString ("num2Gues2") == "true";
		Number3.num3Gues = PlayerPrefs.GetString ("num3Gues2") == "true";
		Number4.num4Gues = PlayerPrefs.GetString ("num4Gues2") == "true";
		Number5.num5Gues = PlayerPrefs.GetString ("num5Gues2") == "true";
		Number6.num6Gues = PlayerPrefs.GetString ("num6Gues2") == "true";
		Number7.num7Gues = PlayerPrefs.GetString ("num7Gues2") == "true";
		Number8.num8Gues = PlayerPrefs.GetString ("num8Gues2") == "true";
		// The eight number fields and their "guessed" flags use separate keys for the value and
		// for the flag, so both are read independently.
		Number1.num1 = PlayerPrefs.GetInt ("num12");
		Number2.num2 = PlayerPrefs.GetInt ("num22");
		Number3.num3 = PlayerPrefs.GetInt ("num32");
		Number4.num4 = PlayerPrefs.GetInt ("num42");
		Number5.num5 = PlayerPrefs.GetInt ("num52");
		Number6.num6 = PlayerPrefs.GetInt ("num62");
		Number7.num7 = PlayerPrefs.GetInt ("num72");
		Number8.num8 = PlayerPrefs.GetInt ("num82");
		chemodan.Lock1Open = PlayerPrefs.GetString ("Lock1Open2") == "true";
		chemodan.Lock2Open = PlayerPrefs.GetString ("Lock2Open2") == "true";
		
		PlayBobina.playerPlay = PlayerPrefs.GetString ("playerPlay2") == "true";
		PlayBobina.playerPause = PlayerPrefs.GetString ("playerPause2") == "true";
		aOpen.shtorOpen = PlayerPrefs.GetString ("shtorOpen2") == "true";
		scaleHead.scaleHeadText = PlayerPrefs.GetString ("scaleHeadText2") == "true";
		aOpen.shtorOpenText = PlayerPrefs.GetString ("shtorOpenText2") == "true";
		
		tolkanSliv.tolkanSlivText = PlayerPrefs.GetString ("tolkanSlivText2") == "true";
		TakeScalpel.scalpelDel = PlayerPrefs.GetString ("scalpelDel2") == "true";
		TakeBobina.bobinaDel = PlayerPrefs.GetString ("bobinaDel2") == "true";
		CrestDrop.crestDrop = PlayerPrefs.GetString ("crestDrop2") == "true";
		CrestDrop.CrestDropText = PlayerPrefs.GetString ("CrestDropText2") == "true";
		
		HookHit.hookdel = PlayerPrefs.GetString ("hookdel2") == "true";
		HookHit.trigerHook = PlayerPrefs.GetString ("trigerHook2") == "true";
		Inventory.bobinaInv = PlayerPrefs.GetString ("bobinaInv2") == "true";
		Inventory.scalpelInv = PlayerPrefs.GetString ("scalpelInv2") == "true";
		cartinaPush.cartinText = PlayerPrefs.GetInt ("cartinText2");
		
		Inventory.scalpelNum = PlayerPrefs.GetInt ("scalpelNum2");
		Inventory.bobinaNum = PlayerPrefs.GetInt ("bobinaNum2");
		TakeScalpel.scalpText = PlayerPrefs.GetString ("scalpText2") == "true";
		TakeBobina.bobinaText = PlayerPrefs.GetString ("bobinaText2") == "true";
		ManHall.manTriger = PlayerPrefs.GetString ("manTriger2") == "true";
		
		OpenDoor.rightbutclose = PlayerPrefs.GetString ("rightbutclose2") == "true";
		Button.scane1 = PlayerPrefs.GetString ("scane12") == "true";
		crestHit.crestVisible = PlayerPrefs.GetString ("crestVisible2") == "true";
		crestHit.girlVisible = PlayerPrefs.GetString ("girlVisible2") == "true";
		crestHit.trigerCrest1 = PlayerPrefs.GetString ("trigerCrest12") == "true";
		
		CrestHitColider.crestTriger2 = PlayerPrefs.GetString ("crestTriger22") == "true";
		CrestHitColider.colidervkl = PlayerPrefs.GetString ("colidervkl2") == "true";
		soundCry.vklSound = PlayerPrefs.GetString ("vklSound2") == "true";
		HandShow.handshow = PlayerPrefs.GetString ("handshow2") == "true";
		TakeKey.keyTriger = PlayerPrefs.GetString ("keyTriger2") == "true";
		
		WellScreamer.drownMan = PlayerPrefs.GetString ("drownMan2") == "true";
		ButMan.ManGoneText = PlayerPrefs.GetString ("ManGoneText2") == "true";
		crestcoliderman.showcrest = PlayerPrefs.GetString ("showcrest2") == "true";
		ShowCrus.showcresttriger = PlayerPrefs.GetString ("showcresttriger2") == "true";
		ButRightHouse.scane9 = PlayerPrefs.GetString ("scane92") == "true";
		
		HangHit.hangdel = PlayerPrefs.GetString ("hangdel2") == "true";
		HangHit.trigerHang = PlayerPrefs.GetString ("trigerHang2") == "true";
		ButHall.left = PlayerPrefs.GetString ("left2") == "true";
		ButHall.manHallGone = PlayerPrefs.GetString ("manHallGone2") == "true";
		ListColid.listText = PlayerPrefs.GetInt ("listText2");
		
		ButLeftHouse.firstLook = PlayerPrefs.GetInt ("firstLook2");
		ButHall.hallText = PlayerPrefs.GetInt ("hallText2");
		Inventory.diaryinv = PlayerPrefs.GetString ("DiaryInv2") == "true";
		crestHit.crestInventory = PlayerPrefs.GetString ("CrestInventory2") == "true";
		Inventory.keyinv = PlayerPrefs.GetString ("Keyinv2") == "true";
		
		Inventory.combinv = PlayerPrefs.GetString ("Combinv2") == "true";
		OpenDoor.invshowitems = PlayerPrefs.GetString ("Invshowitems2") == "true";
		HookHit.hook2 = PlayerPrefs.GetString ("hook22") == "true";
		HookHit.hook3 = PlayerPrefs.GetString ("hook32") == "true";
		Inventory.mainmenu = PlayerPrefs.GetString ("mainmenu2") == "true";
		
		HangHit.hang3 = PlayerPrefs.GetString ("hang32") == "true";
		HangHit.hang2 = PlayerPrefs.GetString ("hang22") == "true";
		Inventory.dollInventory = PlayerPrefs.GetString ("dollInventory2") == "true";
		Inventory.putingDoll = PlayerPrefs.GetString ("putingDoll2") == "true";
		Inventory.showInventory = PlayerPrefs.GetString ("showInventory2") == "true";
		
		HangHit.hangInventory = PlayerPrefs.GetString ("hangInventory2") == "true";
		HookHit.hookInventory = PlayerPrefs.GetString ("hookInventory2") == "true";
		Inventory.buttonInv1 = PlayerPrefs.GetString ("buttonInv12") == "true";
		Inventory.buttonInv2 = PlayerPrefs.GetString ("buttonInv22") == "true";
		Inventory.buttonInv3 = PlayerPrefs.GetString ("buttonInv32") == "true";
		
		Inventory.buttonInv4 = PlayerPrefs.GetString ("buttonInv42") == "true";
		Inventory.buttonInv5 = PlayerPrefs.GetString ("buttonInv52") == "true";
		Inventory.buttonInv6 = PlayerPrefs.GetString ("buttonInv62") == "true";
		Inventory.inv1 = PlayerPrefs.GetString ("inv12") == "true";
		Inventory.inv2 = PlayerPrefs.GetString ("inv22") == "true";
		
		Inventory.inv3 = PlayerPrefs.GetString ("inv32") == "true";
		ButMan.scane7 = PlayerPrefs.GetString ("scane72") == "true";
		ButCrest.scane4 = PlayerPrefs.GetString ("scane42") == "true";
		ShowCrus.mangone = PlayerPrefs.GetString ("mangone2") == "true";
		Inventory.hangtriger = PlayerPrefs.GetString ("hangtriger2") == "true";
		Inventory.hooktriger = PlayerPrefs.GetString ("hooktriger2") == "true";
		// Restores levelnumber like the other Inventory counters; its default for a missing key is
		// 0, as with every GetInt here.
		Inventory.levelnumber = PlayerPrefs.GetInt ("levelnumber2");
		Inventory.pianotriger = PlayerPrefs.GetString ("pianotriger02") == "true";
		Inventory.pianotriger2 = PlayerPrefs.GetString ("pianotriger22") == "true";
		Inventory.mandead = PlayerPrefs.GetString ("mandead2") == "true";
		Inventory.invmama = PlayerPrefs.GetString ("invmama2") == "true";
		Inventory.crestinv = PlayerPrefs.GetString ("crestinv2") == "true";
		Inventory.dollinv = PlayerPrefs.GetString ("dollinv2") == "true";
		
		Inventory.hanginv = PlayerPrefs.GetString ("hanginv2") == "true";
		Button.textscane1 = PlayerPrefs.GetString ("textscane12") == "true";
		CrestHitColider.scane2text = PlayerPrefs.GetString ("scane2text2") == "true";
		crestHit.soundCry2 = PlayerPrefs.GetString ("soundCry22") == "true";
		crestHit.textBaby = PlayerPrefs.GetString ("textBaby2") == "true";
		
		
		CrestHitColider.scane3text = PlayerPrefs.GetString ("scane3text2") == "true";
		PuttingDoll.puttingDollText = PlayerPrefs.GetString ("puttingDollText2") == "true";
		TextWellIn.showlabel = PlayerPrefs.GetString ("showlabel2") == "true";
		TextWellIn.textnext = PlayerPrefs.GetString ("textnext2") == "true";
		TakeKey.hookkey = PlayerPrefs.GetString ("hookkey2") == "true";
		
		TakeKey.hangkey = PlayerPrefs.GetString ("hangkey2") == "true";
		ButWellIn.textKeyInv = PlayerPrefs.GetString ("textKeyInv2") == "true";
		vklAnim.takeDollText = PlayerPrefs.GetString ("takeDollText2") == "true";
		DoorSound.doortry = PlayerPrefs.GetString ("doortry2") == "true";
		HangHit.texthang = PlayerPrefs.GetString ("texthang2") == "true";
		
		
		
		Inventory.wellscreamer = PlayerPrefs.GetInt ("wellscreamer2");
		WhiteIn.manchange = PlayerPrefs.GetInt ("manchange2");
		PosterColid.posterText = PlayerPrefs.GetInt ("posterText2");
		OpenDoor.textLock = PlayerPrefs.GetString ("textLock2") == "true";
		ListHit.textlist = PlayerPrefs.GetString ("textlist2") == "true";
		
		HookHit.texthook = PlayerPrefs.GetString ("texthook2") == "true";
		ButLeftHouse.texthookclear = PlayerPrefs.GetString ("texthookclear2") == "true";
		ButLeftHouse.textlistclear = PlayerPrefs.GetString ("textlistclear2") == "true";
		ManBasmentSreamer.textman = PlayerPrefs.GetString ("textman2") == "true";
		ButBasement.exitText = PlayerPrefs.GetString ("exitText2") == "true";
		
		WhiteIn.killtext = PlayerPrefs.GetString ("killtext2") == "true";
		ButHall.rightText = PlayerPrefs.GetString ("rightText2") == "true";
		
		
		
		// Loads "MainScreen" by name; it must be included in the build's scene list. This is the
		// last step, so everything above has run by the time the scene changes.
		Application.LoadLevel ("MainScreen");
	}

}
