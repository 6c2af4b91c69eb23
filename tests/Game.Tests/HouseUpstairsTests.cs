/*
 * Plays through the upstairs rooms: Room loads a scene with the kept bag shown, and each room's
 * helper places the camera scripts and the objects clicked there, then runs one frame. Preset
 * static flags stand for earlier finds such as tapes played, the lined paper or the flashlight,
 * and each room has a test where a missing condition makes the action fail. Item use is a GUI
 * press on the item name followed by a click on the target. The janitor's box is opened by turning
 * four wheels through Dial.
 */
using UnityEngine;
using Xunit;

// J23-J27: the bathroom, the dining room, room 202, the janitor room and the janitor's box.
public class HouseUpstairsTests : GameTest
{
	// A house room entered from a game in progress: the kept inventory, shown.
	static void Room(string scene)
	{
		Host.SetScene(scene);
		PlaceInventory();
		Inventory.mainmenu = true;
		Inventory.showInventory = true;
	}

	static void Bathroom()
	{
		Room("Scane14");
		Place("Main Camera", typeof(ButBathroom), typeof(TextBathroom));
		Place("ghost", typeof(BathroomGhost));
		Place("Water", typeof(Water));
		Place("open", typeof(aOpen));
		Place("close", typeof(aClose));
		Place("nic_head", typeof(scaleHead));
		Place("tolkan", typeof(tolkanSliv));
		Host.Frame();
	}

	static void DiningRoom()
	{
		Room("Scane16");
		Place("Main Camera", typeof(ButDinner), typeof(TextDinner));
		Place("manFallAnim", typeof(ManFall));
		Place("stomat", typeof(PushStomat));
		Place("bobina", typeof(TakeBobinaDinner));
		Host.Frame();
	}

	static void JanitorRoom()
	{
		Room("Scane18");
		Inventory.flashlightInv = true;
		Inventory.flashLightNum = 1;
		Place("Main Camera", typeof(ButJanitor), typeof(TextJanitor));
		Place("Script", typeof(ShowJanitor));
		Place("Locket", typeof(LocketJanitor));
		Host.Frame();
	}

	// Turns the four wheels of the janitor's box from one code to another.
	static void Dial(int[] from, int[] to)
	{
		for (int i = 0; i < 4; i++)
			for (int n = (to[i] - from[i] + 10) % 10; n > 0; n--)
				Host.Click("shkatoolka1/" + (i + 1) + "num");
		// One frame lets the box check the code just set.
		Host.Frame();
	}

	[Fact]
	public void BathroomCurtainShelfTapAndToiletGiveHeadSodaWetSodaAndDiningKey()
	{
		// Lined paper, second tape and flashlight stand for earlier finds; without them the shelf
		// and toilet give nothing.
		LookHore.takeListHore = true;
		PlayBobina.key2found = true;
		Inventory.flashlightInv = true;
		Inventory.flashLightNum = 1;
		Bathroom();

		Host.Click("open");
		Assert.True(aOpen.seeHead);
		Assert.True(Shown("There is a rotten head in a tub!"));

		// The ghost comes out on its own after ten seconds.
		Host.Wait(10);
		Assert.True(Shown("A ghost rushed out of the shelf!"));
		Host.Click("bathroom3");
		Host.Wait(2);
		Host.Click("soda");
		Assert.True(Inventory.sodaInv);
		Host.Click("shkafch");
		Host.Wait(3);

		Host.Click("Water");
		Host.Wait(3);
		// Water alone does nothing; with the soda picked, the soda is swapped for the wet one.
		Host.Gui("Soda");
		Host.Click("Water");
		Assert.True(Inventory.sodaWetInv);
		Assert.False(Inventory.sodaInv);
		Assert.True(Shown("Soda is viscous now"));

		// The toilet gives the dining key.
		Host.Click("tolkan");
		Host.Click("keyDinner");
		Assert.True(Inventory.keyDinnerInv);
	}

	[Fact]
	public void BathroomShelfAndToiletGiveNothingTooEarly()
	{
		Bathroom();
		Host.Click("bathroom3");
		Host.Click("tolkan");
		Host.Wait(1);
		Assert.True(Shown("You try to open the shelf but it's tightly locked"));
		Assert.True(Shown("Well, at least it has water. Works fine."));
		Assert.False(Inventory.sodaInv);
		Assert.False(Inventory.keyDinnerInv);
	}

