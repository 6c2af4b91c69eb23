/*
 * Plays through the hotel's ground floor and room 201: House loads a scene, places the kept bag
 * and puts the scene's button scripts on the camera, and each test adds the objects it clicks. The
 * static flags a test sets in advance stand for earlier events, such as tapes played or keys
 * found; the flags it reads back show items taken, doors opened or a death. Close-ups open from a
 * click and usually need a wait before their parts answer, so clicks are spaced by waits. Several
 * tests check a refusal first, then the same action once its condition holds.
 */
using UnityEngine;
using Xunit;

// The hotel house, part 1 (old version): hall, phone, corridor, headless runner, room 201, safe, reel player.
public class HouseTests : GameTest
{
	// A house scene after New Game (Inventory kept, English); the camera holds the scene's button scripts.
	static void House(string scene, params System.Type[] cameraScripts)
	{
		Host.SetScene(scene);
		PlaceInventory();
		Inventory.mainmenu = true;
		// The camera object gets the "MainCamera" argument next to its name; the scene's GUI
		// buttons live on it.
		Host.Place("Main Camera", "MainCamera", cameraScripts);
	}

	[Fact]
	public void HallLookRightFigureRunsUpDiaryPageBibleBulletThenUpstairs()
	{
		AtticStolbs.WormDead = true;
		House("Scane12", typeof(ButHall), typeof(TextHall));
		Place("manHall", typeof(ManHall));
		Place("mapLeft", typeof(LeftMapColid));
		Place("list", typeof(ListColid));
		Host.Frame();

		Host.Gui("Look right");
		Host.Wait(6);
		// Looking right moves the camera past x 6.4, and the figure runs past x 12.
		Assert.True(GameObject.Find("Main Camera").transform.position.x > 6.4f);
		Assert.True(Drawn("In the corner of your eye you see a figure that rushes upstairs. You can't tell if it's a human being. You feel uncomfortable"));
		Assert.True(GameObject.Find("manHall").transform.position.x > 12f);

		// The hall close-up hides the text; the map returns to the hall and shows it again.
		Host.Click("hall");
		Assert.True(Inventory.hideText);
		Host.Wait(1);
		Host.Click("mapLeft");
		Assert.False(Inventory.hideText);
		Host.Wait(1);

		Host.Click("list");
		// The sheet is a diary page: it gives the diary and marks its first page.
		Assert.True(Inventory.diaryinv && ButDiary.diary1);
		Host.Wait(1);
		Host.Click("Main Camera/diary");
		Host.Wait(1);
		Host.Click("bible_1");
		Host.Wait(1);
		Host.Click("bib_1");
		Host.Wait(1);
		// The blessed bullet loads the gun, and the hall text moves to step 90.
		Host.Click("bullet_saint");
		Assert.True(Inventory.gunActive);
		Assert.Equal(90, ButHall.hallText);

		Host.Wait(2);
		Host.Gui("Go Upstairs");
		Host.Wait(1);
		Assert.Equal(13, Application.loadedLevel);
	}

	// The other version's text panel in the hall: its choice button 4 looks right first, then goes upstairs.
	[Fact]
	public void HallChoiceLooksRightBeforeItGoesUpstairs()
	{
		House("Scane12", typeof(ButHall));
		Place("ContrlPanel", typeof(controls));
		// pushBut4 is called by name with the scene to go to; the first call only looks right and
		// level 12 stays.
		Host.Call("ContrlPanel", "pushBut4", "Scane13");
		Host.Wait(6);
		Assert.True(ButHall.rightscreen);
		Assert.Equal(12, Application.loadedLevel);
		// Once the view is right, the same button loads Scane13.
		Host.Call("ContrlPanel", "pushBut4", "Scane13");
		Host.Wait(1);
		Assert.Equal(13, Application.loadedLevel);
	}

