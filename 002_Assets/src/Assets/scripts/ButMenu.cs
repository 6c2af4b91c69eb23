/*
 * Runs the main menu. On start it stops the ambient sound found by name, copies the current static
 * game state into PlayerPrefs under keys ending in "2", and sets the four button sprites from
 * Inventory.lang and ButPaused.CreateLoad. The public handlers play a click sound and then do one
 * of four things: open an external page, toggle and store the language, quit, or set
 * BlackIn.blackin and start a coroutine that waits half a second before changing scene. Continuing
 * goes through loadPosition. It reads unsuffixed PlayerPrefs keys into static fields across many
 * other classes and loads the saved level index. Bools are stored as the text "true" or "false"
 * and read back by comparing with "true".
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// The scene must hold objects named HouseAmbient, ContinBut, SettingsBut, ExitBut, NewGameBut and
/// No. GameObject.Find returns null for a missing name, and the GetComponent call that follows then
/// throws a NullReferenceException.
/// </summary>
public class ButMenu : MonoBehaviour
{
	/// <summary>
	/// Static, so each value is shared by every instance of this class and keeps its value across
	/// scene loads for the life of the process.
	/// </summary>
	public static int GameProgress, adsNum, buyNum;
	public GUISkin Woods_gui;

	// Use this for initialization
	void Start ()
	{
		// If no object is named HouseAmbient, or it has no AudioSource, Stop throws a
		// NullReferenceException and nothing after it in Start runs: no snapshot, no sprite swap.
		AudioSource MainSoundWoods = (AudioSource)GameObject.Find ("HouseAmbient").GetComponent("AudioSource");
		MainSoundWoods.Stop();		
		// Must run before the hideText read at the end of Start, because that read uses the
		// "hideText2" key this call writes.
		SafeStart ();

		// Only lang values 1 and 2 have a sprite block. Any other value leaves all four buttons
		// with the sprites the scene was built with.
		if (Inventory.lang == 1) {
				// CreateLoad picks the Continue image. True gives the sprite ending in Main1 and
				// false the one ending in Main2, matching the two branches ContBut takes on the
				// same flag.
				if (ButPaused.CreateLoad) {
						GameObject ContinButImag;
						ContinButImag = GameObject.Find ("ContinBut");
						// Resources.Load returns null when no Sprite of this name exists under a
						// Resources folder. The Image is then left without a sprite; nothing
						// throws.
						ContinButImag.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("ruscontMain1");
				}
				if (!ButPaused.CreateLoad) {
						GameObject ContinButImag;
						ContinButImag = GameObject.Find ("ContinBut");
						ContinButImag.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("ruscontMain2");
				}
				GameObject SettingsButImag;
				SettingsButImag = GameObject.Find ("SettingsBut");
				SettingsButImag.GetComponent<Image>().sprite = Resources.Load<Sprite> ("ruslangMain");

				GameObject ExitButImag;
				ExitButImag = GameObject.Find ("ExitBut");
				ExitButImag.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("rusexitMain");

				GameObject NewGameButImag;
				NewGameButImag = GameObject.Find ("NewGameBut");
				NewGameButImag.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("rusnewMain");
		}


		// Same steps as the block above, using the eng-prefixed sprite names. SettBut repeats both
		// blocks, so a new button or renamed sprite has to be changed in all four places.
		if (Inventory.lang == 2) {
						if (ButPaused.CreateLoad) {
						GameObject ContinButImag;
						ContinButImag = GameObject.Find ("ContinBut");
						ContinButImag.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("engcontMain1");
			}
			if (!ButPaused.CreateLoad) {
				GameObject ContinButImag;
				ContinButImag = GameObject.Find ("ContinBut");
				ContinButImag.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("engcontMain2");
				}
				GameObject SettingsButImag;
				SettingsButImag = GameObject.Find ("SettingsBut");
				SettingsButImag.GetComponent<Image>().sprite = Resources.Load<Sprite> ("englangMain");
				
				GameObject ExitButImag;
				ExitButImag = GameObject.Find ("ExitBut");
				ExitButImag.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("engexitMain");
				
				GameObject NewGameButImag;
				NewGameButImag = GameObject.Find ("NewGameBut");
				NewGameButImag.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("engnewMain");
		}
		// SafeStart has just written "hideText2" from Inventory.hideText as "true" or "false", so
		// this read returns the value the field already held. For example, false is written as
		// "false", and "false" == "true" gives false again.
		Inventory.hideText = PlayerPrefs.GetString ("hideText2") == "true";		
	}
	// Update is called once per frame
	void Update ()
	{
	}

		/// <summary>
		/// Hands an external store address to Application.OpenURL. The call returns at once and
		/// reports nothing about whether a page opened.
		/// </summary>
		public void Market ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.ObvoVo.TheDarkestWoods");
	}

	/// <summary>
	/// Opens an external game page through the same OpenURL call. The menu itself does not change.
	/// </summary>
	public void GameJolt ()
	{
		Application.OpenURL ("http://gamejolt.com/games/the-darkest-woods/91188");
	}

	public void YouTube ()
	{

		// Language values 1 and 2 both open the same search address. Any other lang value makes
		// this method do nothing.
		if (Inventory.lang == 1) {
			Application.OpenURL ("http://www.youtube.com/results?search_query=The+Darkest+Woods");
		}

		if (Inventory.lang == 2) {
			Application.OpenURL ("http://www.youtube.com/results?search_query=The+Darkest+Woods");
		}
	}


	/// <summary>
	/// Coroutine run by name from StartBut. The half-second wait lets the click sound started by
	/// the caller play before the scene change destroys the object that owns it. It then sets
	/// Inventory.mainmenu and loads the scene named Scane1.
	/// </summary>
	IEnumerator Wood ()
	{
		yield return new WaitForSeconds (0.5f);
		Inventory.mainmenu = true;
		Application.LoadLevel ("Scane1");
	}

	/// <summary>
	/// Same wait-then-load pattern as Wood, setting Inventory.mainmenu and loading the scene named
	/// Scane12.
	/// </summary>
	IEnumerator House ()
	{
		yield return new WaitForSeconds (0.5f);
		Inventory.mainmenu = true;
		Application.LoadLevel ("Scane12");
	}

	/// <summary>
	/// Loads the scene whose build index is in Inventory.levelnumber after the same delay. It
	/// restores no saved flags, unlike the Load path through loadPosition.
	/// </summary>
	IEnumerator Continue()
	{
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel(Inventory.levelnumber);
	}

	/// <summary>
	/// ContBut starts this coroutine by its name as a string. Renaming the method breaks that call
	/// at run time, with no compile error. After 0.5 seconds it restores the saved state and
	/// changes level through loadPosition.
	/// </summary>
	IEnumerator Load()
	{
		yield return new WaitForSeconds (0.5f);
		loadPosition();
	}

	/// <summary>
	/// Sets the static BlackIn.blackin flag before the coroutine starts, so any code reading that
	/// flag sees it during the half-second wait.
	/// </summary>
	public void StartBut()
	{
		BlackIn.blackin = true;
		// The click sound is the AudioSource on NewGameBut. ContBut and SettBut reuse the same
		// source.
		AudioSource SrartBut = (AudioSource)GameObject.Find("NewGameBut").GetComponent("AudioSource");
		SrartBut.Play();

		// String overload of StartCoroutine: the name must match the coroutine method Wood
		// exactly.
		StartCoroutine ("Wood");
	}

	/// <summary>
	/// Branches on ButPaused.CreateLoad, the same flag Start and SettBut use to choose the Continue
	/// sprite, so the picture and the action stay in step.
	/// </summary>
	public void ContBut()
	{
		// With the flag set it plays the click sound, sets the fade flag, and starts Load, which
		// calls loadPosition half a second later.
		if (ButPaused.CreateLoad) {
			AudioSource SrartBut = (AudioSource)GameObject.Find("NewGameBut").GetComponent("AudioSource");
			SrartBut.Play();
				BlackIn.blackin = true;
				StartCoroutine ("Load");
				
		}

		// Without the flag, only the AudioSource on the object named No plays. No state changes
		// and no scene loads.
		if (!ButPaused.CreateLoad) {
			AudioSource NoBut = (AudioSource)GameObject.Find("No").GetComponent("AudioSource");
			NoBut.Play();
		}
	}

	/// <summary>
	/// Toggles the language, stores it, and redraws the buttons at once, because Start does not run
	/// again while the menu scene stays loaded.
	/// </summary>
	public void SettBut()
	{
		AudioSource SrartBut = (AudioSource)GameObject.Find("NewGameBut").GetComponent("AudioSource");
		SrartBut.Play();

		// Anything other than 1 becomes 1. So 1 becomes 2, 2 becomes 1, and any other value, 0 for
		// example, becomes 1.
		if(Inventory.lang == 1)
		{
			Inventory.lang = 2;
		}
		
		else
		{
			Inventory.lang = 1;
		}

		// Stored under "lang" with no suffix, unlike the snapshot keys. By default Unity writes
		// PlayerPrefs to disk when the application quits, so an abnormal exit before then can lose
		// this value.
		PlayerPrefs.SetInt ("lang", Inventory.lang);

		// Same sprite blocks as in Start. The toggle above leaves lang at exactly 1 or 2, so
		// exactly one of the two blocks runs here.
		if (Inventory.lang == 1) {
						if (ButPaused.CreateLoad) {
								GameObject ContinButImag;
								ContinButImag = GameObject.Find ("ContinBut");
								ContinButImag.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("ruscontMain1");
						}
						if (!ButPaused.CreateLoad) {
								GameObject ContinButImag;
								ContinButImag = GameObject.Find ("ContinBut");
								ContinButImag.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("ruscontMain2");
						}
						GameObject SettingsButImag;
						SettingsButImag = GameObject.Find ("SettingsBut");
						SettingsButImag.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("ruslangMain");

						GameObject ExitButImag;
						ExitButImag = GameObject.Find ("ExitBut");
						ExitButImag.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("rusexitMain");

						GameObject NewGameButImag;
						NewGameButImag = GameObject.Find ("NewGameBut");
						NewGameButImag.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("rusnewMain");
				}
		
				
				// The second language's block. It swaps the same four buttons, with CreateLoad
				// again choosing between the Main1 and Main2 Continue sprites.
				if (Inventory.lang == 2) {
						if (ButPaused.CreateLoad) {
								GameObject ContinButImag;
								ContinButImag = GameObject.Find ("ContinBut");
								ContinButImag.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("engcontMain1");
						}
						if (!ButPaused.CreateLoad) {
								GameObject ContinButImag;
								ContinButImag = GameObject.Find ("ContinBut");
								ContinButImag.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("engcontMain2");
						}
						GameObject SettingsButImag;
						SettingsButImag = GameObject.Find ("SettingsBut");
						SettingsButImag.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("englangMain");
			
						GameObject ExitButImag;
						ExitButImag = GameObject.Find ("ExitBut");
						ExitButImag.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("engexitMain");
			
						GameObject NewGameButImag;
						NewGameButImag = GameObject.Find ("NewGameBut");
						NewGameButImag.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("engnewMain");
				}
	}

	
		/// <summary>
		/// Plays the exit sound and calls Application.Quit in the same frame, so in a built player
		/// the sound is normally cut short by shutdown. In the editor Quit is ignored, so the sound
		/// plays and the menu stays open.
		/// </summary>
		public void WxitBut()
	{
		AudioSource ExitBut = (AudioSource)GameObject.Find("ExitBut").GetComponent("AudioSource");
		ExitBut.Play();
		Application.Quit ();
		
	}
	
	/// <summary>
	/// Restores saved progress by reading each unsuffixed key into its static field. GetString
	/// returns "" for a missing key, which compares as false, and GetInt returns 0. A save without
	/// a given key therefore resets that field instead of keeping its current value.
	/// </summary>
	public void loadPosition()
	{
		
		// The comparison with "true" is case-sensitive. Only the lowercase text gives true, which
		// is the form SafeStart produces with ToString().ToLower(). A stored "True" would read as
		// false.
		LookHore.bulletDel = PlayerPrefs.GetString ("bulletDel") == "true";
		LookMashinka.keyKonami = PlayerPrefs.GetString ("keyKonami") == "true";
		// Int fields such as this text index read 0 when the key is absent, so a counter missing
		// from the save starts again from 0.
		TextWellIn.wellintext = PlayerPrefs.GetInt ("wellintext");
		aOpen.seeHead = PlayerPrefs.GetString ("seeHead") == "true";
		TextMsWoods.womenText = PlayerPrefs.GetInt ("womenText");
		ShowJanitor.levertriger = PlayerPrefs.GetString ("levertriger") == "true";
		// CreateLoad is overwritten from the save itself. After loading, the Continue flag
		// reflects what was stored, not what the menu showed.
		ButPaused.CreateLoad = PlayerPrefs.GetString ("CreateLoad") == "true";
		ButHall.rightscreen = PlayerPrefs.GetString ("rightscreen") == "true";
		ButMan.ManScremerText = PlayerPrefs.GetString ("ManScremerText") == "true";
		LookHore.takeListHore = PlayerPrefs.GetString ("takeListHore") == "true";
		Inventory.keyWoods = PlayerPrefs.GetString ("keyWoods") == "true";
		AtticStolbs.WormDead = PlayerPrefs.GetString ("WormDead") == "true";
		Inventory.gunActive = PlayerPrefs.GetString ("gunActive") == "true";
		AtticStolbs.DingDong = PlayerPrefs.GetString ("DingDong") == "true";
		runMan.runManDead = PlayerPrefs.GetString ("runManDead") == "true";
		Woods.showBut = PlayerPrefs.GetString ("showBut") == "true";
		runMan.WoodsDoorOpen = PlayerPrefs.GetString ("WoodsDoorOpen") == "true";
		TextWoods.WoodsText = PlayerPrefs.GetInt ("WoodsText");
		// Item counts like keyWoodsNum are separate int keys from the matching bool flags, such as
		// keyWoods. Each is restored independently, and a save can hold one without the other.
		Inventory.keyWoodsNum = PlayerPrefs.GetInt ("keyWoodsNum");
		ShowJanitor.numPoster = PlayerPrefs.GetInt ("numPoster");
		ShowJanitor.LeverOpen = PlayerPrefs.GetString ("LeverOpen") == "true";	
		BathroomGhost.OpenBathroom = PlayerPrefs.GetString ("OpenBathroom") == "true";
		Water.water = PlayerPrefs.GetString ("water") == "true";
		Inventory.sodaInv = PlayerPrefs.GetString ("sodaInv") == "true";
		BathroomGhost.TextSoda = PlayerPrefs.GetString ("TextSoda") == "true";
		TextBathroom.TextBath = PlayerPrefs.GetInt ("TextBath");
		ButHallway.opendoorHallway = PlayerPrefs.GetString ("opendoorHallway") == "true";
		AtticShow.AtticText = PlayerPrefs.GetInt ("AtticText");
		// The key text contains a dot. PlayerPrefs keys are plain strings, so it is matched
		// exactly as written, dot included.
		AtticHole.gone = PlayerPrefs.GetString ("AtticHole.gone") == "true";
		Inventory.sodaWetInv = PlayerPrefs.GetString ("sodaWetInv") == "true";
		Inventory.sodaNum = PlayerPrefs.GetInt ("sodaNum");
		Inventory.axeInv = PlayerPrefs.GetString ("axeInv") == "true";
		Inventory.axeNum = PlayerPrefs.GetInt ("axeNum");
		Inventory.keyHoreInv = PlayerPrefs.GetString ("keyHoreInv") == "true";
		Inventory.keyHoreNum = PlayerPrefs.GetInt ("keyHoreNum");
		// The three janitorLock flags and janitorLockOpen are independent bools. Restoring one has
		// no effect on the others.
		LocketJanitor.janitorLock1 = PlayerPrefs.GetString ("janitorLock1") == "true";
		LocketJanitor.janitorLock2 = PlayerPrefs.GetString ("janitorLock2") == "true";
		LocketJanitor.janitorLock3 = PlayerPrefs.GetString ("janitorLock3") == "true";
		LocketJanitor.janitorLockOpen = PlayerPrefs.GetString ("janitorLockOpen") == "true";
		AtticStolbs.WormScreamer = PlayerPrefs.GetString ("WormScreamer") == "true";
		Open203.openDoor203 = PlayerPrefs.GetString ("openDoor203") == "true";

		Inventory.gunNum = PlayerPrefs.GetInt ("gunNum");
		Inventory.flashLightNum = PlayerPrefs.GetInt ("flashLightNum");
		Inventory.keyJanitorNum = PlayerPrefs.GetInt ("keyJanitorNum");

		ShowJanitor.JanText = PlayerPrefs.GetInt ("JanText");

		LookMashinka.keyHandsome = PlayerPrefs.GetString ("keyHandsome") == "true";

		UnderBed.flashText = PlayerPrefs.GetString ("flashText") == "true";
		UnderBed.flashDel = PlayerPrefs.GetString ("flashDel") == "true";
		UnderBed.darkroom = PlayerPrefs.GetString ("darkroom") == "true";
		DarkScreamer.svettriger = PlayerPrefs.GetString ("svettriger") == "true";

		Inventory.keyJanitorInv = PlayerPrefs.GetString ("keyJanitorInv") == "true";
		Inventory.gunInv = PlayerPrefs.GetString ("gunInv") == "true";


		DarkScreamer.offscreamer = PlayerPrefs.GetString ("offscreamer") == "true";
		OpenLock.lockOpen = PlayerPrefs.GetString ("lockOpen") == "true";
		OpenLock.openLock = PlayerPrefs.GetInt ("openLock");
		OpenJanitor.openDoorJanitor = PlayerPrefs.GetString ("openDoorJanitor") == "true";
		PlayBobina.key5found = PlayerPrefs.GetString ("key5found") == "true";
		PushStomat.stomatColOff = PlayerPrefs.GetString ("stomatColOff") == "true";
		ShowJanitor.hattriger = PlayerPrefs.GetString ("hattriger") == "true";
		ShowDoll.dollaud = PlayerPrefs.GetString ("dollaud") == "true";
		OpenHealth.bobinaHealthDel = PlayerPrefs.GetString ("bobinaHealthDel") == "true";
		TakeBobinaDinner.bobinaDinnerDel = PlayerPrefs.GetString ("bobinaDinnerDel") == "true";

		UnderBed.flashText = PlayerPrefs.GetString ("flashText") == "true";
		UnderBed.flashDel = PlayerPrefs.GetString ("flashDel") == "true";
		Inventory.flashlightInv = PlayerPrefs.GetString ("flashlightInv") == "true";
		DarkScreamer.screamerDarkStart = PlayerPrefs.GetString ("screamerDarkStart") == "true";
		UnderBed.darkroom = PlayerPrefs.GetString ("darkroom") == "true";
		DarkScreamer.darkText = PlayerPrefs.GetInt ("darkText");

		Phone.openPicMan = PlayerPrefs.GetString ("openPicMan") == "true";

		// bobinaKol is an int count, restored alongside the bobinaInv flag and bobinaNum that are
		// read further down.
		Inventory.bobinaKol = PlayerPrefs.GetInt ("bobinaKol");
		KeyHealth.HealthOpened = PlayerPrefs.GetString ("HealthOpened") == "true";
		ButHall.right = PlayerPrefs.GetString ("right") == "true";
		ButHall.left = PlayerPrefs.GetString ("left") == "true";

		cartinaPush.cartdown = PlayerPrefs.GetString ("cartdown") == "true";
		PushStomat.ManOpen = PlayerPrefs.GetString ("ManOpen") == "true";
		PlayBobina.key3found = PlayerPrefs.GetString ("key3found") == "true";
		PlayBobina.key4found = PlayerPrefs.GetString ("key4found") == "true";

		OpenDinner.openDoorDinner = PlayerPrefs.GetString ("openDoorDinner") == "true";

		HeartSound.heartSound = PlayerPrefs.GetString ("heartSound") == "true";

		TextHallway.vedroText = PlayerPrefs.GetString ("vedroText") == "true";
		TextHallway.hallwayText = PlayerPrefs.GetInt ("hallwayText");
		TextHallway.svabraText = PlayerPrefs.GetString ("svabraText") == "true";

		Inventory.svabrNum = PlayerPrefs.GetInt ("svabrNum");

		Inventory.svabrInv = PlayerPrefs.GetString ("svabrInv") == "true";

		Inventory.diaryNum = PlayerPrefs.GetInt ("diaryNum");

		Inventory.keyDinnerInv = PlayerPrefs.GetString ("keyDinnerInv") == "true";
		Inventory.keyDinnerNum = PlayerPrefs.GetInt ("keyDinnerNum");
		PlayBobina.key2found = PlayerPrefs.GetString ("key2found") == "true";
		TextHallway.closeDoorText = PlayerPrefs.GetString ("closeDoorText") == "true";
		ButDiary.diary3 = PlayerPrefs.GetString ("diary3") == "true";
		ButDiary.diary2 = PlayerPrefs.GetString ("diary2") == "true";
		ButDiary.diary1 = PlayerPrefs.GetString ("diary1") == "true";

		TextDinner.manFallText = PlayerPrefs.GetInt ("manFallText");
		Inventory.keyHealthInv = PlayerPrefs.GetString ("keyHealthInv") == "true";

		ManFall.manfall = PlayerPrefs.GetString ("manfall") == "true";
		
		// Each class Number1 to Number8 gets one bool flag and, below, one int value, so eight of
		// each are restored.
		Number1.num1Gues = PlayerPrefs.GetString ("num1Gues") == "true";
		Number2.num2Gues = PlayerPrefs.GetString ("num2Gues") == "true";
		Number3.num3Gues = PlayerPrefs.GetString ("num3Gues") == "true";
		Number4.num4Gues = PlayerPrefs.GetString ("num4Gues") == "true";
		Number5.num5Gues = PlayerPrefs.GetString ("num5Gues") == "true";
		Number6.num6Gues = PlayerPrefs.GetString ("num6Gues") == "true";
		Number7.num7Gues = PlayerPrefs.GetString ("num7Gues") == "true";
		Number8.num8Gues = PlayerPrefs.GetString ("num8Gues") == "true";	
		Number1.num1 = PlayerPrefs.GetInt ("num1");
		Number2.num2 = PlayerPrefs.GetInt ("num2");
		Number3.num3 = PlayerPrefs.GetInt ("num3");
		Number4.num4 = PlayerPrefs.GetInt ("num4");
		Number5.num5 = PlayerPrefs.GetInt ("num5");
		Number6.num6 = PlayerPrefs.GetInt ("num6");
		Number7.num7 = PlayerPrefs.GetInt ("num7");
		Number8.num8 = PlayerPrefs.GetInt ("num8");
		
		// Two separate lock flags on chemodan. Each reads false if its key was never written.
		chemodan.Lock1Open = PlayerPrefs.GetString ("Lock1Open") == "true";
		chemodan.Lock2Open = PlayerPrefs.GetString ("Lock2Open") == "true";
		
		PlayBobina.playerPlay = PlayerPrefs.GetString ("playerPlay") == "true";
		PlayBobina.playerPause = PlayerPrefs.GetString ("playerPause") == "true";
		aOpen.shtorOpen = PlayerPrefs.GetString ("shtorOpen") == "true";
		scaleHead.scaleHeadText = PlayerPrefs.GetString ("scaleHeadText") == "true";
		aOpen.shtorOpenText = PlayerPrefs.GetString ("shtorOpenText") == "true";
		tolkanSliv.tolkanSlivText = PlayerPrefs.GetString ("tolkanSlivText") == "true";
		TakeScalpel.scalpelDel = PlayerPrefs.GetString ("scalpelDel") == "true";
		TakeBobina.bobinaDel = PlayerPrefs.GetString ("bobinaDel") == "true";
		
		
		
		CrestDrop.crestDrop = PlayerPrefs.GetString ("crestDrop") == "true";
		CrestDrop.CrestDropText = PlayerPrefs.GetString ("CrestDropText") == "true";
		HookHit.hookdel = PlayerPrefs.GetString ("hookdel") == "true";
		HookHit.trigerHook = PlayerPrefs.GetString ("trigerHook") == "true";
		
		
		Inventory.bobinaInv = PlayerPrefs.GetString ("bobinaInv") == "true";
		Inventory.scalpelInv = PlayerPrefs.GetString ("scalpelInv") == "true";
		
		cartinaPush.cartinText = PlayerPrefs.GetInt ("cartinText");
		
		Inventory.scalpelNum = PlayerPrefs.GetInt ("scalpelNum");
		Inventory.bobinaNum = PlayerPrefs.GetInt ("bobinaNum");
		
		TakeScalpel.scalpText = PlayerPrefs.GetString ("scalpText") == "true";
		TakeBobina.bobinaText = PlayerPrefs.GetString ("bobinaText") == "true";
		ManHall.manTriger = PlayerPrefs.GetString ("manTriger") == "true";
		
		OpenDoor.rightbutclose = PlayerPrefs.GetString ("rightbutclose") == "true";
		
		ButLeftHouse.firstLook = PlayerPrefs.GetInt ("firstLook");
		
		ButHall.hallText = PlayerPrefs.GetInt ("hallText");
		
		
		
	
		// Button here resolves to a type in the global namespace with a static scane1 field, not
		// the UI Button component: types in the current namespace are found before those brought
		// in by the using directives.
		Button.scane1 = PlayerPrefs.GetString ("scane1") == "true";
		crestHit.crestVisible = PlayerPrefs.GetString ("crestVisible") == "true";
		crestHit.girlVisible = PlayerPrefs.GetString ("girlVisible") == "true";
		crestHit.trigerCrest1 = PlayerPrefs.GetString ("trigerCrest1") == "true";
		CrestHitColider.crestTriger2 = PlayerPrefs.GetString ("crestTriger2") == "true";
		CrestHitColider.colidervkl = PlayerPrefs.GetString ("colidervkl") == "true";
		soundCry.vklSound = PlayerPrefs.GetString ("vklSound") == "true";
		HandShow.handshow = PlayerPrefs.GetString ("handshow") == "true";
		TakeKey.keyTriger = PlayerPrefs.GetString ("keyTriger") == "true";
		WellScreamer.drownMan = PlayerPrefs.GetString ("drownMan") == "true";
		ButMan.ManGoneText = PlayerPrefs.GetString ("ManGoneText") == "true";
		crestcoliderman.showcrest = PlayerPrefs.GetString ("showcrest") == "true";
		ShowCrus.showcresttriger = PlayerPrefs.GetString ("showcresttriger") == "true";
		ButRightHouse.scane9 = PlayerPrefs.GetString ("scane9") == "true";
		HangHit.hangdel = PlayerPrefs.GetString ("hangdel") == "true";
		HangHit.trigerHang = PlayerPrefs.GetString ("trigerHang") == "true";
		
		ButHall.left = PlayerPrefs.GetString ("left") == "true";
		ButHall.manHallGone = PlayerPrefs.GetString ("manHallGone") == "true";
		
		ListColid.listText = PlayerPrefs.GetInt ("listText");
		
		// Loads by build index from the "Level" key. If the key is absent GetInt returns 0, the
		// first scene in the build list. The assignments below still run in this same call, and
		// because the fields are static they keep these values across the scene change.
		Application.LoadLevel (PlayerPrefs.GetInt ("Level"));

		// Restoring continues after the level-load call. These fields hold the inventory flags,
		// hook and hang states and the mainmenu flag.
		Inventory.diaryinv = PlayerPrefs.GetString ("DiaryInv") == "true";
		crestHit.crestInventory = PlayerPrefs.GetString ("CrestInventory") == "true";
		Inventory.keyinv = PlayerPrefs.GetString ("Keyinv") == "true";
		Inventory.combinv = PlayerPrefs.GetString ("Combinv") == "true";
		OpenDoor.invshowitems = PlayerPrefs.GetString ("Invshowitems") == "true";
		HookHit.hook2 = PlayerPrefs.GetString ("hook2") == "true";
		HookHit.hook3 = PlayerPrefs.GetString ("hook3") == "true";
		// mainmenu is restored from the save here. Wood and House instead set it to true directly.
		Inventory.mainmenu = PlayerPrefs.GetString ("mainmenu") == "true";
		ButMan.ManGoneText = PlayerPrefs.GetString ("ManGoneText") == "true";
		
		HangHit.hang3 = PlayerPrefs.GetString ("hang3") == "true";
		HangHit.hang2 = PlayerPrefs.GetString ("hang2") == "true";
		Inventory.dollInventory = PlayerPrefs.GetString ("dollInventory") == "true";
		Inventory.putingDoll = PlayerPrefs.GetString ("putingDoll") == "true";
		Inventory.showInventory = PlayerPrefs.GetString ("showInventory") == "true";
		HangHit.hangInventory = PlayerPrefs.GetString ("hangInventory") == "true";
		HookHit.hookInventory = PlayerPrefs.GetString ("hookInventory") == "true";
		Inventory.buttonInv1 = PlayerPrefs.GetString ("buttonInv1") == "true";
		Inventory.buttonInv2 = PlayerPrefs.GetString ("buttonInv2") == "true";
		Inventory.buttonInv3 = PlayerPrefs.GetString ("buttonInv3") == "true";
		Inventory.buttonInv4 = PlayerPrefs.GetString ("buttonInv4") == "true";
		Inventory.buttonInv5 = PlayerPrefs.GetString ("buttonInv5") == "true";
		Inventory.buttonInv6 = PlayerPrefs.GetString ("buttonInv6") == "true";
		Inventory.inv1 = PlayerPrefs.GetString ("inv1") == "true";
		Inventory.inv2 = PlayerPrefs.GetString ("inv2") == "true";
		Inventory.inv3 = PlayerPrefs.GetString ("inv3") == "true";
		ButMan.scane7 = PlayerPrefs.GetString ("scane7") == "true";
		ButCrest.scane4 = PlayerPrefs.GetString ("scane4") == "true";
		ShowCrus.mangone = PlayerPrefs.GetString ("mangone") == "true";
		Inventory.hangtriger = PlayerPrefs.GetString ("hangtriger") == "true";
		Inventory.hooktriger = PlayerPrefs.GetString ("hooktriger") == "true";
		// Restored from "hideText", while Start reads "hideText2". The two keys hold separate
		// copies of the same flag.
		Inventory.hideText = PlayerPrefs.GetString ("hideText") == "true";
		// levelnumber is the index Continue loads. It is kept in its own key, apart from the
		// "Level" index loadPosition loaded above.
		Inventory.levelnumber = PlayerPrefs.GetInt ("levelnumber");	
		
		Inventory.pianotriger = PlayerPrefs.GetString ("pianotriger") == "true";
		Inventory.pianotriger2 = PlayerPrefs.GetString ("pianotriger2") == "true";
		Inventory.mandead = PlayerPrefs.GetString ("mandead") == "true";
		Inventory.invmama = PlayerPrefs.GetString ("invmama") == "true";
		
		Inventory.crestinv = PlayerPrefs.GetString ("crestinv") == "true";
		Inventory.dollinv = PlayerPrefs.GetString ("dollinv") == "true";
		Inventory.hanginv = PlayerPrefs.GetString ("hanginv") == "true";
		
		Button.textscane1 = PlayerPrefs.GetString ("textscane1") == "true";
		CrestHitColider.scane2text = PlayerPrefs.GetString ("scane2text") == "true";
		crestHit.soundCry2 = PlayerPrefs.GetString ("soundCry2") == "true";
		crestHit.textBaby = PlayerPrefs.GetString ("textBaby") == "true";
		CrestHitColider.scane3text = PlayerPrefs.GetString ("scane3text") == "true";
		PuttingDoll.puttingDollText = PlayerPrefs.GetString ("puttingDollText") == "true";
		TextWellIn.showlabel = PlayerPrefs.GetString ("showlabel") == "true";
		TextWellIn.textnext = PlayerPrefs.GetString ("textnext") == "true";
		TakeKey.hookkey = PlayerPrefs.GetString ("hookkey") == "true";
		TakeKey.hangkey = PlayerPrefs.GetString ("hangkey") == "true";
		ButWellIn.textKeyInv = PlayerPrefs.GetString ("textKeyInv") == "true";
		vklAnim.takeDollText = PlayerPrefs.GetString ("takeDollText") == "true";
		DoorSound.doortry = PlayerPrefs.GetString ("doortry") == "true";
		HangHit.texthang = PlayerPrefs.GetString ("texthang") == "true";
		
		// Int state for several screamer and text counters. As with the other GetInt calls, an
		// absent key gives 0.
		Inventory.wellscreamer = PlayerPrefs.GetInt ("wellscreamer");
		WhiteIn.manchange = PlayerPrefs.GetInt ("manchange");
		PosterColid.posterText = PlayerPrefs.GetInt ("posterText");
		OpenDoor.textLock = PlayerPrefs.GetString ("textLock") == "true";
		ListHit.textlist = PlayerPrefs.GetString ("textlist") == "true";
		HookHit.texthook = PlayerPrefs.GetString ("texthook") == "true";
		ButLeftHouse.texthookclear = PlayerPrefs.GetString ("texthookclear") == "true";
		ButLeftHouse.textlistclear = PlayerPrefs.GetString ("textlistclear") == "true";
		ManBasmentSreamer.textman = PlayerPrefs.GetString ("textman") == "true";
		ButBasement.exitText = PlayerPrefs.GetString ("exitText") == "true";
		WhiteIn.killtext = PlayerPrefs.GetString ("killtext") == "true";
		ButHall.rightText = PlayerPrefs.GetString ("rightText") == "true";
	}
	
	/// <summary>
	/// Snapshots the current static fields into keys made by appending "2" to the names
	/// loadPosition reads. For example, "bulletDel" becomes "bulletDel2" and "janitorLock1" becomes
	/// "janitorLock12". It changes no field. Start calls it each time the menu starts, so each menu
	/// visit overwrites the previous snapshot.
	/// </summary>
	public void SafeStart()
	{
		// bool.ToString gives "True" or "False", and ToLower turns that into "true" or "false",
		// the form the == "true" comparisons expect.
		PlayerPrefs.SetString ("bulletDel2", LookHore.bulletDel.ToString().ToLower());
		PlayerPrefs.SetString ("keyKonami2", LookMashinka.keyKonami.ToString().ToLower());
		PlayerPrefs.SetInt ("wellintext2", TextWellIn.wellintext);
		PlayerPrefs.SetString ("ManScremerText2", ButMan.ManScremerText.ToString().ToLower());
		PlayerPrefs.SetString ("seeHead2", aOpen.seeHead.ToString().ToLower());
		PlayerPrefs.SetString ("levertriger2", ShowJanitor.levertriger.ToString().ToLower());
		PlayerPrefs.SetInt ("womenText2", TextMsWoods.womenText);
		PlayerPrefs.SetString ("rightscreen2", ButHall.rightscreen.ToString().ToLower());
		PlayerPrefs.SetString ("CreateLoad2", ButPaused.CreateLoad.ToString().ToLower());
		PlayerPrefs.SetInt ("WoodsText2", TextWoods.WoodsText);
		// Ints are stored with SetInt, keeping their numeric value with no text conversion.
		PlayerPrefs.SetInt ("keyWoodsNum2", Inventory.keyWoodsNum);
		PlayerPrefs.SetString ("takeListHore2", LookHore.takeListHore.ToString().ToLower());
		PlayerPrefs.SetString ("keyWoods2", Inventory.keyWoods.ToString().ToLower());
		PlayerPrefs.SetString ("WormDead2", AtticStolbs.WormDead.ToString().ToLower());
		PlayerPrefs.SetString ("gunActive2", Inventory.gunActive.ToString().ToLower());
		PlayerPrefs.SetString ("DingDong2", AtticStolbs.DingDong.ToString().ToLower());
		PlayerPrefs.SetString ("runManDead2", runMan.runManDead.ToString().ToLower());
		PlayerPrefs.SetString ("showBut2", Woods.showBut.ToString().ToLower());
		PlayerPrefs.SetString ("WoodsDoorOpen2", runMan.WoodsDoorOpen.ToString().ToLower());
		PlayerPrefs.SetString ("LeverOpen2", ShowJanitor.LeverOpen.ToString().ToLower());	
		PlayerPrefs.SetString ("water2", Water.water.ToString().ToLower());
		PlayerPrefs.SetString ("sodaInv2", Inventory.sodaInv.ToString().ToLower());
		PlayerPrefs.SetString ("TextSoda2", BathroomGhost.TextSoda.ToString().ToLower());
		// The suffix goes after the whole key text, dot included, giving "AtticHole.gone2".
		PlayerPrefs.SetString ("AtticHole.gone2", AtticHole.gone.ToString().ToLower());
		PlayerPrefs.SetString ("sodaWetInv2", Inventory.sodaWetInv.ToString().ToLower());
		PlayerPrefs.SetString ("axeInv2", Inventory.axeInv.ToString().ToLower());
		PlayerPrefs.SetString ("keyHoreInv2", Inventory.keyHoreInv.ToString().ToLower());
		// Adding 2 to a key that already ends in a digit gives names like "janitorLock12" and
		// "janitorLock22". When editing, keep the key text exactly as it is so earlier snapshots
		// still match.
		PlayerPrefs.SetString ("janitorLock12", LocketJanitor.janitorLock1.ToString().ToLower());
		PlayerPrefs.SetString ("janitorLock22", LocketJanitor.janitorLock2.ToString().ToLower());
		PlayerPrefs.SetString ("janitorLock32", LocketJanitor.janitorLock3.ToString().ToLower());
		PlayerPrefs.SetString ("janitorLockOpen2", LocketJanitor.janitorLockOpen.ToString().ToLower());
		PlayerPrefs.SetString ("WormScreamer2", AtticStolbs.WormScreamer.ToString().ToLower());
		PlayerPrefs.SetString ("openDoor2032", Open203.openDoor203.ToString().ToLower());
		PlayerPrefs.SetString ("OpenBathroom2", BathroomGhost.OpenBathroom.ToString().ToLower());
		PlayerPrefs.SetString ("opendoorHallway2", ButHallway.opendoorHallway.ToString().ToLower());
		PlayerPrefs.SetInt ("numPoster2", ShowJanitor.numPoster);
		PlayerPrefs.SetInt ("TextBath2", TextBathroom.TextBath);
		PlayerPrefs.SetInt ("AtticText2", AtticShow.AtticText);
		PlayerPrefs.SetInt ("sodaNum2", Inventory.sodaNum);
		PlayerPrefs.SetInt ("axeNum2", Inventory.axeNum);
		PlayerPrefs.SetInt ("keyHoreNum2", Inventory.keyHoreNum);
		PlayerPrefs.SetInt ("gunNum2", Inventory.gunNum);
		PlayerPrefs.SetInt ("flashLightNum2", Inventory.flashLightNum);
		PlayerPrefs.SetInt ("keyJanitorNum2", Inventory.keyJanitorNum);
		PlayerPrefs.SetInt ("JanText2", ShowJanitor.JanText);
		PlayerPrefs.SetString ("keyHandsome2", LookMashinka.keyHandsome.ToString().ToLower());
		PlayerPrefs.SetString ("flashText2", UnderBed.flashText.ToString().ToLower());
		PlayerPrefs.SetString ("flashDel2", UnderBed.flashDel.ToString().ToLower());
		PlayerPrefs.SetString ("darkroom2", UnderBed.darkroom.ToString().ToLower());
		PlayerPrefs.SetString ("svettriger2", DarkScreamer.svettriger.ToString().ToLower());
		PlayerPrefs.SetString ("keyJanitorInv2", Inventory.keyJanitorInv.ToString().ToLower());
		PlayerPrefs.SetString ("gunInv2", Inventory.gunInv.ToString().ToLower());
		PlayerPrefs.SetString ("offscreamer2", DarkScreamer.offscreamer.ToString().ToLower());
		PlayerPrefs.SetString ("lockOpen2", OpenLock.lockOpen.ToString().ToLower());
		PlayerPrefs.SetInt ("openLock2", OpenLock.openLock);
		PlayerPrefs.SetString ("openDoorJanitor2", OpenJanitor.openDoorJanitor.ToString().ToLower());
		PlayerPrefs.SetString ("key5found2", PlayBobina.key5found.ToString().ToLower());
		PlayerPrefs.SetString ("stomatColOff2", PushStomat.stomatColOff.ToString().ToLower());
		PlayerPrefs.SetString ("hattriger2", ShowJanitor.hattriger.ToString().ToLower());
		PlayerPrefs.SetString ("dollaud2", ShowDoll.dollaud.ToString().ToLower());
		PlayerPrefs.SetString ("bobinaHealthDel2", OpenHealth.bobinaHealthDel.ToString().ToLower());
		PlayerPrefs.SetString ("bobinaDinnerDel2", TakeBobinaDinner.bobinaDinnerDel.ToString().ToLower());
		PlayerPrefs.SetString ("flashText2", UnderBed.flashText.ToString().ToLower());
		PlayerPrefs.SetString ("flashDel2", UnderBed.flashDel.ToString().ToLower());
		PlayerPrefs.SetString ("flashlightInv2", Inventory.flashlightInv.ToString().ToLower());
		PlayerPrefs.SetString ("screamerDarkStart2", DarkScreamer.screamerDarkStart.ToString().ToLower());
		PlayerPrefs.SetString ("darkroom2", UnderBed.darkroom.ToString().ToLower());
		PlayerPrefs.SetInt ("darkText2", DarkScreamer.darkText);
		PlayerPrefs.SetString ("openPicMan2", Phone.openPicMan.ToString().ToLower());
		PlayerPrefs.SetInt ("bobinaKol2", Inventory.bobinaKol);
		PlayerPrefs.SetString ("HealthOpened2", KeyHealth.HealthOpened.ToString().ToLower());
		PlayerPrefs.SetString ("right2", ButHall.right.ToString().ToLower());
		PlayerPrefs.SetString ("left2", ButHall.left.ToString().ToLower());
		PlayerPrefs.SetString ("cartdown2", cartinaPush.cartdown.ToString().ToLower());
		PlayerPrefs.SetString ("ManOpen2", PushStomat.ManOpen.ToString().ToLower());
		PlayerPrefs.SetString ("key3found2", PlayBobina.key3found.ToString().ToLower());
		PlayerPrefs.SetString ("key4found2", PlayBobina.key4found.ToString().ToLower());
		PlayerPrefs.SetString ("openDoorDinner2", OpenDinner.openDoorDinner.ToString().ToLower());
		PlayerPrefs.SetString ("heartSound2", HeartSound.heartSound.ToString().ToLower());
		PlayerPrefs.SetString ("vedroText2", TextHallway.vedroText.ToString().ToLower());
		
		PlayerPrefs.SetString ("svabraText2", TextHallway.svabraText.ToString().ToLower());
		
		PlayerPrefs.SetString ("svabrInv2", Inventory.svabrInv.ToString().ToLower());
		PlayerPrefs.SetString ("keyDinnerInv2", Inventory.keyDinnerInv.ToString().ToLower());
		PlayerPrefs.SetString ("key2found2", PlayBobina.key2found.ToString().ToLower());
		PlayerPrefs.SetString ("closeDoorText2", TextHallway.closeDoorText.ToString().ToLower());
		PlayerPrefs.SetString ("diary32", ButDiary.diary3.ToString().ToLower());
		PlayerPrefs.SetString ("diary22", ButDiary.diary2.ToString().ToLower());
		PlayerPrefs.SetString ("diary12", ButDiary.diary1.ToString().ToLower());
		
		PlayerPrefs.SetString ("keyHealthInv2", Inventory.keyHealthInv.ToString().ToLower());
		PlayerPrefs.SetInt ("hallwayText2", TextHallway.hallwayText);
		PlayerPrefs.SetInt ("svabrNum2", Inventory.svabrNum);
		PlayerPrefs.SetInt ("diaryNum2", Inventory.diaryNum);
		PlayerPrefs.SetInt ("keyDinnerNum2", Inventory.keyDinnerNum);
		PlayerPrefs.SetInt ("manFallText2", TextDinner.manFallText);
		
		
		
		// The eight Number values are written as "num12" to "num82". Their Gues flags below become
		// "num1Gues2" to "num8Gues2".
		PlayerPrefs.SetInt ("num12", Number1.num1);
		PlayerPrefs.SetInt ("num22", Number2.num2);
		PlayerPrefs.SetInt ("num32", Number3.num3);
		PlayerPrefs.SetInt ("num42", Number4.num4);
		PlayerPrefs.SetInt ("num52", Number5.num5);
		PlayerPrefs.SetInt ("num62", Number6.num6);
		PlayerPrefs.SetInt ("num72", Number7.num7);
		PlayerPrefs.SetInt ("num82", Number8.num8);
		
		PlayerPrefs.SetString ("manfall2", ManFall.manfall.ToString().ToLower());
		
		PlayerPrefs.SetString ("num1Gues2", Number1.num1Gues.ToString().ToLower());
		PlayerPrefs.SetString ("num2Gues2", Number2.num2Gues.ToString().ToLower());
		PlayerPrefs.SetString ("num3Gues2", Number3.num3Gues.ToString().ToLower());
		PlayerPrefs.SetString ("num4Gues2", Number4.num4Gues.ToString().ToLower());
		PlayerPrefs.SetString ("num5Gues2", Number5.num5Gues.ToString().ToLower());
		PlayerPrefs.SetString ("num6Gues2", Number6.num6Gues.ToString().ToLower());
		PlayerPrefs.SetString ("num7Gues2", Number7.num7Gues.ToString().ToLower());
		PlayerPrefs.SetString ("num8Gues2", Number8.num8Gues.ToString().ToLower());
		
		// Both chemodan lock flags are saved as lowercase text, like the other bools.
		PlayerPrefs.SetString ("Lock1Open2", chemodan.Lock1Open.ToString().ToLower());
		PlayerPrefs.SetString ("Lock2Open2", chemodan.Lock2Open.ToString().ToLower());
		
		PlayerPrefs.SetString ("playerPlay2", PlayBobina.playerPlay.ToString().ToLower());
		PlayerPrefs.SetString ("playerPause2", PlayBobina.playerPause.ToString().ToLower());
		PlayerPrefs.SetString ("shtorOpen2", aOpen.shtorOpen.ToString().ToLower());
		PlayerPrefs.SetString ("scaleHeadText2", scaleHead.scaleHeadText.ToString().ToLower());
		PlayerPrefs.SetString ("shtorOpenText2", aOpen.shtorOpenText.ToString().ToLower());
		PlayerPrefs.SetString ("tolkanSlivText2", tolkanSliv.tolkanSlivText.ToString().ToLower());
		PlayerPrefs.SetString ("scalpelDel2", TakeScalpel.scalpelDel.ToString().ToLower());
		PlayerPrefs.SetString ("bobinaDel2", TakeBobina.bobinaDel.ToString().ToLower());
		
		
		// Picture text index and item counts, saved as ints with the same "2" suffix.
		PlayerPrefs.SetInt ("cartinText2", cartinaPush.cartinText);
		PlayerPrefs.SetInt ("scalpelNum2", Inventory.scalpelNum);
		PlayerPrefs.SetInt ("bobinaNum2", Inventory.bobinaNum);
		
		
		PlayerPrefs.SetString ("crestDrop2", CrestDrop.crestDrop.ToString().ToLower());
		PlayerPrefs.SetString ("CrestDropText2", CrestDrop.CrestDropText.ToString().ToLower());
		PlayerPrefs.SetString ("hookdel2", HookHit.hookdel.ToString().ToLower());
		PlayerPrefs.SetString ("trigerHook2", HookHit.trigerHook.ToString().ToLower());
		
		
		PlayerPrefs.SetString ("bobinaInv2", Inventory.bobinaInv.ToString().ToLower());
		PlayerPrefs.SetString ("scalpelInv2", Inventory.scalpelInv.ToString().ToLower());
		
		
		
		PlayerPrefs.SetString ("scalpText2", TakeScalpel.scalpText.ToString().ToLower());
		PlayerPrefs.SetString ("bobinaText2", TakeBobina.bobinaText.ToString().ToLower());
		PlayerPrefs.SetString ("manTriger2", ManHall.manTriger.ToString().ToLower());
		PlayerPrefs.SetString ("rightbutclose2", OpenDoor.rightbutclose.ToString().ToLower());
		
		
		PlayerPrefs.SetInt ("firstLook2", ButLeftHouse.firstLook);
		
		PlayerPrefs.SetInt ("hallText2", ButHall.hallText);
		
		// "scane1" plus "2" gives "scane12", which is a PlayerPrefs key. It is separate from the
		// scene named Scane12 that House loads.
		PlayerPrefs.SetString ("scane12", Button.scane1.ToString().ToLower());
		PlayerPrefs.SetString ("crestVisible2", crestHit.crestVisible.ToString().ToLower());
		PlayerPrefs.SetString ("girlVisible2", crestHit.girlVisible.ToString().ToLower());
		PlayerPrefs.SetString ("trigerCrest12", crestHit.trigerCrest1.ToString().ToLower());
		PlayerPrefs.SetString ("crestTriger22", CrestHitColider.crestTriger2.ToString().ToLower());
		PlayerPrefs.SetString ("colidervkl2", CrestHitColider.colidervkl.ToString().ToLower());
		PlayerPrefs.SetString ("vklSound2", soundCry.vklSound.ToString().ToLower());
		PlayerPrefs.SetString ("handshow2", HandShow.handshow.ToString().ToLower());
		PlayerPrefs.SetString ("keyTriger2", TakeKey.keyTriger.ToString().ToLower());
		PlayerPrefs.SetString ("drownMan2", WellScreamer.drownMan.ToString().ToLower());
		PlayerPrefs.SetString ("ManGoneText2", ButMan.ManGoneText.ToString().ToLower());
		PlayerPrefs.SetString ("showcrest2", crestcoliderman.showcrest.ToString().ToLower());
		PlayerPrefs.SetString ("showcresttriger2", ShowCrus.showcresttriger.ToString().ToLower());
		PlayerPrefs.SetString ("scane92", ButRightHouse.scane9.ToString().ToLower());
		PlayerPrefs.SetString ("hangdel2", HangHit.hangdel.ToString().ToLower());
		PlayerPrefs.SetString ("trigerHang2", HangHit.trigerHang.ToString().ToLower());
		
		PlayerPrefs.SetString ("left2", ButHall.left.ToString().ToLower());
		PlayerPrefs.SetString ("manHallGone2", ButHall.manHallGone.ToString().ToLower());
		
		PlayerPrefs.SetInt ("listText2", ListColid.listText);
		// Application.loadedLevel is the build index of the scene now active. Called from this
		// menu's Start, that is the menu scene's own index.
		PlayerPrefs.SetInt ("Level2", Application.loadedLevel);	
		

		
		// Inventory and hook or hang flags written in the same order as their reads in
		// loadPosition, each with "2" appended.
		PlayerPrefs.SetString ("DiaryInv2", Inventory.diaryinv.ToString().ToLower());
		PlayerPrefs.SetString ("CrestInventory2", crestHit.crestInventory.ToString().ToLower());
		PlayerPrefs.SetString ("Keyinv2", Inventory.keyinv.ToString().ToLower());
		PlayerPrefs.SetString ("Combinv2", Inventory.combinv.ToString().ToLower());
		PlayerPrefs.SetString ("Invshowitems2", OpenDoor.invshowitems.ToString().ToLower());
		PlayerPrefs.SetString ("hook22", HookHit.hook2.ToString().ToLower());
		PlayerPrefs.SetString ("hook32", HookHit.hook3.ToString().ToLower());
		
		PlayerPrefs.SetString ("hang32", HangHit.hang3.ToString().ToLower());
		PlayerPrefs.SetString ("hang22", HangHit.hang2.ToString().ToLower());
		PlayerPrefs.SetString ("dollInventory2", Inventory.dollInventory.ToString().ToLower());
		PlayerPrefs.SetString ("putingDoll2", Inventory.putingDoll.ToString().ToLower());
		PlayerPrefs.SetString ("showInventory2", Inventory.showInventory.ToString().ToLower());
		PlayerPrefs.SetString ("hangInventory2", HangHit.hangInventory.ToString().ToLower());
		PlayerPrefs.SetString ("hookInventory2", HookHit.hookInventory.ToString().ToLower());
		PlayerPrefs.SetString ("buttonInv12", Inventory.buttonInv1.ToString().ToLower());
		PlayerPrefs.SetString ("buttonInv22", Inventory.buttonInv2.ToString().ToLower());
		PlayerPrefs.SetString ("buttonInv32", Inventory.buttonInv3.ToString().ToLower());
		PlayerPrefs.SetString ("buttonInv42", Inventory.buttonInv4.ToString().ToLower());
		PlayerPrefs.SetString ("buttonInv52", Inventory.buttonInv5.ToString().ToLower());
		PlayerPrefs.SetString ("buttonInv62", Inventory.buttonInv6.ToString().ToLower());
		PlayerPrefs.SetString ("inv12", Inventory.inv1.ToString().ToLower());
		PlayerPrefs.SetString ("inv22", Inventory.inv2.ToString().ToLower());
		PlayerPrefs.SetString ("inv32", Inventory.inv3.ToString().ToLower());
		PlayerPrefs.SetString ("scane72", ButMan.scane7.ToString().ToLower());
		PlayerPrefs.SetString ("scane42", ButCrest.scane4.ToString().ToLower());
		PlayerPrefs.SetString ("mangone2", ShowCrus.mangone.ToString().ToLower());
		PlayerPrefs.SetString ("hangtriger2", Inventory.hangtriger.ToString().ToLower());
		PlayerPrefs.SetString ("hooktriger2", Inventory.hooktriger.ToString().ToLower());
		// This is the key Start reads back at the end, straight after this method returns.
		PlayerPrefs.SetString ("hideText2", Inventory.hideText.ToString().ToLower());
		// Saves the Continue level index. Other code can change Inventory.levelnumber between menu
		// visits.
		PlayerPrefs.SetInt ("levelnumber2", Inventory.levelnumber);
		
		// The pianotriger flag is written under "pianotriger02" and pianotriger2 under
		// "pianotriger22".
		PlayerPrefs.SetString ("pianotriger02", Inventory.pianotriger.ToString().ToLower());
		PlayerPrefs.SetString ("pianotriger22", Inventory.pianotriger2.ToString().ToLower());
		PlayerPrefs.SetString ("mandead2", Inventory.mandead.ToString().ToLower());
		PlayerPrefs.SetString ("invmama2", Inventory.invmama.ToString().ToLower());
		
		PlayerPrefs.SetString ("crestinv2", Inventory.crestinv.ToString().ToLower());
		PlayerPrefs.SetString ("dollinv2", Inventory.dollinv.ToString().ToLower());
		PlayerPrefs.SetString ("hanginv2", Inventory.hanginv.ToString().ToLower());
		
		// Scene text flags; each becomes "true" or "false" under its suffixed key.
		PlayerPrefs.SetString ("textscane12", Button.textscane1.ToString().ToLower());
		PlayerPrefs.SetString ("scane2text2", CrestHitColider.scane2text.ToString().ToLower());
		PlayerPrefs.SetString ("soundCry22", crestHit.soundCry2.ToString().ToLower());
		PlayerPrefs.SetString ("textBaby2", crestHit.textBaby.ToString().ToLower());
		PlayerPrefs.SetString ("scane3text2", CrestHitColider.scane3text.ToString().ToLower());
		PlayerPrefs.SetString ("puttingDollText2", PuttingDoll.puttingDollText.ToString().ToLower());
		PlayerPrefs.SetString ("showlabel2", TextWellIn.showlabel.ToString().ToLower());
		PlayerPrefs.SetString ("textnext2", TextWellIn.textnext.ToString().ToLower());
		PlayerPrefs.SetString ("hookkey2", TakeKey.hookkey.ToString().ToLower());
		PlayerPrefs.SetString ("hangkey2", TakeKey.hangkey.ToString().ToLower());
		PlayerPrefs.SetString ("textKeyInv2", ButWellIn.textKeyInv.ToString().ToLower());
		PlayerPrefs.SetString ("takeDollText2", vklAnim.takeDollText.ToString().ToLower());
		PlayerPrefs.SetString ("doortry2", DoorSound.doortry.ToString().ToLower());
		PlayerPrefs.SetString ("texthang2", HangHit.texthang.ToString().ToLower());
		// The last three counters are stored as ints. The remaining lines go back to bool text
		// flags.
		PlayerPrefs.SetInt ("wellscreamer2", Inventory.wellscreamer);
		PlayerPrefs.SetInt ("manchange2", WhiteIn.manchange);
		PlayerPrefs.SetInt ("posterText2", PosterColid.posterText);
		PlayerPrefs.SetString ("textLock2", OpenDoor.textLock.ToString().ToLower());
		PlayerPrefs.SetString ("textlist2", ListHit.textlist.ToString().ToLower());
		PlayerPrefs.SetString ("texthook2", HookHit.texthook.ToString().ToLower());
		PlayerPrefs.SetString ("texthookclear2", ButLeftHouse.texthookclear.ToString().ToLower());
		PlayerPrefs.SetString ("textlistclear2", ButLeftHouse.textlistclear.ToString().ToLower());
		PlayerPrefs.SetString ("textman2", ManBasmentSreamer.textman.ToString().ToLower());
		PlayerPrefs.SetString ("exitText2", ButBasement.exitText.ToString().ToLower());
		PlayerPrefs.SetString ("killtext2", WhiteIn.killtext.ToString().ToLower());
		PlayerPrefs.SetString ("rightText2", ButHall.rightText.ToString().ToLower());

		// The mainmenu flag is written last. Wood and House set it to true before loading their
		// scenes, so its snapshot records whatever value it held when the menu started.
		PlayerPrefs.SetString ("mainmenu2", Inventory.mainmenu.ToString().ToLower());
	}
}
