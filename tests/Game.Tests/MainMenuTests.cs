/*
 * Drives the main menu (ButMenu on a MainScreen scene) through switching the language, starting a
 * new game, and pressing Continue with and without a game save. StartMenu builds the scene and
 * runs one frame so the buttons show their start sprites before anything is asserted. The Continue
 * sprite name ends in 1 when a save exists and in 2 when none does.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MainMenuTests : GameTest
{
	static void StartMenu()
	{
		Host.SetScene("MainScreen");
		PlaceInventory();
		Place("Canvas", typeof(ButMenu));
		Place("Fon", typeof(BlackIn));
		// The frame lets ButMenu set the language and Continue sprites that the tests read
		// straight after.
		Host.Frame();
	}

	[Fact]
	public void LanguageThenNewGameFadesAndLoadsTheFirstGlade()
	{
		StartMenu();
		Assert.Equal("englangMain", GameObject.Find("SettingsBut").GetComponent<Image>().sprite.name);

		Host.Call("Canvas", "SettBut", null);
		Assert.Equal(1, Inventory.lang);
		Assert.Equal(1, PlayerPrefs.GetInt("lang"));
		Assert.Equal("ruslangMain", GameObject.Find("SettingsBut").GetComponent<Image>().sprite.name);

		Host.Call("Canvas", "StartBut", null);
		Host.Wait(1);
		Assert.True(Inventory.mainmenu);
		Assert.Equal(1, Application.loadedLevel);
	}

	// The other version's pause save (controls) is not the game's save: Continue still has none.
	[Fact]
	public void ContinueWithoutASavePlaysTheNoSoundAndStays()
	{
		Host.SetScene("Menu");
		Place("ContrlPanel", typeof(controls));
		// savePosition on the pause panel runs before the menu starts, yet Continue must still
		// show the no-save sprite and refuse.
		Host.Call("ContrlPanel", "savePosition", null);
		StartMenu();
		Assert.Equal("engcontMain2", GameObject.Find("ContinBut").GetComponent<Image>().sprite.name);

		Host.Call("Canvas", "ContBut", null);
		Host.Wait(1);
		Assert.True(Shown("AudioSource \"No\": play"));
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void ContinueAfterTheProgramEndedLoadsTheSavedLevelAndState()
	{
		Host.SetScene("Scane5");
		PlaceInventory();
		Place("Saver", typeof(Save));
		crestHit.crestInventory = Inventory.pianotriger2 = true;
		Host.Key(KeyCode.R);

		// The program ends: the next one starts with nothing but the saved keys.
		Host.Reset();
		Host.ReloadPrefs();
		// The statics are cleared by hand so that the crucifix and piano flags can only come back
		// from the keys Save wrote when R was pressed.
		crestHit.crestInventory = Inventory.pianotriger2 = ButPaused.CreateLoad = false;
		Inventory.lang = 0;
		StartMenu();
		Assert.Equal("engcontMain1", GameObject.Find("ContinBut").GetComponent<Image>().sprite.name);

		Host.Call("Canvas", "ContBut", null);
		Host.Wait(1);
		Assert.Equal(5, Application.loadedLevel);
		Assert.True(crestHit.crestInventory && Inventory.pianotriger2);
	}
}
