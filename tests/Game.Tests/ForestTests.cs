/*
 * Plays through the forest scenes: Forest prepares a scene with the bag and the fade scripts, and
 * each test adds its objects, the prefabs that scripts spawn, and static flags standing for items
 * found earlier. A death is read from deadScane2.dead and the way out from
 * Application.loadedLevel. Several tests try the failing choice first and then the one that works,
 * changing flags in between. Wheels and pages answer only after a short delay, so clicks on them
 * are spaced by waits.
 */
using UnityEngine;
using Xunit;

// The forest (old version): the glade, the shed and pram, the well, the suitcase locks, the dark man.
public class ForestTests : GameTest
{
	// A forest scene after New Game (Inventory kept, English), its button and text scripts on "Script".
	static void Forest(string scene, params System.Type[] scripts)
	{
		// No frame is run here, so callers can place more objects before the scene's first frame.
		Host.SetScene(scene);
		PlaceInventory();
		Inventory.mainmenu = true;
		// BlackIn and WhiteIn go on "Fon"; the dark-man test reads WhiteIn.manchange as the man
		// comes nearer.
		Place("Fon", typeof(BlackIn), typeof(WhiteIn));
		Place("Script", scripts);
	}

	// Turns a wheel: it takes the next turn once its short delay is over.
	static void Click(string name, int times)
	{
		for (int i = 0; i < times; i++)
		{
			Host.Click(name);
			// Without this pause, a click that lands inside the wheel's delay would not count as a
			// turn.
			Host.Wait(0.15f);
		}
	}