	[Fact]
	public void DiningBroomDropsTheManScalpelGivesHealthKeyWindowGivesTape()
	{
		// Broom in slot 1, scalpel in slot 2, and the third tape played.
		Inventory.svabrInv = true;
		Inventory.svabrNum = 1;
		Inventory.scalpelInv = true;
		Inventory.scalpelNum = 2;
		PlayBobina.key3found = true;
		DiningRoom();

		Host.Gui("Svabr");
		// The first broom poke widens the crack; after the pause the second drops the man and
		// breaks the broom.
		Host.Click("dinner_main");
		Assert.True(Shown("the crack became wider"));
		Host.Wait(1.5f);
		Host.Click("dinner_main");
		Assert.True(ManFall.manfall);
		Assert.False(Inventory.svabrInv);
		Assert.True(Shown("A headless man falls down on a table. Broom breaks"));
		Host.Wait(1.1f);
		// After the fall, the table's collider is enabled again.
		Assert.True(GameObject.Find("dinner_main").GetComponent<BoxCollider>().enabled);

		Host.Gui("Scalpel");
		Host.Click("stomat");
		Host.Wait(1.5f);
		// Two scalpel clicks open the man and give the health key.
		Host.Click("stomat");
		Host.Click("keyHealth");
		Assert.True(Inventory.keyHealthInv);
		Host.Wait(1);

		Host.Click("dinner_main3");
		Host.Click("bobina");
		Assert.True(Inventory.bobinaInv);
		Host.Wait(2);
		Host.Click("dinner_window");

		// The ceiling close-ups start hidden in the scene; then the way back is offered.
		Hide("ceiling");
		Hide("ceiling_bright");
		Host.Gui("Go back");
		Host.Wait(1);
		Assert.Equal(13, Application.loadedLevel);
	}

	[Fact]
	public void DiningCeilingOutOfReachAndNoCutBeforeTheThirdTape()
	{
		Inventory.scalpelInv = true;
		Inventory.scalpelNum = 1;
		DiningRoom();

		// Without the broom the ceiling is out of reach and the man does not fall.
		Host.Click("dinner_main");
		Assert.True(Shown("You're trying to reach the ceiling, but it's too high."));
		Assert.False(ManFall.manfall);

		// The fall is forced, but without the third tape the cut is refused: text step 4, no key.
		ManFall.manfall = true;
		Host.Gui("Scalpel");
		Host.Click("stomat");
		Assert.Equal(4, TextDinner.manFallText);
		Assert.False(PushStomat.ManOpen);
		Assert.False(Inventory.keyHealthInv);
	}

	[Fact]
	public void DiningTapeTakenWithTheBroomOnlyGoesToTheSecondSlot()
	{
		Inventory.svabrInv = true;
		Inventory.svabrNum = 1;
		// The tape slot is preset to 1; with the broom carried, the tape is expected in slot 2.
		Inventory.bobinaNum = 1;
		DiningRoom();

		Host.Click("dinner_main3");
		Host.Click("bobina");
		Assert.True(Inventory.bobinaInv);
		Assert.Equal(2, Inventory.bobinaNum);
	}

	[Fact]
	public void Room202DoorStuckWhileDarkElseBackToTheCorridor()
	{
		Room("Scane17");
		Place("Main Camera", typeof(ButPicture));
		// While the room is dark, going back starts the screamer and the door stays stuck on level
		// 17.
		UnderBed.darkroom = true;
		Host.Frame();

		Host.Gui("Go back");
		Host.Wait(1);
		Assert.True(DarkScreamer.screamerDarkStart);
		Assert.Equal(1, DarkScreamer.darkText);
		Assert.True(Shown("AudioSource \"202_3\": play"));
		Assert.Equal(17, Application.loadedLevel);

		// With the light back, the same button returns to level 13.
		UnderBed.darkroom = false;
		Host.Gui("Go back");
		Host.Wait(1);
		Assert.Equal(13, Application.loadedLevel);
	}

