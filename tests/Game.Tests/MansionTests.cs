/*
 * Plays through the outside of the mansion and the basement as a player would: clicking scene
 * objects, pressing IMGUI buttons by their label and waiting out timed fades. After each step it
 * checks the static flags, drawn texts and loaded level index. Each load is asserted by index, and
 * the next scene is then rebuilt with Scene. Basement builds the basement and returns the dark
 * man's object for the tests that follow him.
 */
using UnityEngine;
using Xunit;

// Outside the mansion and the basement (old version): the boarded door, hook, note, rope, basement lock, basement.
public class MansionTests : GameTest
{
	// A scene after New Game (Inventory kept, English), its button and text scripts on "Script".
	static void Scene(string scene, params System.Type[] scripts)
	{
		Host.SetScene(scene);
		// Adds the Inventory only when the Inventory object has none, so calling Scene again
		// mid-test keeps the items already taken.
		if (GameObject.Find("Inventory").GetComponent<Inventory>() == null)
			PlaceInventory();
		Inventory.mainmenu = true;
		// The tests read BlackIn's fadeBalance after the lock opens, and WhiteIn's kill flags and
		// manchange counter in the basement.
		Place("Fon", typeof(BlackIn), typeof(WhiteIn));
		Place("Script", scripts);
	}

	[Fact]
	public void BoardedDoorThenHookAndNoteLeftThenRopeRight()
	{
		Scene("Scane8", typeof(ButOutHouse), typeof(TextOutHouse));
		Place("door", typeof(DoorSound));
		Host.Frame();
		Host.Click("door");
		Host.Frame();
		Assert.True(DoorSound.doortry && Shown("AudioSource \"door\": play"));
		Assert.True(Drawn("You're trying to open the door, but it's tightly boarded up. There's no way you could enter here"));

		Host.Gui("Go the left");
		Host.Wait(1);
		Assert.Equal(10, Application.loadedLevel);
		Scene("Scane10", typeof(ButLeftHouse), typeof(TextLeftHouse));
		Place("body", typeof(HookHit));
		Place("note", typeof(ListHit));
		GameObject zoomed = Host.Place("bigNote", "List");
		// The close-up starts with its collider off, so its later enabled state shows that the
		// note click turned it on.
		zoomed.GetComponent<BoxCollider>().enabled = false;
		Host.Frame();
		Host.Click("body");
		Host.Wait(2.5f);
		Assert.True(HookHit.hookInventory && HookHit.hook2 && HookHit.trigerHook);
		Assert.True(Drawn("You hardly pull out a hook from a body, it's too rusty to be a self-defence weapon, but may come in handy."));
		Host.Click("note");
		Host.Wait(5);
		// Clicking the note must enable the close-up's collider and raise it above y 0. Clicking
		// the close-up then sends it below y -8.
		Assert.True(ListHit.textlist && zoomed.GetComponent<BoxCollider>().enabled && zoomed.transform.position.y > 0);
		Assert.True(Drawn("A note says <STAY AWAY>, this is not the best thing to find in a cold dark forest.."));
		Host.Click("bigNote");
		Host.Wait(4);
		Assert.True(zoomed.transform.position.y < -8);

		Host.Gui("Go back");
		Host.Wait(1);
		Scene("Scane8", typeof(ButOutHouse), typeof(TextOutHouse));
		Host.Frame();
		Host.Gui("Go to the right");
		Host.Wait(1);
		Assert.Equal(9, Application.loadedLevel);
		Scene("Scane9", typeof(ButRightHouse), typeof(TextRightHouse));
		Place("rope", typeof(HangHit));
		Host.Frame();
		Host.Click("rope");
		Host.Frame();
		Assert.True(HangHit.hangInventory && HangHit.hang3);
		Assert.True(Drawn("You grab the rope and it slips into your hands easily. Looks like it’s been here for a very long time."));
		Host.Gui("Go back");
		Host.Wait(1);
		Assert.Equal(8, Application.loadedLevel);
	}