	[Fact]
	public void GladeHeartbeatStartTextThenRightWithTheCrying()
	{
		Forest("Scane1", typeof(Button), typeof(TextStart), typeof(HeartSound));
		Place("baby_crying", typeof(soundCry));
		Host.Frame();
		// The heartbeat plays from the Script object and its flag is set on the first frame.
		Assert.True(Shown("AudioSource \"Script\": play") && HeartSound.heartSound);
		Assert.Contains(Host.Drawn, t => t.StartsWith("You wake up among the trees"));

		Host.Gui("Go Right");
		Host.Wait(2);
		Assert.True(Shown("AudioSource \"baby_crying\": play") && Shown("GUI label: It’s terribly cold here, better find a shelter for a night."));
		// The crying is at full volume (checked to one decimal) and level 2 is loaded.
		Assert.Equal(1f, GameObject.Find("baby_crying").GetComponent<AudioSource>().volume, 1);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void PramCrucifixTakenThenTheDollPutIn()
	{
		// The crying object is kept so the test can see it destroyed once the crucifix is taken.
		GameObject crying = Place("baby_crying", typeof(soundCry));
		// Prefabs are registered by name; the objects the game spawns from them are found as
		// "name(Clone)".
		Host.Prefab("Doll", "Doll", typeof(putDoll));
		Host.Prefab("DollColider1", "DollColider", typeof(DollHitColider));
		Forest("Scane4", typeof(ButCrest), typeof(TextCrest));
		Place("pram", typeof(crestHit));
		Host.Frame();
		Assert.True(Drawn("Crying is coming from the pram, you see a rusted crucifix, you can’t locate a source of the sound."));

		Host.Click("pram");
		Host.Wait(1.5f);
		Assert.True(crestHit.crestInventory && crestHit.soundCry2);
		// Taking the crucifix destroys the crying object and plays the crucifix sound.
		Assert.True(crying == null && Shown("AudioSource \"Crest\": play"));
		Assert.True(Drawn("You took a rusted crucifix from a pram, the crying stopped."));
		Inventory.showInventory = true;
		Host.Frame();
		// With the bag shown, the crucifix is drawn by its icon path.
		Assert.True(Drawn("Item Icons/Crest"));

		Inventory.dollInventory = true;
		Pick("Doll");
		Host.Frame();
		// Dropping the picked doll on the spawned collider puts it in the pram and removes it from
		// the bag.
		Host.Click("DollColider1(Clone)");
		Assert.True(Inventory.putingDoll && !Inventory.dollInventory);
		Host.Gui("Leave the pram");
		Assert.True(Shown("AudioSource \"Doll(Clone)\": play"));
		Host.Wait(1);
		Assert.Equal(3, Application.loadedLevel);
		// Scane3's scripts are placed on a new Script object, so that scene's text about the pram
		// can be checked.
		Place("Script", typeof(ButBaby), typeof(TextBaby));
		Host.Frame();
		Assert.True(Drawn("You place a doll inside a pram.You feel much better now."));
	}

	[Fact]
	public void PaleWomanTouchedOrTheCrestCarriedWithoutTheDollEndTheGame()
	{
		Forest("Scane3", typeof(ButBaby), typeof(TextBaby));
		Place("woman", typeof(GirlInv));
		Host.Frame();
		Host.Click("woman");
		Host.Wait(6);
		Assert.True(deadScane2.dead && Shown("AudioSource \"woman_screamer\": play"));

		// Second path: the crucifix carried while the doll was never put in is enough for the
		// scream object to kill.
		deadScane2.dead = false;
		crestHit.crestInventory = true;
		Place("scream", typeof(screamrotate));
		Host.Frame();
		Assert.True(deadScane2.dead);
	}

	// The arm with the key is up (HandShow) and the well's scripts are placed.
	static void Well()
	{
		Forest("Scane6", typeof(ButWellIn), typeof(TextWellIn));
		// The arm is placed under the name "hand" with HandKey as its second argument and carries
		// both the rising and the key scripts.
		Host.Place("hand", "HandKey", typeof(HandShow), typeof(TakeKey));
		Place("drownanim", typeof(WellScreamer));
		// After 7 seconds HandShow has finished and its flag is expected to be cleared.
		Host.Wait(7);
		Assert.False(HandShow.handshow);
	}

	[Fact]
	public void ReachingForTheKeyWarnsThenDrowns()
	{
		Well();
		Host.Gui("Reach the key");
		Host.Frame();
		// The first reach only counts the attempt and warns; deadScane2.dead stays false.
		Assert.Equal(1, Inventory.wellscreamer);
		Assert.True(Drawn("You're trying to reach the key, but it's too far away. You'd better be careful."));
		Assert.False(deadScane2.dead);

		Host.Gui("Reach the key");
		Host.Frame();
		// The second reach drowns the player, and the well's choices are no longer drawn.
		Assert.True(WellScreamer.drownMan && deadScane2.dead && Shown("AudioSource \"drownanim\": play"));
		Assert.False(Drawn("Reach the key") || Drawn("Move away"));
	}

	[Fact]
	public void HookAloneIsTooShortRopeWithHookTakesTheKey()
	{
		// Crucifix, doll, hook and rope are all set as found; both flags of each of hook and rope
		// are set.
		crestHit.crestInventory = true;
		Inventory.putingDoll = true;
		HookHit.hookInventory = HookHit.hook2 = true;
		HangHit.hangInventory = HangHit.hang3 = true;
		Host.Prefab("CombColider", "CombColider");
		Well();

		Pick("Hook");
		Host.Click("hand");
		Host.Frame();
		// The hook alone sets hookkey but gives no key.
		Assert.True(TakeKey.hookkey && !Inventory.keyinv);
		Assert.True(Drawn("The hook would do great, but it's too short..."));

		// Combining on the collider takes the rope out of the bag and frees bag button 2.
		Host.Click("CombColider(Clone)");
		Assert.True(Inventory.combinv && !HangHit.hangInventory && !Inventory.buttonInv2);
		Host.Frame();
		Assert.True(Drawn("Item Icons/Rope+Hook") && !Drawn("Item Icons/Hook"));

		Pick("Rope+Hook");
		Host.Click("hand");
		// The key is given at the click; the text and the Key icon come after the four-second
		// wait.
		Assert.True(Inventory.keyinv);
		Host.Wait(4);
		Assert.True(TakeKey.keyTriger && Drawn("You pick up the key. The arm slowly drowns. Your skin is crawling."));
		Assert.True(Drawn("Item Icons/Key") && !Drawn("Item Icons/Rope+Hook") && !Drawn("Reach the key"));
	}

	[Fact]
	public void CrucifixDropsIntoTheWell()
	{
		crestHit.crestInventory = true;
		Well();
		Place("crest", typeof(CrestDrop));
		Host.Frame();
		Pick("Crest");
		// "6" is the well object of Scane6 that the picked crucifix is used on.
		Host.Click("6");
		Host.Frame();
		Assert.True(CrestDrop.crestDrop && !crestHit.crestInventory && !Inventory.buttonInv1);
		Assert.True(Drawn("You're trying to reach the key with a crucifix, and accidentally drop it into the water. You feel like you've made a terrible mistake."));
	}

	[Fact]
	public void SuitcaseLocksOpenAtTheirCodesThenThePagesTurn()
	{
		Forest("Scane5", typeof(ButWell));
		Place("chemodanBig", typeof(chemodan));
		System.Type[] wheels = { typeof(Number1), typeof(Number2), typeof(Number3), typeof(Number4), typeof(Number5), typeof(Number6), typeof(Number7), typeof(Number8) };
		// Each wheel num1 to num8 gets its own script.
		for (int i = 0; i < 8; i++) Place("num" + (i + 1), wheels[i]);
		Host.Frame();
		// The suitcase is opened up close, and the wheels answer only after the wait.
		Host.Click("close_chem");
		Host.Click("chemodanBig");
		Host.Wait(0.6f);

		// The second wheel starts on its digit, 0.
		Click("num1", 9);
		Click("num3", 1);
		Click("num4", 4);
		Host.Frame();
		// Four turns of num4 leave the lock shut; the fifth makes num4 equal 5 and opens it.
		Assert.False(chemodan.Lock2Open);
		Click("num4", 1);
		Host.Frame();
		Assert.True(chemodan.Lock2Open && Number4.num4 == 5);

		// Leaves this lock's close-up and goes to the other one.
		Host.Click("lockLeft");
		Host.Click("kolodec_blur");
		Host.Wait(0.6f);
		Click("num5", 1);
		Click("num6", 3);
		Click("num7", 1);
		Click("num8", 5);
		Host.Frame();
		// One turn of num7 and five of num8 give 1 and 5, so those wheels also start at 0.
		Assert.True(chemodan.Lock1Open && Number7.num7 == 1 && Number8.num8 == 5);

		Host.Click("open_chem");
		// Opening the suitcase hides the text and shows page 1e.
		Assert.True(Inventory.hideText && GameObject.Find("Scenariy/1e").GetComponent<SpriteRenderer>().enabled);
		// Four clicks, each after a wait, turn the pages from 1 to 5; only the current page stays
		// shown.
		for (int page = 2; page <= 5; page++)
		{
			Host.Wait(0.6f);
			Host.Click("Scenariy/2");
		}
		Assert.True(GameObject.Find("Scenariy/5e").GetComponent<SpriteRenderer>().enabled);
		Assert.False(GameObject.Find("Scenariy/4e").GetComponent<SpriteRenderer>().enabled);
	}

	[Fact]
	public void DollTakenThenHailingTheManBringsHimNearerUntilTheScreamer()
	{
		Forest("Scane7", typeof(ButMan), typeof(TextMan), typeof(ManScreamer));
		Host.Place("doll", "Doll", typeof(DollHit));
		GameObject man = Host.Place("man", "ManDark");
		Host.Frame();
		Host.Click("doll");
		Host.Frame();
		Assert.True(Inventory.dollInventory && Drawn("You pick up a mutilated doll. What a man will grow up from a kid that do such things to toys?."));

		Host.Gui("Hail the man");
		Host.Wait(1);
		Assert.Equal(1, WhiteIn.manchange);
		// One hail brings the man one step nearer: manchange is 1 and his scale is 0.65.
		Assert.Equal(0.65f, man.transform.localScale.x);
		Host.Gui("Go back");
		Host.Frame();
		// Going back is refused while he holds you, and level 7 stays.
		Assert.True(Drawn("You’re trying to run, but some invisible force holding you.") && Application.loadedLevel == 7);
		Host.Wait(2);
		Assert.Equal(2, WhiteIn.manchange);
		Host.Wait(2.5f);
		// When the screamer kills, manchange has reached 4 and the man object is destroyed.
		Assert.True(ManScreamer.scane7death && deadScane2.dead && WhiteIn.manchange == 4);
		Assert.True(man == null);
	}

	[Fact]
	public void CrucifixTurnsTheManToSmokeAndFreesThePath()
	{
		// The crucifix in the bag and the doll put in are both needed for the crucifix to work on
		// the man.
		crestHit.crestInventory = Inventory.putingDoll = true;
		Host.Prefab("CrestColider2", "CrestColider2", typeof(crestcoliderman));
		Forest("Scane7", typeof(ButMan), typeof(TextMan), typeof(ManScreamer), typeof(ShowCrus));
		GameObject man = Host.Place("man", "ManGone");
		Host.Frame();
		Pick("Crest");
		Host.Frame();
		Host.Click("CrestColider2(Clone)");
		Host.Wait(6);
		// The man is gone and marked dead, the crucifix stays in the bag, and the crucifix's show
		// trigger is cleared.
		Assert.True(ShowCrus.mangone && Inventory.mandead && crestHit.crestInventory && !ShowCrus.showcresttriger);
		Assert.True(man == null && Shown("AudioSource \"ManGonaAnim\": play"));
		Assert.True(Drawn("You take out the crucifix and this moment a dark man starts to tremble. He literally turned into a cloud of black smoke and flew away. You're frightened. Now the path is free."));

		Host.Gui("Go Forth");
		Host.Wait(1);
		Assert.Equal(8, Application.loadedLevel);
		// Leaving loads level 8 and sets the flag for the man's later text.
		Assert.True(ButMan.ManGoneText);
	}
}