	[Fact]
	public void HallMedkitIsLockedUntilTheHealthKeyThenGivesItsTape()
	{
		Inventory.keyHealthInv = true;
		House("Scane12", typeof(ButHall));
		Place("OpenHealth", typeof(OpenHealth), typeof(KeyHealth));
		// medkit2 is hidden the way the scene holds it.
		Hide("medkit2");
		Host.Frame();

		Host.Click("OpenHealth");
		Host.Wait(1);
		// While locked, medkit2 only plays the locked sound and stays hidden.
		Host.Click("medkit2");
		Assert.True(Shown("AudioSource \"medkit1\": play"));
		Assert.False(GameObject.Find("medkit2").GetComponent<SpriteRenderer>().enabled);
		Host.Click("medkit1");
		Host.Wait(1);

		// The picked key opens the medkit and is used up.
		Pick("KeyHealth");
		Host.Click("OpenHealth");
		Host.Wait(1);
		Assert.True(KeyHealth.HealthOpened);
		Assert.False(Inventory.keyHealthInv);

		Host.Click("OpenHealth");
		Host.Wait(1);
		Host.Click("medkit2");
		// Opened, the medkit shows the tape; taking it puts it in the bag and marks it taken from
		// the medkit.
		Assert.True(GameObject.Find("bobina2").GetComponent<SpriteRenderer>().enabled);
		Host.Click("bobina2");
		Assert.True(Inventory.bobinaInv && OpenHealth.bobinaHealthDel);
	}

	/// <summary>
	/// Opens the keypad, presses each key by its path phone2/key/key 0.2 seconds apart, then clicks
	/// the phone to dial; for example Dial("2", "0", "2") dials 202.
	/// </summary>
	static void Dial(params string[] keys)
	{
		Host.Click("phone1");
		Host.Wait(1);
		foreach (string key in keys)
		{
			Host.Click("phone2/" + key + "/" + key);
			Host.Wait(0.2f);
		}
		Host.Click("phone2");
		Host.Wait(1);
	}

	[Fact]
	public void PhoneBusyToneEasterEggAnd202OnlyAfterTheFourthTape()
	{
		House("Scane12", typeof(ButHall));
		Place("Phone", typeof(Phone));
		Host.Frame();
		Host.Click("Phone");
		Host.Wait(1);

		Dial("1", "2", "3");
		Assert.True(Shown("AudioSource \"gudki\": play"));
		Dial("6", "6", "6");
		Assert.True(Shown("AudioSource \"konami\": play"));
		// 202 does nothing until the fourth tape has been played (key4found).
		Dial("2", "0", "2");
		Assert.False(Phone.openPicMan);

		PlayBobina.key4found = true;
		Dial("2", "0", "2");
		Assert.True(Shown("AudioSource \"202 (1)\": play"));
		// Only then does 202 ring, open the picture flag and unlock the corridor door.
		Assert.True(Phone.openPicMan && ButHallway.opendoorHallway);
	}

	static void Corridor()
	{
		// The corridor's three doors each get their script.
		House("Scane13", typeof(ButHallway), typeof(TextHallway));
		Place("doorDinner", typeof(OpenDinner));
		Place("OpenDoor", typeof(OpenJanitor));
		Place("Open203", typeof(Open203));
		Host.Frame();
	}

