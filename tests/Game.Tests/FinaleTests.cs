/*
 * Drives the game's last scenes through Host: each test loads a scene, places the bag and the
 * scene's scripts, then steps frames, presses GUI and UI buttons, clicks objects and waits in game
 * time. It checks the drawn texts, the host's log, the game's static flags and the loaded level.
 * The game keeps its progress in static fields, so a test sets those flags directly to stand for
 * earlier play and reads other flags back as results. Each test starts from the fresh state that
 * the GameTest base gives it, so its own setup must be complete.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// Room 203, the attic, Mr Woods, the ending and the announcement (old scenes 19-22).
public class FinaleTests : GameTest
{
	/// <summary>
	/// The bag goes in before the scripts, and one frame is run so the scripts' first drawn texts
	/// can be asserted at once.
	/// </summary>
	static void Scene(string scene, params System.Type[] scripts)
	{
		Host.SetScene(scene);
		PlaceInventory();
		Place("Script", scripts);
		Host.Frame();
	}

	/// <summary>
	/// Marks the game as started from the menu with the bag open; each Num is set with its flag
	/// (flashlight 1, gun 2, 0 when the item is absent).
	/// </summary>
	static void Carry(bool flashlight, bool gun)
	{
		Inventory.mainmenu = Inventory.showInventory = true;
		Inventory.flashlightInv = flashlight;
		Inventory.flashLightNum = flashlight ? 1 : 0;
		Inventory.gunInv = gun;
		Inventory.gunNum = gun ? 2 : 0;
	}

	[Fact]
	public void Room203TextsFollowTheWomanAndTheGun()
	{
		Scene("Scane19", typeof(TextMsWoods));
		Assert.Contains(Host.Drawn, t => t.StartsWith("Room smells of perfume."));
		// Jumps the room's text state to the step that mentions the empty gun, without playing the
		// earlier steps.
		TextMsWoods.womenText = 4;
		Host.Frame();
		Assert.Contains(Host.Drawn, t => t.Contains("your gun is empty"));
		// Once the bullet flag is set, the next frame draws the loaded-gun line and no longer
		// draws the empty-gun line.
		LookHore.textbullet = true;
		Host.Frame();
		Assert.Contains("You load the gun and spin the barrel, you feel more safe now.", Host.Drawn);
		Assert.DoesNotContain(Host.Drawn, t => t.Contains("your gun is empty"));
	}

	[Fact]
	public void AtticFlashlightBodyAxeHoleAndDownstairs()
	{
		Carry(true, false);
		Scene("Scane20", typeof(ButAttic), typeof(TextAttic), typeof(AtticShow), typeof(AtticHole));
		// The button press only takes effect on the frame after it, which then hides the dark
		// attic sprite.
		Host.Gui("FlashLight");
		Host.Frame();
		Assert.False(GameObject.Find("attic1").GetComponent<SpriteRenderer>().enabled);
		Assert.Contains(Host.Drawn, t => t.StartsWith("Flashlight is on."));
		Host.Click("attic1");
		Host.Frame();
		Assert.Contains(Host.Drawn, t => t.Contains("corpse of a little Rossie Woods"));
		// With the flashlight in slot 1 from Carry, the axe is expected in slot 2.
		Host.Click("axe_1");
		Assert.True(Inventory.axeInv);
		Assert.Equal(2, Inventory.axeNum);
		Host.Click("hole");
		// The hole's second part only answers after the short delay that follows the first click.
		Host.Wait(0.6f);
		Host.Click("hole2");
		Assert.True(AtticHole.gone);
		Host.Gui("Go downstairs");
		Host.Wait(1);
		// Going downstairs loads level 13, the corridor.
		Assert.Equal(13, Application.loadedLevel);
	}

	[Fact]
	public void WormScreamerHidesGoDownstairsAndTheWormBlocksTheHole()
	{
		// Both worm flags are set, as they are while the worm screamer is running in the attic.
		AtticStolbs.WormScreamer = AtticStolbs.chervOn = true;
		Scene("Scane20", typeof(ButAttic), typeof(TextAttic), typeof(AtticShow), typeof(AtticHole));
		Host.Gui("Go downstairs");
		// The host logs a line when a requested GUI button was not drawn, so this proves the
		// button is hidden.
		Assert.True(Shown("no GUI button \"Go downstairs\""));
		Host.Click("hole");
		// While the worm blocks the hole, clicking it does not hide the text as it does in the
		// other test.
		Assert.False(Inventory.hideText);
		AtticStolbs.WormDead = true;
		// With the worm dead, the next frame draws the way down again.
		Host.Frame();
		Assert.Contains("Go downstairs", Host.Drawn);
	}

	[Fact]
	public void LoadedRevolverKillsMrWoodsAndTheEscapeLeadsToTheEnding()
	{
		Carry(false, true);
		// gunActive stands for a loaded revolver; in the next test it stays false from the reset,
		// so the gun is empty.
		Inventory.gunActive = true;
		Scene("Scane21", typeof(Woods), typeof(ButWoods), typeof(TextWoods));
		// Lets 56 seconds of game time pass before any choice is used.
		Host.Wait(56);
		Host.Gui("Run");
		Host.Frame();
		// Running is refused with this line, and the scene stays.
		Assert.Contains("There’s no need to run from your fate son", Host.Drawn);
		Host.Gui("Revolver");
		Host.Click("wood2");
		// Shooting with the loaded gun sets lastdeath; the texts and the load of level 22, the
		// ending, follow over the waits below.
		Assert.True(ButWoods.lastdeath);
		Host.Wait(20);
		Assert.StartsWith("You realise that invisible force", TextOf("Text2"));
		Host.Wait(70);
		Assert.True(Shown("Text \"Text3\": You can't believe it's all over."));
		Assert.Equal(22, Application.loadedLevel);
	}

	[Fact]
	public void EmptyRevolverGetsYouShotAndGameOver()
	{
		Carry(false, true);
		Scene("Scane21", typeof(Woods), typeof(ButWoods), typeof(TextWoods));
		// The death script has to be in the scene for the game-over sequence to run.
		Place("Death", typeof(deadScane2));
		Host.Wait(56);
		Host.Gui("Revolver");
		Host.Click("wood2");
		// The death has begun: a loaded gun no longer shoots him.
		Inventory.gunActive = true;
		Host.Click("wood2");
		Assert.False(ButWoods.lastdeath);
		// Restored so that the rest of the death plays out as it would with the empty gun.
		Inventory.gunActive = false;
		Host.Wait(30);
		Assert.StartsWith("The sound of an axe blade", TextOf("Text3"));
		Host.Wait(10);
		// The game-over image has faded to full alpha (to two decimals), and the level stays 21.
		Assert.Equal(1f, GameObject.Find("gameover").GetComponent<Image>().color.a, 2);
		Assert.Equal(21, Application.loadedLevel);
	}

	[Fact]
	public void EndingNotesAndCreditsThenTheSnapshotAndMainScreen()
	{
		// These saved keys and the picture flag stand for a game that reached the ending with them
		// set.
		PlayerPrefs.SetString("openPicMan", "true");
		PlayerPrefs.SetString("CreateLoad2", "true");
		Phone.openPicMan = true;
		Scene("Scane22", typeof(TheEnd));
		GameObject inventory = GameObject.Find("Inventory");
		Host.Click("11last");
		// The first click on the sheet comes too early: its sound does not play.
		Assert.False(Shown("AudioSource \"11last\": play"));
		Host.Wait(25);
		Assert.True(Shown("Before falling asleep again you notice a paper sheet near you"));
		Host.Click("11last");
		Assert.False(GameObject.Find("11last2").GetComponent<SpriteRenderer>().enabled);
		Host.Wait(1.1f);
		Host.Click("22last");
		Assert.True(GameObject.Find("endAnim").GetComponent<SpriteRenderer>().enabled);
		Host.Wait(70);
		Assert.True(Shown("Text \"Text1\": this is not, The End.."));
		// The kept Inventory object is destroyed by the end; Unity's == null is true for destroyed
		// objects.
		Assert.True(inventory == null);
		// The ending sets CreateLoad, clears the picture flag and returns to level 0, the main
		// screen.
		Assert.True(ButPaused.CreateLoad);
		Assert.False(Phone.openPicMan);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void AnnouncementSpeaksTheLanguageAndItsButtonsLeadOut()
	{
		// lang 1 selects the language of the two texts asserted below.
		Inventory.lang = 1;
		Host.SetScene("Scane22");
		Place("Canvas", typeof(Anons));
		Host.Frame();
		Assert.Equal("Подпишись чтобы не пропустить", TextOf("soon"));
		Assert.Equal("Меню", TextOf("menu"));
		// Each UI button opens its address, which the host logs with the prefix "url: ".
		Host.Ui("social");
		Host.Ui("store");
		Host.Ui("twitter");
		Assert.True(Shown("url: https://vk.com/examplegame"));
		Assert.True(Shown("url: https://play.google.com/store/apps/details?id=com.examplestudio.examplegame"));
		Assert.True(Shown("url: https://twitter.com/examplegame"));
		Host.Ui("menu");
		// The menu button goes back to build index 0.
		Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
	}
}