	[Fact]
	public void JanitorFlashlightCreepHatDiaryPosterAndWetSodaFreeTheLever()
	{
		LookHore.takeListHore = true;
		Inventory.sodaWetInv = true;
		Inventory.sodaNum = 2;
		JanitorRoom();

		// The flashlight is switched on four times, off after the first three, and left on; each
		// look raises creeplook, which ends at 5 with the bed shown.
		for (int i = 0; i < 4; i++)
		{
			Host.Gui("FlashLight");
			Host.Frame();
			if (i < 3) Host.Gui("FlashLight");
		}
		Assert.Equal(5, ShowJanitor.creeplook);
		Assert.True(GameObject.Find("bed").GetComponent<SpriteRenderer>().enabled);
		Host.Wait(4);
		// Four seconds later, bag button 1 is cleared.
		Assert.False(Inventory.buttonInv1);
		Host.Gui("FlashLight");
		Host.Frame();

		Host.Click("hat");
		Host.Wait(3);
		Host.Click("Diary3");
		Assert.True(ButDiary.diary3);
		Host.Click("List");

		// Three poster clicks 2.5 seconds apart name it and reveal the lever.
		for (int i = 0; i < 3; i++)
		{
			Host.Click("janitors2");
			Host.Wait(2.5f);
		}
		Assert.True(Shown("Oh! This is The Whore of Babylon."));
		Assert.True(Shown("It's a hidden lever."));
		Host.Gui("FlashLight");
		Host.Frame();
		Host.Gui("FlashLight");
		Host.Frame();

		// The bare lever sticks; with the wet soda it frees, and the next pull sets the trigger
		// that opens the attic button in the corridor.
		Host.Click("lever_on");
		Assert.True(Shown("You pull the lever, but it's stuck."));
		Host.Gui("SodaWet");
		Host.Click("lever_on");
		Assert.True(ShowJanitor.LeverOpen);
		Host.Click("lever_on");
		Assert.True(ShowJanitor.levertriger);
		Assert.True(Shown("You pull a lever and hear a noise in the corridor."));
	}

	[Fact]
	public void JanitorPosterHidesNothingBeforeTheLinedPaperAndDrySodaFailsOnTheLever()
	{
		Inventory.sodaInv = true;
		Inventory.sodaNum = 2;
		JanitorRoom();
		Host.Gui("FlashLight");
		Host.Frame();

		// Before the lined paper the poster shows only its first text, and numPoster stays 0.
		Host.Click("janitors2");
		Assert.Equal(0, ShowJanitor.numPoster);
		Assert.True(Shown("A picture of a naked woman on some kind of a beast."));

		// The poster is forced to its end so that only the lever test remains: dry soda goes
		// through.
		ShowJanitor.numPoster = 3;
		Host.Gui("Soda");
		Host.Click("lever_on");
		Assert.True(Shown("Soda went through."));
		Assert.False(ShowJanitor.LeverOpen);
	}

	[Fact]
	public void JanitorLeverIsTriedWithTheFlashlightOnInTheSecondSlot()
	{
		ShowJanitor.numPoster = 3;
		JanitorRoom();
		// The flashlight is moved to slot 2 and switched on; the lever still sticks without soda.
		Inventory.flashLightNum = 2;
		Host.Gui("FlashLight");
		Host.Frame();
		Host.Click("lever_on");
		Assert.True(Shown("You pull the lever, but it's stuck."));
	}

	[Fact]
	public void JanitorBoxThreeCodesOpenTheChestForRevolverAndKey203()
	{
		// The fifth key must be found for the box to take any code.
		PlayBobina.key5found = true;
		JanitorRoom();
		Host.Click("shkatoolka2");

		// Three codes are set in turn from 0000: 0310, then 0505 (2, 9 and 5 clicks on wheels 2 to
		// 4), then 0409.
		Dial(new[] { 0, 0, 0, 0 }, new[] { 0, 3, 1, 0 });
		Assert.True(LocketJanitor.janitorLock1);
		Dial(new[] { 0, 3, 1, 0 }, new[] { 0, 5, 0, 5 });
		Assert.True(LocketJanitor.janitorLock2);
		Dial(new[] { 0, 5, 0, 5 }, new[] { 0, 4, 0, 9 });
		Assert.True(LocketJanitor.janitorLockOpen);

		Host.Wait(1);
		// The open chest gives the revolver and key 203, which lands in slot 3.
		Host.Click("gunstar");
		Host.Click("203_key");
		Assert.True(Inventory.gunInv);
		Assert.True(Inventory.keyHoreInv);
		Assert.Equal(3, Inventory.keyHoreNum);
	}

	[Fact]
	public void JanitorBoxStaysShutOnAWrongCodeOrBeforeTheFifthKey()
	{
		JanitorRoom();
		Host.Click("shkatoolka2");
		// Without the fifth key, the first code is ignored.
		Dial(new[] { 0, 0, 0, 0 }, new[] { 0, 3, 1, 0 });
		Assert.False(LocketJanitor.janitorLock1);

		// After a wrong code, finding the key later does not open anything.
		Dial(new[] { 0, 3, 1, 0 }, new[] { 1, 2, 3, 4 });
		PlayBobina.key5found = true;
		Host.Wait(1);
		Assert.False(LocketJanitor.janitorLock1 || LocketJanitor.janitorLock2 || LocketJanitor.janitorLock3);
		Assert.False(LocketJanitor.janitorLockOpen);
	}
}