	[Fact]
	public void CorridorLockedDoorBroomBucketNoteAndTheDiningKey()
	{
		// The dining key is in bag slot 1 from the start.
		Inventory.keyDinnerInv = true;
		Inventory.keyDinnerNum = 1;
		Corridor();
		Place("svabr", typeof(TakeSvabr));
		Place("vedro", typeof(TakeVedro));
		Host.Frame();
		// Attic and office buttons are not drawn before their events.
		Assert.False(Drawn("Attic") || Drawn("Mr Wood's Office"));

		Host.Gui("Janitor’s room");
		Host.Frame();
		Assert.True(Shown("AudioSource \"closeDoorRight\": play"));
		Assert.True(Drawn("Looks like the door is locked"));

		Host.Click("svabr");
		Assert.True(Inventory.svabrInv);
		// With the key in slot 1, the broom goes to slot 2.
		Assert.Equal(2, Inventory.svabrNum);
		Host.Wait(3);
		Host.Click("vedro");
		// The bucket holds the second diary page.
		Assert.True(ButDiary.diary2 && Inventory.diaryinv);
		Host.Wait(1);
		Host.Click("diary_2");

		// The broom alone does not open the dining door; picking it again puts it back before the
		// key is picked.
		Pick("Svabr");
		Host.Click("doorDinner");
		Assert.False(OpenDinner.openDoorDinner);
		Pick("Svabr");
		Pick("KeyDinner");
		Host.Click("doorDinner");
		Assert.True(OpenDinner.openDoorDinner);
		// Once the key is used, the broom is expected in slot 1.
		Assert.Equal(1, Inventory.svabrNum);

		Host.Gui("Dining room");
		Host.Wait(1);
		// Level 16 is the dining room.
		Assert.Equal(16, Application.loadedLevel);
	}

	[Fact]
	public void CorridorAtticAndStudyButtonsAppearOnlyAfterTheirEvents()
	{
		// The pulled lever and the gone attic hole are the events that show these two buttons.
		ShowJanitor.levertriger = true;
		AtticHole.gone = true;
		Corridor();
		Host.Frame();
		Assert.True(Drawn("Attic") && Drawn("Mr Wood's Office"));
		Host.Gui("Attic");
		Host.Wait(1);
		Assert.Equal(20, Application.loadedLevel);
	}

	static void Runner()
	{
		// Runner sets the worm as dead, as the hall test does, before the corridor and the runner
		// are placed.
		AtticStolbs.WormDead = true;
		Corridor();
		Place("runMan", typeof(runMan));
		Host.Frame();
	}

	[Fact]
	public void RunnerKilledWithTheAxeThenTheWoodsKeyOpensTheStudy()
	{
		// Flashlight, gun, axe and Woods key fill slots 1 to 4.
		Inventory.flashlightInv = true;
		Inventory.flashLightNum = 1;
		Inventory.gunInv = true;
		Inventory.gunNum = 2;
		Inventory.axeInv = true;
		Inventory.axeNum = 3;
		Inventory.keyWoods = true;
		Inventory.keyWoodsNum = 4;
		Runner();

		// An empty-handed click does not kill the runner; the axe must be picked first.
		Host.Click("runMan");
		Assert.False(runMan.runManDead);
		Pick("Axe");
		Host.Click("runMan");
		Assert.True(runMan.runManDead);
		// After the axe is used, the Woods key moves from slot 4 to slot 3.
		Assert.Equal(3, Inventory.keyWoodsNum);
		Host.Wait(5);
		Assert.False(deadScane2.dead);

		// Without the key, the office door stays shut and level 13 stays.
		Host.Gui("Mr Wood's Office");
		Assert.Equal(13, Application.loadedLevel);
		// The picked key opens the door, and the same button then loads level 21.
		Pick("KeyWoods");
		Host.Click("WoodsDoor");
		Assert.True(runMan.WoodsDoorOpen);
		Host.Gui("Mr Wood's Office");
		Host.Wait(1);
		Assert.Equal(21, Application.loadedLevel);
	}

	[Fact]
	public void RunnerChargesWhenADoorIsTriedWithoutKillingIt()
	{
		Runner();
		// Trying a door while the runner lives makes it charge and kill within three seconds.
		Host.Gui("Mr Wood's Office");
		Host.Wait(3);
		Assert.True(deadScane2.dead);
		Assert.True(Shown("AudioSource \"runMan\": play"));
	}

