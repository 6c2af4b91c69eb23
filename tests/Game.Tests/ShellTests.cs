/*
 * Tests the shell every scene shares: the save keys and the pause panel's save, the HUD buttons,
 * fades before loads, the text panel and its choice buttons, the bag slot, the death screen and
 * the diary. Each test sets the statics it needs and places the scripts under test on named
 * objects. It then asserts through sprites, Image enabled states, pref keys, the sound calls the
 * host shows and Application.loadedLevel.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The shell around the scenes: save and load, the HUD, fades, the text panel, the inventory bar,
// the death screen and the diary (J2-J8).
public class ShellTests : GameTest
{
	/// <summary>
	/// Reads whether the named object's UI Image is enabled, which is how HUD, panel and diary
	/// buttons are checked as shown or hidden.
	/// </summary>
	static bool On(string name) => GameObject.Find(name).GetComponent<Image>().enabled;

	static string Sprite(string name) => GameObject.Find(name).GetComponent<Image>().sprite.name;

	// J2
	[Fact]
	public void SaveKeyWritesTheStateAndLoadKeyRestoresItAndItsLevel()
	{
		Host.SetScene("Scane5");
		Place("Saver", typeof(Save));
		crestHit.crestInventory = true;
		// R stores the current level index as an int, and CreateLoad and the crucifix flag as the
		// string "true".
		Host.Key(KeyCode.R);
		Assert.Equal(5, PlayerPrefs.GetInt("Level"));
		Assert.Equal("true", PlayerPrefs.GetString("CreateLoad"));
		Assert.Equal("true", PlayerPrefs.GetString("CrestInventory"));

		crestHit.crestInventory = false;
		Host.SetScene("Scane7");
		// L works from another scene: it loads the saved level 5 and restores the cleared crucifix
		// flag.
		Host.Key(KeyCode.L);
		Assert.Equal(5, Application.loadedLevel);
		Assert.True(crestHit.crestInventory);
	}

	[Fact]
	public void PauseSaveKeepsTheLevelTheHudNotedAndLoadReturnsThere()
	{
		Inventory.levelnumber = 5;
		Host.SetScene("Menu");
		Place("ContrlPanel", typeof(controls));
		// The save takes Inventory.levelnumber, not the Menu scene it runs in, so loading returns
		// to the level the HUD last noted.
		Host.Call("ContrlPanel", "savePosition", null);
		Assert.Equal(5, PlayerPrefs.GetInt("Level"));

		Host.Call("ContrlPanel", "loadPosition", null);
		Assert.Equal(5, Application.loadedLevel);
	}

	// J3
	[Fact]
	public void MenuKeyKeepsTheLevelFadesTheCryAndLoadsMenuAndBagToggles()
	{
		Host.SetScene("Scane3");
		Place("Hud", typeof(MenuButSc));
		Host.Ui("BagBut");
		Assert.True(Inventory.showInventory);
		Host.Key(KeyCode.Q);
		Assert.False(Inventory.showInventory);

		// Escape records the current level 3 in levelnumber and pauses the crying sound. After 1.5
		// seconds it loads the menu scene, index 23.
		Host.Key(KeyCode.Escape);
		Host.Wait(1.5f);
		Assert.Equal(3, Inventory.levelnumber);
		Assert.True(Shown("AudioSource \"baby_crying\": pause"));
		Assert.Equal(23, Application.loadedLevel);
	}

	[Fact]
	public void HudIsOffWhileTextIsHiddenAndInScenesWithoutAMenu()
	{
		Host.SetScene("Scane21");
		Place("Hud", typeof(MenuButSc));
		// In Scane21 Escape does nothing: after the same 1.5 seconds the level is still 21.
		Host.Key(KeyCode.Escape);
		Host.Wait(1.5f);
		Assert.Equal(21, Application.loadedLevel);

		// While hideText is set, both HUD buttons are hidden and Q cannot open the bag. One frame
		// after it clears, they show again.
		Inventory.hideText = true;
		Host.Key(KeyCode.Q);
		Assert.False(Inventory.showInventory);
		Assert.False(On("MenuBut") || On("BagBut"));
		Inventory.hideText = false;
		Host.Frame();
		Assert.True(On("MenuBut") && On("BagBut"));

		Host.SetScene("ScaneTrue");
		Host.Frame();
		Assert.False(GameObject.Find("MenuBut").GetComponent<UnityEngine.UI.Button>().enabled);
		Assert.True(On("BagBut"));
	}

	// J4
	[Fact]
	public void NavigationFadesThroughFonBeforeTheSceneLoads()
	{
		Host.SetScene("Scane5");
		Place("Fon", typeof(BlackIn));
		Place("ContrlPanel", typeof(controls));
		// pushBut1 reaches full black within 0.4 seconds and loads only after that, between 0.4
		// and 0.6 seconds.
		Host.Call("ContrlPanel", "pushBut1", "Scane6");
		Host.Wait(0.4f);
		Assert.True(BlackIn.fadeBalance >= 1f);
		Assert.Equal(5, Application.loadedLevel);
		Host.Wait(0.2f);
		Assert.Equal(6, Application.loadedLevel);

		Place("Fon", typeof(BlackIn));
		Place("ContrlPanel", typeof(controls));
		// LevelButLong fades more slowly: after one second the balance is between 0.4 and 0.6, and
		// ScaneTrue, index 11, has loaded by 6.1 seconds.
		Host.Call("ContrlPanel", "LevelButLong", "ScaneTrue");
		Host.Wait(1);
		Assert.InRange(BlackIn.fadeBalance, 0.4f, 0.6f);
		Host.Wait(5.1f);
		Assert.Equal(11, Application.loadedLevel);
	}

	// J5
	[Fact]
	public void PanelShowsTextAndChoiceButtonsThatLoadTheirScene()
	{
		Host.SetScene("Scane8");
		Place("ContrlPanel", typeof(controls));
		Inventory.lang = 1;
		Host.Call("ContrlPanel", "changeText", "Дом");
		Assert.Equal("Дом", TextOf("Text"));
		// Font size follows screen width by integer division: lang 1 uses width / 58 and lang 2
		// uses width / 50. A 1160-pixel screen gives 20 and 23.
		Assert.Equal(Screen.width / 58, GameObject.Find("Text").GetComponent<Text>().fontSize);
		Inventory.lang = 2;
		Host.Call("ContrlPanel", "changeText", "The house");
		Assert.Equal(Screen.width / 50, GameObject.Find("Text").GetComponent<Text>().fontSize);

		Host.Call("ContrlPanel", "HideControls", null);
		Assert.False(On("Button2"));
		// showBut2 takes a two-element array, the label and then the scene name. Clicking the
		// button loads Scane7, index 7, within 0.6 seconds.
		GameObject.Find("ContrlPanel").BroadcastMessage("showBut2", new object[] { "Go back", "Scane7" }, SendMessageOptions.DontRequireReceiver);
		Assert.True(On("Button2"));
		Assert.Equal("Go back", GameObject.Find("TextButton2").GetComponent<Text>().text);
		Host.Ui("Button2");
		Host.Wait(0.6f);
		Assert.Equal(7, Application.loadedLevel);
	}

	[Fact]
	public void ChoiceRulesKeepThePlayerWhereTheSceneForbids()
	{
		Inventory.lang = 2;
		Host.SetScene("Scane13");
		Place("ContrlPanel", typeof(controls));
		// Scenes refuse some choices. The door from Scane13 stays locked. Scane7 hides its third
		// button and holds the player back. In Scane6 the second key attempt hides the panel and
		// the fourth button, so pushBut4 loads nothing.
		Host.Call("ContrlPanel", "pushBut3", "Scane14");
		Assert.True(Shown("AudioSource \"closeDoorLeft\": play"));
		Assert.Equal("Looks like the door is locked.", TextOf("Text"));

		Host.SetScene("Scane7");
		Host.Call("ContrlPanel", "pushBut3", "Scane8");
		Assert.False(On("Button3"));
		Host.Call("ContrlPanel", "pushBut4", "Scane5");
		Assert.Equal("You’re trying to run, but some invisible force is holding you.", TextOf("Text"));

		Host.SetScene("Scane6");
		Host.Call("ContrlPanel", "pushBut3", "");
		Assert.StartsWith("You're trying to reach the key", TextOf("Text"));
		Host.Call("ContrlPanel", "pushBut3", "");
		Assert.False(On("TextPanel") || On("Button4"));
		Host.Call("ContrlPanel", "pushBut4", "Scane5");
		Host.Wait(0.6f);
		Assert.Equal(6, Application.loadedLevel);
	}

	// J6
	[Fact]
	public void BagSlotIsSeenUnderTheSceneFadeAndClickingItPicksThenPutsItBack()
	{
		Host.SetScene("Scane3");
		PlaceInventory();
		Place("Fon", typeof(BlackIn));
		Inventory.mainmenu = Inventory.dollInventory = true;
		Inventory.showInventory = true;
		Host.Wait(0.1f);
		Assert.True(Drawn("Item Icons/Doll"));
		Host.Gui("Doll");
		Assert.True(Inventory.buttonInv1);
		Host.Gui("Doll");
		Assert.False(Inventory.buttonInv1);
	}

	// J7
	[Fact]
	public void DeathShowsGameOverAndContinueWithoutASaveOnlySounds()
	{
		PlaceInventory();
		Host.SetScene("Scane4");
		Place("Dead", typeof(deadScane2));
		deadScane2.dead = true;
		// Five seconds after dead is set, text is hidden and the game-over image is opaque to
		// three decimals. Without a save, loadPosition only plays the menu sound and stays on
		// level 4.
		Host.Wait(5);
		Assert.True(Inventory.hideText);
		Assert.Equal(1f, GameObject.Find("gameover").GetComponent<Image>().color.a, 3);
		Assert.Equal("engcontDead2", Sprite("continue"));
		Assert.Equal("engmenDeath", Sprite("menu"));

		Host.Call("Dead", "loadPosition", null);
		Host.Wait(1);
		Assert.True(Shown("AudioSource \"menu\": play"));
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void DeathAfterASaveContinuesFromTheSavedLevel()
	{
		PlaceInventory();
		Host.SetScene("Scane2");
		Place("Saver", typeof(Save));
		Host.Key(KeyCode.R);
		Host.SetScene("Scane3");
		Place("Dead", typeof(deadScane2));
		Place("woman", typeof(GirlInv));
		Host.Frame();
		// Clicking the woman leads to death within 11 seconds. The save from Scane2 gives the 1
		// Continue sprite, and loadPosition reaches level 2 with no wait.
		Host.Click("woman");
		Host.Wait(11);
		Assert.Equal("engcontDead1", Sprite("continue"));

		Host.Call("Dead", "loadPosition", null);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void MenuAfterDeathRestoresTheStartSnapshotAndLoadsMainScreen()
	{
		PlaceInventory();
		Place("Canvas", typeof(ButMenu));
		// The frame runs ButMenu before ButHall.right and Phone.openPicMan change, so those
		// starting values are the ones loadMenu must put back.
		Host.Frame();
		ButHall.right = false;
		Phone.openPicMan = true;
		Host.SetScene("Scane13");
		Place("Saver", typeof(Save));
		Host.Key(KeyCode.R);
		Place("Dead", typeof(deadScane2));
		deadScane2.dead = true;
		Host.Wait(5);

		Host.Call("Dead", "loadMenu", null);
		Assert.Equal(0, Application.loadedLevel);
		Assert.True(ButHall.right);
		Assert.False(Phone.openPicMan);
		Assert.True(GameObject.Find("Inventory").GetComponent<Inventory>() == null);
	}

	// J8
	[Fact]
	public void DiarySlotOpensTheFoundPagesAndBackReturnsToTheRoom()
	{
		Host.SetScene("Scane12");
		PlaceInventory();
		// Opening the diary from the bag records room 12 in levelnumber and loads the diary scene,
		// index 24.
		Inventory.mainmenu = Inventory.showInventory = Inventory.diaryinv = ButDiary.diary1 = true;
		Host.Gui("Diary");
		Host.Wait(0.6f);
		Assert.Equal(24, Application.loadedLevel);
		Assert.Equal(12, Inventory.levelnumber);

		// The scene holds the pages and the tape buttons hidden.
		foreach (string name in new[] { "Diary1But", "Diary2But", "Diary3But", "Bobina1But" })
			GameObject.Find(name).GetComponent<Image>().enabled = false;
		Hide("diary12");
		Inventory.bobinaKol = 1;
		Place("Canvas", typeof(ButDiary), typeof(BobinaDiary));
		Host.Frame();
		Assert.True(On("Diary1But") && On("Bobina1But"));
		Assert.False(On("Diary2But") || On("Diary3But"));
		// Opening the first page hides the tape button. The tape, tried from level 12, shows the
		// too-far text and does not play.
		Host.Call("Canvas", "Diary1Met", null);
		Assert.True(GameObject.Find("diary12").GetComponent<SpriteRenderer>().enabled);
		Assert.False(On("Bobina1But"));

		Host.Call("Canvas", "Bobina1Met", null);
		Host.Wait(0.5f);
		Assert.Equal("You're too far away from the recorded!", GameObject.Find("ToFarText").GetComponent<Text>().text);
		Assert.False(Shown("bobina1Eng\": play"));

		Host.Call("Canvas", "ExitBut", null);
		Host.Wait(0.6f);
		Assert.Equal(12, Application.loadedLevel);
		Assert.False(ButDiary.openDiary);
	}

	[Fact]
	public void TapePlaysOnlyWhenTheDiaryWasOpenedInRoom201()
	{
		Inventory.lang = 2;
		// With levelnumber 15, the scene the tape is taken from in the touch tests, the first
		// press plays the English tape and the second pauses it.
		Inventory.levelnumber = 15;
		Inventory.bobinaKol = 1;
		Host.SetScene("Diary");
		Place("Canvas", typeof(BobinaDiary));
		Host.Call("Canvas", "Bobina1Met", null);
		Assert.True(Shown("AudioSource \"bobina1Eng\": play"));
		Host.Call("Canvas", "Bobina1Met", null);
		Assert.True(Shown("AudioSource \"bobina1Eng\": pause"));
	}
}