	[Fact]
	public void BasementLockStaysShutWithoutTheKeyAndOpensWithIt()
	{
		Scene("Scane9", typeof(ButRightHouse), typeof(TextRightHouse));
		Place("lock", typeof(OpenDoor));
		Host.Frame();
		Host.Click("lock");
		Host.Frame();
		Assert.True(OpenDoor.textLock && Drawn("Massive steel lock seals the doors, you probably need a key to remove it."));

		// With the crucifix and key held and the bag open, picking "Key" arms the lock click. That
		// click uses up the key and sets rightbutclose and hideText at once, before any wait.
		crestHit.crestInventory = Inventory.keyinv = true;
		Inventory.showInventory = true;
		Host.Gui("Key");
		Host.Click("lock");
		Assert.True(!Inventory.keyinv && OpenDoor.rightbutclose && Inventory.hideText && !OpenDoor.invshowitems);
		Assert.True(Shown("AudioSource \"OpenDoorSound\": play"));
		// After 6.5 seconds the lock sprite is below alpha 0.15 and the black fade is full. One
		// more second loads level 11, the index ScaneTrue has in the shell tests.
		Host.Wait(6.5f);
		Assert.True(GameObject.Find("lock").GetComponent<SpriteRenderer>().color.a < 0.15f && BlackIn.fadeBalance >= 1);
		Host.Wait(1);
		Assert.Equal(11, Application.loadedLevel);
	}

	// The basement with its dark man ("man", his places "ManDark"), his dead sprite and the poster.
	static GameObject Basement()
	{
		Scene("ScaneTrue", typeof(ButBasement), typeof(TextBasement), typeof(ManBasmentSreamer));
		// The returned object lets the approach test watch the man's scale and see him destroyed.
		GameObject man = Host.Place("manDark", "ManDark");
		Place("photo", typeof(PosterColid));
		Host.Frame();
		return man;
	}

	[Fact]
	public void BasementManStruckWithTheCrucifixThenPhotoThenGoForth()
	{
		crestHit.crestInventory = true;
		Basement();
		Host.Wait(8);
		Assert.True(Drawn("You see a silhouette that appeared at the end of the pathway. You think you've seen it before. It's a dark man! He is coming at you."));
		Inventory.showInventory = true;
		Host.Gui("Crest");
		Host.Click("man");
		Host.Wait(4);
		// The hit uses up the crucifix and sets manchange to 8. Twelve seconds later it is still 8
		// and dead is still false, so the strike ends the approach.
		Assert.True(WhiteIn.kill && WhiteIn.killtext && !crestHit.crestInventory && WhiteIn.manchange == 8);
		Assert.True(GameObject.Find("deathman").GetComponent<SpriteRenderer>().enabled && !GameObject.Find("man").GetComponent<SpriteRenderer>().enabled);
		Assert.True(Drawn("You take out an old crucifix and hit a man with it. Success! He scream in agony and slowly disappears. What is this thing?!"));
		Host.Wait(12);
		Assert.Equal(8, WhiteIn.manchange);
		Assert.False(deadScane2.dead);

		Host.Click("photo");
		Host.Frame();
		Assert.True(Drawn("This is a family photo. Looks like this house is some kind of hotel. Faces seem to be spoiled, but you can clearly see a boys face. It looks familiar."));
		Host.Click("poster");
		Host.Frame();
		Assert.True(Drawn("There’s no obstacles now, the path is open"));
		Host.Gui("Go Forth");
		Host.Wait(0.5f);
		Assert.Equal(12, Application.loadedLevel);
	}

	[Fact]
	public void BasementManComesNearerAtEachFlashThenTheScreamer()
	{
		GameObject man = Basement();
		Host.Wait(8);
		// Without a strike the counter climbs. It is 0 after 8 seconds. It is 1 after the leave
		// attempt plus 3.5 seconds, with the man scaled to 0.8. It is 5 nine seconds later, when
		// he is destroyed, dead is set and the screamer sound plays.
		Assert.Equal(0, WhiteIn.manchange);
		Host.Gui("Leave the basement");
		Host.Frame();
		Assert.True(Drawn("You’re trying to open up the doors behind you, but it’s useless. like if someone held them outside."));
		Host.Wait(3.5f);
		Assert.Equal(1, WhiteIn.manchange);
		Assert.Equal(0.8f, man.transform.localScale.x);
		Host.Wait(9);
		// Unity's overloaded == makes a destroyed GameObject compare equal to null, which is how
		// the removal is seen.
		Assert.True(man == null && WhiteIn.manchange == 5 && deadScane2.dead);
		Assert.True(Shown("AudioSource \"Script\": play"));
	}
}