	static void Room201()
	{
		House("Scane15", typeof(ButBobina), typeof(TextBobina));
		Place("safeScreen", typeof(SafeScreen));
		Place("lock", typeof(OpenLock));
		// The open safe starts hidden, as the scene holds it.
		Hide("safe2");
	}

	[Fact]
	public void Room201TapeScalpelPictureFallsAndTheSafeGivesTapeAndKey()
	{
		Room201();
		Place("bobina1", typeof(TakeBobina));
		Place("scalpel", typeof(TakeScalpel));
		Place("cartina", typeof(cartinaPush));
		Host.Frame();

		Host.Click("bobina1");
		Assert.True(Inventory.bobinaInv);
		Host.Wait(4);
		Host.Click("scalpel");
		Assert.True(Inventory.scalpelInv);
		Host.Wait(4);

		// The picture falls only on the second click after the room's close-up; the first sets its
		// text to 1.
		Host.Click("201");
		Assert.False(cartinaPush.cartdown);
		Host.Click("cartina");
		Assert.Equal(1, cartinaPush.cartinText);
		Host.Click("cartina");
		Assert.True(cartinaPush.cartdown);
		Host.Wait(4);
		Assert.True(Shown("AudioSource \"AnchorPic\": play"));

		Host.Click("201");
		Host.Wait(1);
		// While the lock is shut, clicking the safe leaves the open safe hidden; with lockOpen set
		// it shows.
		Host.Click("safe2");
		Assert.False(GameObject.Find("safe2").GetComponent<SpriteRenderer>().enabled);
		OpenLock.lockOpen = true;
		Host.Click("safe2");
		Assert.True(GameObject.Find("safe2").GetComponent<SpriteRenderer>().enabled);
		Host.Wait(1);
		Host.Click("key");
		Host.Wait(1);
		Host.Click("keyLook");
		Assert.True(Inventory.keyJanitorInv);
		Host.Wait(1);
		// Setting the gun as carried fixes which slot the safe's tape takes; slot 3 is expected.
		Inventory.bobinaInv = false; // the bed's tape went into the reel player
		Inventory.gunInv = true;
		Host.Click("safe_bobin");
		Assert.True(Inventory.bobinaInv);
		Assert.Equal(3, Inventory.bobinaNum);
	}

	[Fact]
	public void DollAfterTheFirstTapeScreamsAndKills()
	{
		// One tape already played: the doll is active, and the picture text starts at 4.
		Inventory.bobinaKol = 1;
		Room201();
		Place("doll", typeof(ShowDoll));
		Host.Frame();
		Assert.Equal(4, cartinaPush.cartinText);

		Host.Click("doll");
		Host.Wait(1);
		// The second click on the doll screams and kills.
		Host.Click("doll");
		Host.Wait(1);
		Assert.True(deadScane2.dead);
		Assert.True(Shown("AudioSource \"flyscr\": play"));
	}

	[Fact]
	public void GoingBackAfterTwoTapesHidesTheDollInEnglishToo()
	{
		// After two tapes, going back hides the doll and returns to level 13.
		Inventory.bobinaKol = 2;
		House("Scane15", typeof(ButBobina));
		Host.Frame();
		Host.Gui("Go back");
		Host.Wait(1);
		Assert.True(ShowDoll.hidedoll);
		Assert.Equal(13, Application.loadedLevel);
	}

	static void Turn(string sequence)
	{
		foreach (char c in sequence)
		{
			// 'R' turns the dial right; any other letter clicks "triangle"; each turn waits 0.6
			// seconds to be counted.
			Host.Click(c == 'R' ? "Right" : "triangle");
			Host.Wait(0.6f);
		}
	}

