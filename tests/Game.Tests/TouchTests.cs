/*
 * Checks the touch handlers that answer a tap on a scene object. Scene places each handler on the
 * named objects next to the text panel (controls) and the inven item list. A tap with
 * inven.invObjName null acts with no item chosen; tests set it to "Crest" or "Revolver" to tap
 * while holding that item. Results are read from the joined item list, the handlers' static
 * counters and flags, the panel's Text, and the sounds and animations the host shows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The other version's touch handlers: a click with no item picked, their inventory (inven) and the text panel (controls).
public class TouchTests : GameTest
{
	static void Scene(string scene, Type handler, params string[] objects)
	{
		// lang 2 gives the English panel texts that the assertions compare against.
		Inventory.lang = 2;
		Host.SetScene(scene);
		Place("ContrlPanel", typeof(controls));
		Host.Place("Inv", "inv", typeof(inven));
		foreach (string name in objects)
			Place(name, handler);
		Host.Frame();
	}

	/// <summary>
	/// Joins each item's name and number, so the doll in the first slot reads "Doll0" and the tape
	/// "Bobina1" in slot 0 reads "Bobina10".
	/// </summary>
	static string Items => string.Join(",", inven.invList.Select(item => item.invObjName + item.invObjNum));

	[Fact]
	public void ManTouchDollGoesIntoInvenAndItsTextShows()
	{
		Scene("Scane5", typeof(manTouch), "Doll");
		Host.Click("Doll");
		Assert.Equal("Doll0", Items);
		Assert.Equal(2, ButMan.dollTake);
		Assert.Equal("You pick up a mutilated doll. What kind of man would a kid doing such things to toys grow up into?", TextOf("Text"));
	}

	[Fact]
	public void ManTouchCrucifixDrivesTheManAwayAndHisSmokeAndTheCrucifixGoToo()
	{
		Scene("Scane5", typeof(manTouch), "man");
		GameObject man = GameObject.Find("man"), smoke = GameObject.Find("ManAnim"), crucifix = GameObject.Find("Crusfix");
		inven.invObjName = "Crest";
		// With the crucifix chosen, the tap sets GameProgress to 4. Within four seconds the man,
		// his smoke and the crucifix object are all destroyed.
		Host.Click("man");
		Assert.Equal(4, ButMenu.GameProgress);
		Host.Wait(4);
		Assert.True(man == null && smoke == null && crucifix == null);
	}

	[Fact]
	public void BabyTouchCrucifixInThePramIsTaken()
	{
		Scene("Scane3", typeof(babyTouch), "Curf");
		Host.Click("Curf");
		Assert.Equal("Crest0", Items);
		Assert.Equal(2, ButMenu.GameProgress);
		Assert.True(Shown("Animation \"pram\": play takeCurf"));
	}

	[Fact]
	public void WellTouchLooksIntoTheWellAndHidesTheMenu()
	{
		Scene("Scane6", typeof(wellTouch), "well");
		// Hide returns the renderer it turned off, so an enabled renderer after the tap shows that
		// the handler turned it on.
		SpriteRenderer well = Hide("well");
		Host.Click("well");
		Assert.True(well.enabled);
		Assert.False(GameObject.Find("MenuBut").GetComponent<Image>().enabled);
	}

	[Fact]
	public void OutHouseTouchDoorIsBoardedUp()
	{
		Scene("Scane8", typeof(outHouseTouch), "Door");
		Host.Click("Door");
		Assert.Equal("You're trying to open the door, but it's tightly boarded up. There's no way you could enter here.", TextOf("Text"));
	}

	[Fact]
	public void RightHouseTouchRopeIsTaken()
	{
		Scene("Scane9", typeof(rightHouseTouch), "AnchorHang");
		Host.Click("AnchorHang");
		Assert.Equal("Hang0", Items);
		Assert.Equal(1, ButRightHouse.hangHookTake);
		Assert.StartsWith("You grab the rope", TextOf("Text"));
	}

	[Fact]
	public void ChemTouchOpensTheSuitcaseCloseUp()
	{
		Scene("Scane4", typeof(chemTouch), "close_chem");
		SpriteRenderer suitcase = Hide("chemodanBig");
		Host.Click("close_chem");
		Assert.True(suitcase.enabled);
		Assert.True(GameObject.Find("lockLeftCol").GetComponent<BoxCollider2D>().enabled);
	}

	[Fact]
	public void ButHallTouchBibleShowsTheBigBible()
	{
		Scene("Scane12", typeof(butHallTouch), "bible");
		SpriteRenderer bigBible = Hide("bigBible1");
		Host.Click("bible");
		Assert.True(bigBible.enabled);
		Assert.False(GameObject.Find("bible").GetComponent<BoxCollider2D>().enabled);
	}

	[Fact]
	public void ButHallwayTouchRoom202IsLocked()
	{
		Scene("Scane13", typeof(butHallwayTouch), "Open202");
		Host.Click("Open202");
		Assert.Equal(1, ButHallway.open202);
		Assert.Equal("Looks like the door is locked.", TextOf("Text"));
	}

	[Fact]
	public void But201TouchTapeIsTaken()
	{
		Scene("Scane15", typeof(But201Touch), "bobina");
		Host.Click("bobina");
		Assert.Equal("Bobina10", Items);
		Assert.Equal(1, ButBobina.bobina1);
		Assert.Equal("You pick up an old tape. Looks like it was recorded right here.", TextOf("Text"));
	}

	[Fact]
	public void ButBathroomTouchTapIsTurnedOn()
	{
		Scene("Scane14", typeof(butBathroomTouch), "Water");
		Host.Click("Water");
		Assert.Equal(1, ButBathroom.water);
		Assert.True(Shown("AudioSource \"waterLoop\": play"));
		Assert.StartsWith("Well, at least it has water.", TextOf("Text"));
	}

	[Fact]
	public void ButDinnerTouchTelescopeIsBroken()
	{
		Scene("Scane16", typeof(butDinnerTouch), "telescop");
		Host.Click("telescop");
		Assert.Equal("You see an old telescope. The lens is broken. It's of no use.", TextOf("Text"));
	}

	[Fact]
	public void ButPictureTouchFlashlightIsTaken()
	{
		Scene("Scane17", typeof(butPictureTouch), "flashlight");
		Host.Click("flashlight");
		Assert.Equal("FlashLight0", Items);
		Assert.Equal(1, ButPicture.takeFlashLight);
	}

	[Fact]
	public void ButJanitorTouchPosterIsLookedAt()
	{
		Scene("Scane18", typeof(butJanitorTouch), "picture");
		Host.Click("picture");
		Assert.Equal("A picture of a naked woman on some kind of a beast. She is attractive.", TextOf("Text"));
	}

	[Fact]
	public void ButMsWoodsTouchBulletLoadsTheGun()
	{
		Scene("Scane19", typeof(butMsWoodsTouch), "love2");
		Host.Click("love2");
		// One tap changes statics in two scripts: the revolver's armed count and the Ms Woods
		// bullet count.
		Assert.Equal(1, ButHall.revolverArmed);
		Assert.Equal(1, ButMsWoods.bullet);
		Assert.Equal("You load the gun and spin the barrel. You feel more safe now.", TextOf("Text"));
	}

	[Fact]
	public void ButAtticTouchAxeIsTaken()
	{
		Scene("Scane20", typeof(butAtticTouch), "axe");
		Host.Click("axe");
		Assert.Equal("Axe0", Items);
		Assert.Equal(1, ButAttic.takeAxe);
	}

	[Fact]
	public void ButWoodsTouchAnswersOnlyTheRevolverAndEndTextTellsTheWakeUp()
	{
		Scene("Scane21", typeof(butWoodsTouch), "wood2");
		Host.Click("wood2");
		// With no item chosen, the tree keeps its collider. Only the revolver turns it off and
		// plays the revoEmpty sound.
		Assert.True(GameObject.Find("wood2").GetComponent<BoxCollider2D>().enabled);

		inven.invObjName = "Revolver";
		Host.Click("wood2");
		Assert.False(GameObject.Find("wood2").GetComponent<BoxCollider2D>().enabled);
		Assert.True(Shown("AudioSource \"revoEmpty\": play"));

		Place("Car", typeof(endText));
		// textWakeUp writes into textCar, not the panel Text, and textWoods below writes into
		// finalText.
		Host.Call("Car", "textWakeUp", null);
		Assert.StartsWith("You're awake.", GameObject.Find("textCar").GetComponent<Text>().text);
	}

	[Fact]
	public void ButWoodsTextTellsTheShotAtWoods()
	{
		Scene("Scane21", typeof(butWoodsText), "Texts");
		Host.Call("Texts", "textWoods", null);
		Assert.Equal("You shoot Mr.Woods as he utters a demonic cry. You feel the floor shaking.", GameObject.Find("finalText").GetComponent<Text>().text);
	}

	[Fact]
	public void TakeWithSixItemsHeldIsRefusedUntilPuttingTheCrestInThePramUsesItUp()
	{
		Scene("Scane3", typeof(babyTouch), "putPram");
		Place("bobina", typeof(But201Touch));
		foreach (string name in new[] { "Doll", "Crest", "Hang", "Soda", "Axe", "Svabr" })
			Host.Call("Inv", "AddItem", name);
		Host.Click("bobina");
		Assert.True(Shown("AudioSource \"invFull\": play"));
		Assert.Equal(0, ButBobina.bobina1);

		inven.invObjName = "Crest";
		// Putting the chosen crucifix in the pram clears invObjName and frees its slot. The five
		// items left then read Doll0 to Svabr4, and the tape joins as "Bobina1" with number 5,
		// giving "Bobina15".
		Host.Click("putPram");
		Assert.Null(inven.invObjName);
		Host.Click("bobina");
		Assert.Equal("Doll0,Hang1,Soda2,Axe3,Svabr4,Bobina15", Items);
	}
}