	[Fact]
	public void SafeDialCountsTheTurnsAndOpensOnlyOnceTheTypewriterClueWasSeen()
	{
		cartinaPush.cartdown = true;
		Room201();
		Host.Frame();
		Host.Click("201");
		Host.Wait(1);

		// The code is 2 right, 5 left, 1 right, 8 left; the four stages give openLock 4, but the
		// safe stays shut.
		Turn("RRLLLLLRLLLLLLLL");
		Assert.Equal(4, OpenLock.openLock);
		Host.Wait(1);
		Assert.False(OpenLock.lockOpen);

		// The safe opens only once the typewriter clue flag is also set.
		LookMashinka.keyHandsome = true;
		Host.Wait(1);
		Assert.True(OpenLock.lockOpen);
		Assert.True(Shown("AudioSource \"lock\": play"));
	}

	[Fact]
	public void SafeDialStartsOverAfterAWrongTurnAndLeavingTheSafe()
	{
		cartinaPush.cartdown = true;
		LookMashinka.keyHandsome = true;
		Room201();
		Host.Frame();
		Host.Click("201");
		Host.Wait(1);
		Turn("RR");
		// Leaving the safe after a partial code resets openLock to 0.
		Host.Click("safe1");
		Host.Wait(1);
		Assert.Equal(0, OpenLock.openLock);

		// Each stage counts only in its turn: one turn right is not the first stage.
		Host.Click("201");
		Host.Wait(1);
		// 1 right, 4 left, 1 right, 8 left: a wrong first stage, so the safe does not open.
		Turn("RLLLLRLLLLLLLL");
		Host.Wait(1);
		Assert.False(OpenLock.lockOpen);
		Host.Click("safe1");
		Host.Wait(1);

		Host.Click("201");
		Host.Wait(1);
		// After leaving and coming back, the full code opens it.
		Turn("RRLLLLLRLLLLLLLL");
		Host.Wait(1);
		Assert.True(OpenLock.lockOpen);
	}

	[Fact]
	public void ReelPlayerPlaysPausesResumesAndEachTapeFindsTheNextKey()
	{
		House("Scane15", typeof(ButBobina), typeof(TextBobina));
		Place("bobinaAnim", typeof(PlayBobina));
		Host.Frame();

		// Without a tape, the player only shows its text and plays nothing.
		Host.Click("bobinaplayer");
		Assert.True(TextBobina.playerPushText);
		Assert.Equal(0, Inventory.bobinaKol);

		Inventory.bobinaInv = true;
		Inventory.bobinaNum = 1;
		Pick("Bobina");
		// A picked tape plays at once: bobinaKol counts the tapes played and the first one finds
		// key 2.
		Host.Click("bobinaplayer");
		Host.Wait(0.6f);
		Assert.Equal(1, Inventory.bobinaKol);
		Assert.True(PlayBobina.key2found && !PlayBobina.key3found);
		Assert.True(Shown("AudioSource \"bobina1Eng\": play"));
		Assert.Contains(Host.Drawn, t => t.StartsWith("A week passed since my arrival."));

		// Clicking the playing player pauses it; clicking again resumes.
		Host.Click("bobinaplayer");
		Host.Wait(0.6f);
		Assert.True(PlayBobina.playerPause && !PlayBobina.playerPlay);
		Assert.True(Shown("AudioSource \"bobina1Eng\": pause"));
		Host.Click("bobinaplayer");
		Host.Wait(0.6f);
		Assert.True(PlayBobina.playerPlay && !PlayBobina.playerPause);

		// Tapes 2 to 4 go through the same slot-1 steps; each raises bobinaKol and plays its own
		// sound, and by the end keys 3, 4 and 5 are found.
		for (int tape = 2; tape <= 4; tape++)
		{
			Inventory.bobinaInv = true;
			Inventory.bobinaNum = 1;
			Pick("Bobina");
			Host.Click("bobinaplayer");
			Host.Wait(0.6f);
			Assert.Equal(tape, Inventory.bobinaKol);
			Assert.True(Shown("AudioSource \"bobina" + tape + "Eng\": play"));
		}
		Assert.True(PlayBobina.key3found && PlayBobina.key4found && PlayBobina.key5found);
	}
}
