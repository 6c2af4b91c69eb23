/*
 * Runs a scene's choice panel of nine captioned buttons and a message panel, which Start looks up
 * by name once and keeps in fields. Other objects fill a button through a showButN method with a
 * caption and a target scene. A click runs the matching pushButN, which reads the active scene's
 * build index and static flags of other classes. It then fades and loads the target through
 * LevelBut, broadcasts an event, or shows a message chosen by Inventory.lang. The other methods
 * toggle groups of UI elements, and savePosition and loadPosition copy those static flags to and
 * from PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

/// <summary>
/// The class keeps no game state of its own beyond cached UI references. Every branch reads or
/// writes static fields of other classes, so its behaviour depends on whatever those classes last
/// set.
/// </summary>
public class controls : MonoBehaviour {

	/// <summary>
	/// Buttons 1 to 9. Each object must carry both an Image and a UnityEngine.UI.Button, because
	/// the show and hide methods always toggle the two together.
	/// </summary>
	private GameObject but1;
	private GameObject but2;
	private GameObject but3;
	private GameObject but4;
	private GameObject but5;
	private GameObject but6;
	private GameObject but7;
	private GameObject but8;
	private GameObject but9;
	/// <summary>
	/// Caption objects, paired by number with the buttons above. Each must carry a Text component
	/// that holds the button's label.
	/// </summary>
	private GameObject textbut1;
	private GameObject textbut2;
	private GameObject textbut3;
	private GameObject textbut4;
	private GameObject textbut5;
	private GameObject textbut6;
	private GameObject textbut7;
	private GameObject textbut8;
	private GameObject textbut9;
	/// <summary>
	/// Object whose Text component shows the messages written by changeText.
	/// </summary>
	private GameObject Textfield;
	/// <summary>
	/// Background panel behind the message text. It needs an Image component, which is enabled
	/// whenever a message is shown.
	/// </summary>
	private GameObject Textimage;
	// Use this for initialization

	void Start () {
		// GameObject.Find returns only active objects and gives null when no name matches, so
		// every object named here must exist and be active when Start runs. Any call into the
		// other methods before Start has run finds these fields still null.
		but1 = GameObject.Find ("Button1");		
		but2 = GameObject.Find ("Button2");
		but3 = GameObject.Find ("Button3");
		but4 = GameObject.Find ("Button4");
		but5 = GameObject.Find ("Button5");
		but6 = GameObject.Find ("Button6");
		but7 = GameObject.Find ("Button7");
		but8 = GameObject.Find ("Button8");
		but9 = GameObject.Find ("Button9");
		textbut1 = GameObject.Find ("TextButton1");
		textbut2 = GameObject.Find ("TextButton2");
		textbut3 = GameObject.Find ("TextButton3");
		textbut4 = GameObject.Find ("TextButton4");
		textbut5 = GameObject.Find ("TextButton5");
		textbut6 = GameObject.Find ("TextButton6");
		textbut7 = GameObject.Find ("TextButton7");
		textbut8 = GameObject.Find ("TextButton8");
		textbut9 = GameObject.Find ("TextButton9");
		Textimage = GameObject.Find ("TextPanel");
		Textfield = GameObject.Find ("Text");
	}
	
	/// <summary>
	/// Enables the panel and text, then sizes the font from the screen width with integer division.
	/// For example, a width of 1920 gives 1920 / 50 = 38. The scene-specific checks below may then
	/// replace that default before the text is set.
	/// </summary>
	void changeText(string NewText){		
		Textimage.GetComponent<Image>().enabled = true;
		Textfield.GetComponent<Text>().enabled = true;
		Textfield.GetComponent<Text> ().fontSize = Screen.width / 50;
		// For build index 8 or 10 with language 1 or 4, the divisor is 58, so a 1920-wide screen
		// gets 33 instead of 38. Other languages keep the default.
		if (SceneManager.GetActiveScene ().buildIndex == 8 || SceneManager.GetActiveScene ().buildIndex == 10) {
			if (Inventory.lang == 4 || Inventory.lang == 1)
				Textfield.GetComponent<Text> ().fontSize = Screen.width / 58;
		}
		// Build index 9 uses the smaller size only for language 1.
		if (SceneManager.GetActiveScene ().buildIndex == 9 && Inventory.lang == 1)
			Textfield.GetComponent<Text> ().fontSize = Screen.width / 58;
		// Build index 20 uses divisor 52 for every language, so 1920 gives 36. The build index
		// checks exclude each other, so at most one override applies.
		if (SceneManager.GetActiveScene ().buildIndex == 20)
			Textfield.GetComponent<Text> ().fontSize = Screen.width / 52;
		// Concatenating with an empty string turns a null argument into empty text rather than
		// throwing.
		Textfield.GetComponent<Text> ().text = "" + NewText;
	}
		
	/// <summary>
	/// tempStorage must hold at least two elements: index 0 is the caption and index 1 is the scene
	/// handed to pushBut1. A shorter array throws IndexOutOfRangeException, and a null element
	/// throws on ToString.
	/// </summary>
	void showBut1(object[] tempStorage){
		string but1Map = tempStorage[0].ToString();
		string pushBut1Map = tempStorage[1].ToString();
		but1.GetComponent<Image> ().enabled = true;
		but1.GetComponent<UnityEngine.UI.Button> ().enabled = true;
		textbut1.GetComponent<Text>().enabled = true;
		// The delegate captures the local pushBut1Map string, so the target scene is fixed when
		// showBut1 runs, not when the button is clicked.
		but1.GetComponent<UnityEngine.UI.Button> ().onClick.AddListener (delegate() {
			pushBut1(pushBut1Map);
		});
		textbut1.GetComponent<Text>().text = "" + but1Map;
	}

	/// <summary>
	/// Same contract as showBut1: element 0 is the caption and element 1 is the target passed to
	/// pushBut2.
	/// </summary>
	void showBut2(object[] tempStorage){
		string but2Map = tempStorage[0].ToString();
		string pushBut2Map = tempStorage[1].ToString();
		but2.GetComponent<Image> ().enabled = true;
		but2.GetComponent<UnityEngine.UI.Button> ().enabled = true;	
		textbut2.GetComponent<Text>().enabled = true;
		but2.GetComponent<UnityEngine.UI.Button> ().onClick.AddListener (delegate() {
			pushBut2(pushBut2Map);
		});
		textbut2.GetComponent<Text>().text = "" + but2Map;
	}

	/// <summary>
	/// Same contract as showBut1, for button 3. Before adding its own listener, it clears the
	/// listeners added earlier.
	/// </summary>
	void showBut3(object[] tempStorage){
		string but3Map = tempStorage[0].ToString();
		string pushBut3Map = tempStorage[1].ToString();
		but3.GetComponent<Image> ().enabled = true;
		but3.GetComponent<UnityEngine.UI.Button> ().enabled = true;
		textbut3.GetComponent<Text>().enabled = true;
		// RemoveAllListeners drops the listeners added at runtime by earlier calls, so a click
		// runs pushBut3 only with the latest target. Listeners set in the Inspector are not
		// removed by it.
		but3.GetComponent<UnityEngine.UI.Button> ().onClick.RemoveAllListeners();
		but3.GetComponent<UnityEngine.UI.Button> ().onClick.AddListener (delegate() {
			pushBut3(pushBut3Map);			
		});
		textbut3.GetComponent<Text>().text = "" + but3Map;
	}

	/// <summary>
	/// Same as showBut3, including the clearing of earlier runtime listeners, for button 4 and
	/// pushBut4.
	/// </summary>
	void showBut4(object[] tempStorage){
		string but4Map = tempStorage[0].ToString();
		string pushBut4Map = tempStorage[1].ToString();
		but4.GetComponent<Image> ().enabled = true;
		but4.GetComponent<UnityEngine.UI.Button> ().enabled = true;
		textbut4.GetComponent<Text>().enabled = true;
		but4.GetComponent<UnityEngine.UI.Button> ().onClick.RemoveAllListeners();
		but4.GetComponent<UnityEngine.UI.Button> ().onClick.AddListener (delegate() {
			pushBut4(pushBut4Map);			
		});
		textbut4.GetComponent<Text>().text = "" + but4Map;
	}

	/// <summary>
	/// Same contract as showBut1, for button 5 and pushBut5.
	/// </summary>
	void showBut5(object[] tempStorage){
		string but5Map = tempStorage[0].ToString();
		string pushBut5Map = tempStorage[1].ToString();
		but5.GetComponent<Image> ().enabled = true;
		but5.GetComponent<UnityEngine.UI.Button> ().enabled = true;
		textbut5.GetComponent<Text>().enabled = true;
		but5.GetComponent<UnityEngine.UI.Button> ().onClick.AddListener (delegate() {
			pushBut5(pushBut5Map);
		});
		textbut5.GetComponent<Text>().text = "" + but5Map;
	}

	/// <summary>
	/// Same contract as showBut1, for button 6 and pushBut6.
	/// </summary>
	void showBut6(object[] tempStorage){
		string but6Map = tempStorage[0].ToString();
		string pushBut6Map = tempStorage[1].ToString();
		but6.GetComponent<Image> ().enabled = true;
		but6.GetComponent<UnityEngine.UI.Button> ().enabled = true;
		textbut6.GetComponent<Text>().enabled = true;
		but6.GetComponent<UnityEngine.UI.Button> ().onClick.AddListener (delegate() {
			pushBut6(pushBut6Map);
		});
		textbut6.GetComponent<Text>().text = "" + but6Map;
	}

	/// <summary>
	/// Same contract as showBut1, for button 7 and pushBut7.
	/// </summary>
	void showBut7(object[] tempStorage){
		string but7Map = tempStorage[0].ToString();
		string pushBut7Map = tempStorage[1].ToString();
		but7.GetComponent<Image> ().enabled = true;
		but7.GetComponent<UnityEngine.UI.Button> ().enabled = true;
		textbut7.GetComponent<Text>().enabled = true;
		but7.GetComponent<UnityEngine.UI.Button> ().onClick.AddListener (delegate() {
			pushBut7(pushBut7Map);
		});
		textbut7.GetComponent<Text>().text = "" + but7Map;
	}

	/// <summary>
	/// Same contract as showBut1, for button 8 and pushBut8.
	/// </summary>
	void showBut8(object[] tempStorage){
		string but8Map = tempStorage[0].ToString();
		string pushBut8Map = tempStorage[1].ToString();
		but8.GetComponent<Image> ().enabled = true;
		but8.GetComponent<UnityEngine.UI.Button> ().enabled = true;
		textbut8.GetComponent<Text>().enabled = true;
		but8.GetComponent<UnityEngine.UI.Button> ().onClick.AddListener (delegate() {
			pushBut8(pushBut8Map);
		});
		textbut8.GetComponent<Text>().text = "" + but8Map;
	}

	/// <summary>
	/// Same contract as showBut1, for button 9 and pushBut9.
	/// </summary>
	void showBut9(object[] tempStorage){
		string but9Map = tempStorage[0].ToString();
		string pushBut9Map = tempStorage[1].ToString();
		but9.GetComponent<Image> ().enabled = true;
		but9.GetComponent<UnityEngine.UI.Button> ().enabled = true;
		textbut9.GetComponent<Text>().enabled = true;
		but9.GetComponent<UnityEngine.UI.Button> ().onClick.AddListener (delegate() {
			pushBut9(pushBut9Map);
		});
		textbut9.GetComponent<Text>().text = "" + but9Map;
	}

	/// <summary>
	/// Button 1 loads its target in every scene, with no flag checks.
	/// </summary>
	void pushBut1(string level){
		// Starting the coroutine by name allows StopCoroutine("LevelBut") to stop it. The string
		// form passes exactly one argument, here the scene name.
		StartCoroutine ("LevelBut", level);
	}

	/// <summary>
	/// Broadcasts Black to Fon and all of its children, plays the AudioSource on Main Camera, waits
	/// half a second, then loads the scene. Fon and Main Camera must be active, and the camera must
	/// have an AudioSource, or the call throws before the load. DontRequireReceiver only avoids an
	/// error when nothing handles Black.
	/// </summary>
	IEnumerator LevelBut(string level){
		GameObject.Find ("Fon").BroadcastMessage ("Black", SendMessageOptions.DontRequireReceiver);
		GameObject.Find ("Main Camera").GetComponent<AudioSource> ().Play();
		// WaitForSeconds counts scaled time, so this delay follows Time.timeScale.
		yield return new WaitForSeconds(0.5f); 
		// The string overload takes a scene name or path, and that scene must be included in the
		// build settings.
		SceneManager.LoadScene(level);
	}

	/// <summary>
	/// Longer variant of LevelBut: it broadcasts BlackLong, plays no sound and waits six seconds
	/// before loading.
	/// </summary>
	IEnumerator LevelButLong(string level){
		GameObject.Find ("Fon").BroadcastMessage ("BlackLong", SendMessageOptions.DontRequireReceiver);
		yield return new WaitForSeconds(6);
		SceneManager.LoadScene (level);
	}

	/// <summary>
	/// Button 2 also loads its target unconditionally.
	/// </summary>
	void pushBut2(string level){
		StartCoroutine ("LevelBut", level);
	}

	/// <summary>
	/// Chooses one branch by the active build index, and each branch is exclusive through else if.
	/// On index 1 the click loads only once HeartSound.showTextTutorial exceeds 4. Otherwise it
	/// reaches the last branch, which excludes index 1, so nothing happens.
	/// </summary>
	void pushBut3 (string level) {
		// For example, showTextTutorial 5 loads the target. A value of 4 fails here and also fails
		// the final check, so the click has no effect.
		if (SceneManager.GetActiveScene().buildIndex == 1 && HeartSound.showTextTutorial > 4) {
			StartCoroutine ("LevelBut", level);
		} else if (SceneManager.GetActiveScene().buildIndex == 6) {
			// The counter rises on every click before it is tested. Click 1 shows a message, click
			// 2 hides the controls and starts Fade, and click 3 onward only raises the counter.
			// savePosition and loadPosition keep the count, so it carries over after a reload.
			Inventory.wellscreamer += 1;
			if (Inventory.wellscreamer == 1) {
				// Language codes 1 to 4 each pick one string. Any other value shows nothing and
				// leaves the panel as it was.
				if (Inventory.lang == 1)
					changeText ("Вы пытаетесь дотянуться до ключа, но он слишком далеко. У вас возникло ощущение, что кто-то может столкнуть вас вниз. Рисковать не стоит.");
				if (Inventory.lang == 2)
					changeText ("You're trying to reach the key, but it's too far away. You'd better be careful.");
				if (Inventory.lang == 3)
					changeText ("Tu essayes d'atteindre la clé avec le crucifix, mais tu la fais accidentellement tomber dans l'eau. Tu as l'impression d'avoir fait une terrible erreur.");
				if (Inventory.lang == 4)
					changeText ("Sie ziehen das Kreuz zu den Händen. Versehentlich Sie fallen das Kreuz ins Wasser. Jetzt können Sie das Gefühl nicht los, dass Sie einen schrecklichen Fehler gemacht.");
			} else if (Inventory.wellscreamer == 2) {
				// HideControls disables all nine Button components before the broadcast, so no
				// further clicks reach these handlers while drownanim runs Fade.
				HideControls ();
				GameObject.Find ("drownanim").BroadcastMessage ("Fade", SendMessageOptions.DontRequireReceiver);
			}
		} else if (SceneManager.GetActiveScene().buildIndex == 7) {
			// When ShowCrus.mangone is false, the screamer path hides button 3, the menu and bag
			// images, and the inventory, then sends Screamer to Main Camera. When it is true, the
			// click loads the target.
			if (!ShowCrus.mangone) {
				HideWell ();
				HideMenu ();
				Inventory.showInventory = false;//скрыл инвентарь, если скример то не потеряем его при скриплотте
				GameObject.Find ("Main Camera").BroadcastMessage ("Screamer", SendMessageOptions.DontRequireReceiver);
			} else {
				StartCoroutine ("LevelBut", level);
			}
		} else if (SceneManager.GetActiveScene().buildIndex == 11) {
			// Build index 11 never loads the target here: the Exit broadcast to Main Camera
			// decides what follows, and the level argument goes unused.
			GameObject.Find ("Main Camera").BroadcastMessage ("Exit", SendMessageOptions.DontRequireReceiver);
		} else if (SceneManager.GetActiveScene().buildIndex == 12) {
			// On build index 12 the click acts only when ButHall.rightscreen is set. Otherwise
			// nothing happens.
			if (ButHall.rightscreen) {
				GameObject.Find ("Main Camera").BroadcastMessage ("Left", SendMessageOptions.DontRequireReceiver);
			}
		} else if (SceneManager.GetActiveScene().buildIndex == 13) {
			// Phone.openPicMan selects the outcome: false plays the closeDoorLeft sound and shows
			// the locked message, true loads the target. The two ifs are separate, but closeDoor
			// does not touch openPicMan, so exactly one of them runs.
			if (!Phone.openPicMan) {
				GameObject.Find ("closeDoorLeft").GetComponent<AudioSource> ().Play ();
				closeDoor ();
			}
			if (Phone.openPicMan) {StartCoroutine ("LevelBut", level);}
		} else if (SceneManager.GetActiveScene().buildIndex == 21) {
			// Build index 21 sends startDeath to Main Camera and does not load the target.
			GameObject.Find ("Main Camera").BroadcastMessage ("startDeath", SendMessageOptions.DontRequireReceiver);
		} else if (SceneManager.GetActiveScene().buildIndex != 1) {
			StartCoroutine ("LevelBut", level);
		}
	}

	/// <summary>
	/// Uses the same dispatch pattern as pushBut3. On build index 6 it loads only while
	/// wellscreamer is below 2. After the second well click, the fallback excludes index 6, so
	/// button 4 does nothing there.
	/// </summary>
	void pushBut4(string level){
		if (SceneManager.GetActiveScene().buildIndex == 1 && HeartSound.showTextTutorial > 4) {
			StartCoroutine ("LevelBut", level);
		} else if (SceneManager.GetActiveScene().buildIndex == 6 && Inventory.wellscreamer < 2) {
			StartCoroutine ("LevelBut", level);
		} else if (SceneManager.GetActiveScene().buildIndex == 7) {
			// A disabled Image on button 3 means HideWell ran in the pushBut3 screamer branch.
			// While it stays hidden, button 4 only shows a message instead of leaving the scene.
			if (!but3.GetComponent<Image> ().enabled) {
				if (Inventory.lang == 1)
					changeText ("Вы пытаетесь бежать, но ноги словно стальные шесты, вросли в землю.");
				if (Inventory.lang == 2)
					changeText ("You’re trying to run, but some invisible force is holding you.");
				if (Inventory.lang == 3)
					changeText ("Tu essayes de courir, mais une force invisible te retient.");
				if (Inventory.lang == 4)
					changeText ("Sie versuchen zu entkommen, aber seine Beine wie Stahlstangen im Boden verankert.");

			} else {
				StartCoroutine ("LevelBut", level);
			}
		} else if (SceneManager.GetActiveScene().buildIndex == 12) {
			if (ButHall.rightscreen) {
				StartCoroutine ("LevelBut", level);
			} else {
				GameObject.Find ("Main Camera").BroadcastMessage ("Right", SendMessageOptions.DontRequireReceiver);
			}
		} else if (SceneManager.GetActiveScene().buildIndex == 13) {
			// With the dinner door open, the click loads the target unless AtticHole.gone is set.
			// In that case it plays the closeDoorRight sound and shows a stuck-door message
			// instead.
			if (OpenDinner.openDoorDinner) {
				if (!AtticHole.gone) {
					StartCoroutine("LevelBut",level);
				} else if (AtticHole.gone) {
					GameObject.Find ("closeDoorRight").GetComponent<AudioSource> ().Play ();
					// The message goes through a BroadcastMessage on ContrlPanel rather than a
					// direct changeText call. Any component under that object with a changeText
					// method receives the string, and none is required.
					if (Inventory.lang == 1) {GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Дверь заела, видимо труп сломал ручку пытаясь выбраться.", SendMessageOptions.DontRequireReceiver);}
					if (Inventory.lang == 2) {GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "The door won't budge, it seems like the headless body broke it on purpose.", SendMessageOptions.DontRequireReceiver);}
					if (Inventory.lang == 3) {GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "La porte ne bougera pas, on dirait que le corps sans tête l'a cassé exprès.", SendMessageOptions.DontRequireReceiver);}
					if (Inventory.lang == 4) {GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Die Tür öffnet sich nicht, scheinbar toten Körper brach den Griff, versuchen raus.", SendMessageOptions.DontRequireReceiver);}
				}
			}
		// Although indented like a sibling, this check still sits inside the build index 13
		// branch. A closed dinner door plays the sound and shows the locked message.
		if (!OpenDinner.openDoorDinner) {
				GameObject.Find ("closeDoorRight").GetComponent<AudioSource> ().Play ();
				closeDoor ();
			}
		} else if (SceneManager.GetActiveScene().buildIndex == 15) {
			// A bobinaKol of 2 or more sets ShowDoll.hidedoll before leaving. A value of 0 or 1
			// leaves it unchanged.
			if (Inventory.bobinaKol > 1) {ShowDoll.hidedoll = true;		}
			// If playback was running, the flags are switched to paused before the scene changes,
			// so the next scene reads playerPlay false and playerPause true.
			if (PlayBobina.playerPlay) {
				PlayBobina.playerPause = true;
				PlayBobina.playerPlay = false;
			}
			StartCoroutine ("LevelBut", level);
		} else if (SceneManager.GetActiveScene().buildIndex == 17) {
			// When UnderBed.darkroom is false, the click loads the target. When it is true, the
			// player stays: the Light broadcast fires only the first time, guarded by
			// screamerDarkStart, and the sound and message repeat on every click.
			if (!UnderBed.darkroom) {
				StartCoroutine ("LevelBut", level);
			}
			if (UnderBed.darkroom) {
				// screamerDarkStart is saved and restored, so after a reload the Light broadcast
				// is not sent again.
				if (!DarkScreamer.screamerDarkStart) {GameObject.Find ("DarkScreamer").BroadcastMessage ("Light", SendMessageOptions.DontRequireReceiver);DarkScreamer.screamerDarkStart = true;}
				GameObject.Find ("202_3").GetComponent<AudioSource> ().Play ();
				if (Inventory.lang == 1) {GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Вы пытаетесь открыть дверь, но она не поддается.", SendMessageOptions.DontRequireReceiver);}
				if (Inventory.lang == 2) {GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Weird, the door is locked. Panic starts to fill you.", SendMessageOptions.DontRequireReceiver);}
				if (Inventory.lang == 3) {GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Bizarre, la porte est verrouillée. Tu commences à paniquer.", SendMessageOptions.DontRequireReceiver);}
				if (Inventory.lang == 4) {GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Sie versuchen um die Tür zu öffnen, aber sie wollte nicht nachgeben.", SendMessageOptions.DontRequireReceiver);}
			}
		} else if (SceneManager.GetActiveScene().buildIndex == 21) {
			// Build index 21 plays the door sound and shows a message but never loads the target.
			GameObject.Find ("CloseDoorSound").GetComponent<AudioSource> ().Play ();
			if (Inventory.lang == 1) {GameObject.Find ("ContrlPanel").BroadcastMessage("changeText", "О, зачем бежать от своей судьбы, сынок?", SendMessageOptions.DontRequireReceiver);}
			if (Inventory.lang == 2) {GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "There’s no need to run from your fate, son.", SendMessageOptions.DontRequireReceiver);}
			if (Inventory.lang == 3) {GameObject.Find ("ContrlPanel").BroadcastMessage("changeText", "Ne cherche pas à éviter ton destin fiston.", SendMessageOptions.DontRequireReceiver);}
			if (Inventory.lang == 4) {GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Oh, warum laufen weg von seinem Schicksal, mein Sohn?", SendMessageOptions.DontRequireReceiver);}

		} else if (SceneManager.GetActiveScene().buildIndex != 6 && SceneManager.GetActiveScene().buildIndex != 1) {
			StartCoroutine ("LevelBut", level);
		}


	}

	/// <summary>
	/// On build index 13, an open door 203 triggers the Run broadcast while runMan is alive and
	/// either AtticHole.gone or keyWoods is set. Otherwise it loads the target. A closed door shows
	/// the locked message, and every other scene loads directly.
	/// </summary>
	void pushBut5(string level){
		if (SceneManager.GetActiveScene().buildIndex == 13) {
			if (Open203.openDoor203) {
				// For example, runManDead false with keyWoods true sends Run and stays in the
				// scene. runManDead true, or neither gate flag set, loads the target.
				if (!runMan.runManDead && (AtticHole.gone || Inventory.keyWoods)) {
					GameObject.Find ("runManAnim").BroadcastMessage ("Run", SendMessageOptions.DontRequireReceiver);
				} else {StartCoroutine ("LevelBut", level);}
			}
			// This separate if covers the closed door. Nothing in the open branch above changes
			// openDoor203, so only one of the two runs.
			if (!Open203.openDoor203) {
				GameObject.Find ("closeDoorLeft").GetComponent<AudioSource> ().Play ();
				closeDoor ();
			}
		} else {
			StartCoroutine ("LevelBut", level);
		}
	}

	/// <summary>
	/// Mirrors pushBut5, but is gated by OpenJanitor.openDoorJanitor and plays the closeDoorRight
	/// sound when that door is closed.
	/// </summary>
	void pushBut6(string level){
		if (SceneManager.GetActiveScene().buildIndex == 13) {
			if (OpenJanitor.openDoorJanitor) {
				if (!runMan.runManDead && (AtticHole.gone || Inventory.keyWoods)) {
					GameObject.Find ("runManAnim").BroadcastMessage ("Run", SendMessageOptions.DontRequireReceiver);
				} else {StartCoroutine ("LevelBut", level);}
			}
			if (!OpenJanitor.openDoorJanitor) {
				GameObject.Find ("closeDoorRight").GetComponent<AudioSource> ().Play ();
				closeDoor ();
			}
		} else {
			StartCoroutine ("LevelBut", level);
		}
	}

	/// <summary>
	/// Button 7 loads its target unconditionally.
	/// </summary>
	void pushBut7(string level){
		StartCoroutine ("LevelBut", level);
	}

	/// <summary>
	/// Only build index 1 is gated, by showTextTutorial above 4. Every other scene loads the
	/// target.
	/// </summary>
	void pushBut8(string level){
		if (SceneManager.GetActiveScene().buildIndex == 1 && HeartSound.showTextTutorial > 4) {
			StartCoroutine ("LevelBut", level);
		} else if (SceneManager.GetActiveScene().buildIndex != 1) {
			StartCoroutine ("LevelBut", level);
		}
	}

	/// <summary>
	/// On build index 13, the click depends on runMan: while it is alive the click sends Run. Once
	/// it is dead, the click shows the locked message until WoodsDoorOpen is set, and then loads
	/// the target. Other scenes load directly.
	/// </summary>
	void pushBut9(string level){
		if (SceneManager.GetActiveScene().buildIndex == 13) {
			if (!runMan.runManDead) {
				GameObject.Find ("runManAnim").BroadcastMessage ("Run", SendMessageOptions.DontRequireReceiver);
			}
			if (runMan.runManDead && !runMan.WoodsDoorOpen) {
				GameObject.Find ("closeDoorLeft").GetComponent<AudioSource> ().Play ();
				closeDoor ();
			}
			if (runMan.runManDead && runMan.WoodsDoorOpen) {
				StartCoroutine ("LevelBut", level);
			}
		} else {
			StartCoroutine ("LevelBut", level);
		}
	}

	/// <summary>
	/// Disables the Image, Button and Text of all nine buttons, the message panel and text, and the
	/// MenuBut and BagBut images. Only components are disabled and the objects stay active, so
	/// later GameObject.Find calls still find them. Click listeners stay attached, so re-enabling a
	/// button restores its previous target.
	/// </summary>
	void HideControls(){
		but1.GetComponent<Image> ().enabled = false;
		but1.GetComponent<UnityEngine.UI.Button> ().enabled = false;
		textbut1.GetComponent<Text>().enabled = false;
		but2.GetComponent<Image> ().enabled = false;
		but2.GetComponent<UnityEngine.UI.Button> ().enabled = false;
		textbut2.GetComponent<Text>().enabled = false;
		but3.GetComponent<Image> ().enabled = false;
		but3.GetComponent<UnityEngine.UI.Button> ().enabled = false;
		textbut3.GetComponent<Text>().enabled = false;
		but4.GetComponent<Image> ().enabled = false;
		but4.GetComponent<UnityEngine.UI.Button> ().enabled = false;
		textbut4.GetComponent<Text>().enabled = false;
		but5.GetComponent<Image> ().enabled = false;
		but5.GetComponent<UnityEngine.UI.Button> ().enabled = false;
		textbut5.GetComponent<Text>().enabled = false;
		but6.GetComponent<Image> ().enabled = false;
		but6.GetComponent<UnityEngine.UI.Button> ().enabled = false;
		textbut6.GetComponent<Text>().enabled = false;
		but7.GetComponent<Image> ().enabled = false;
		but7.GetComponent<UnityEngine.UI.Button> ().enabled = false;
		textbut7.GetComponent<Text>().enabled = false;
		but8.GetComponent<Image> ().enabled = false;
		but8.GetComponent<UnityEngine.UI.Button> ().enabled = false;
		textbut8.GetComponent<Text>().enabled = false;
		but9.GetComponent<Image> ().enabled = false;
		but9.GetComponent<UnityEngine.UI.Button> ().enabled = false;
		textbut9.GetComponent<Text>().enabled = false;
		Textimage.GetComponent<Image>().enabled = false;
		Textfield.GetComponent<Text>().enabled = false;
		GameObject.Find ("MenuBut").GetComponent<Image>().enabled = false;
		GameObject.Find ("BagBut").GetComponent<Image>().enabled = false;
	}
	/// <summary>
	/// Restores the message panel, text and the menu and bag images, but none of the nine buttons.
	/// Those come back only through showButN, Showbut4, Showbut34 or ShowbutAll.
	/// </summary>
	void ShowControls(){
		Textimage.GetComponent<Image>().enabled = true;
		Textfield.GetComponent<Text>().enabled = true;	
		GameObject.Find ("MenuBut").GetComponent<Image>().enabled = true;
		GameObject.Find ("BagBut").GetComponent<Image>().enabled = true;	
	}

	/// <summary>
	/// Like ShowControls without the menu image: it shows the panel, text and bag image.
	/// </summary>
	void ShowBag(){
		Textimage.GetComponent<Image>().enabled = true;
		Textfield.GetComponent<Text>().enabled = true;	
		GameObject.Find ("BagBut").GetComponent<Image>().enabled = true;	
	}
	/// <summary>
	/// Hides only the bag image, leaving the message panel and the buttons as they are.
	/// </summary>
	void HideBag(){
		GameObject.Find ("BagBut").GetComponent<Image>().enabled = false;
	}


	/// <summary>
	/// Re-enables button 4 without changing its caption or listener, so a click goes to whatever
	/// target showBut4 last set.
	/// </summary>
	void Showbut4 () {
		but4.GetComponent<Image> ().enabled = true;
		but4.GetComponent<UnityEngine.UI.Button> ().enabled = true;
		textbut4.GetComponent<Text>().enabled = true;
	}

	/// <summary>
	/// Counterpart of Showbut4: it disables button 4's image, click handling and caption together.
	/// </summary>
	void Hidebut4 () {
		but4.GetComponent<Image> ().enabled = false;
		but4.GetComponent<UnityEngine.UI.Button> ().enabled = false;
		textbut4.GetComponent<Text>().enabled = false;
	}

	/// <summary>
	/// Re-enables buttons 3 and 4 together, keeping their last captions and targets.
	/// </summary>
	void Showbut34 () {
		but3.GetComponent<Image> ().enabled = true;
		but3.GetComponent<UnityEngine.UI.Button> ().enabled = true;
		textbut3.GetComponent<Text>().enabled = true;
		but4.GetComponent<Image> ().enabled = true;
		but4.GetComponent<UnityEngine.UI.Button> ().enabled = true;
		textbut4.GetComponent<Text>().enabled = true;
	}

	/// <summary>
	/// Buttons 1 to 6 and 8 always return. Button 7 returns only when ShowJanitor.levertriger is
	/// set, and button 9 when AtticHole.gone or AtticStolbs.WormDead is set. Captions and listeners
	/// keep whatever the showButN methods last set.
	/// </summary>
	void ShowbutAll () {	
		but1.GetComponent<Image> ().enabled = true;
		but1.GetComponent<UnityEngine.UI.Button> ().enabled = true;
		textbut1.GetComponent<Text>().enabled = true;
		but2.GetComponent<Image> ().enabled = true;
		but2.GetComponent<UnityEngine.UI.Button> ().enabled = true;
		textbut2.GetComponent<Text>().enabled = true;
		but3.GetComponent<Image> ().enabled = true;
		but3.GetComponent<UnityEngine.UI.Button> ().enabled = true;
		textbut3.GetComponent<Text>().enabled = true;
		but4.GetComponent<Image> ().enabled = true;
		but4.GetComponent<UnityEngine.UI.Button> ().enabled = true;
		textbut4.GetComponent<Text>().enabled = true;
		but5.GetComponent<Image> ().enabled = true;
		but5.GetComponent<UnityEngine.UI.Button> ().enabled = true;
		textbut5.GetComponent<Text>().enabled = true;
		but6.GetComponent<Image> ().enabled = true;
		but6.GetComponent<UnityEngine.UI.Button> ().enabled = true;
		textbut6.GetComponent<Text>().enabled = true;
		but8.GetComponent<Image> ().enabled = true;
		but8.GetComponent<UnityEngine.UI.Button> ().enabled = true;
		textbut8.GetComponent<Text>().enabled = true;
		if (ShowJanitor.levertriger) {			
			but7.GetComponent<Image>().enabled = true;
			but7.GetComponent<UnityEngine.UI.Button> ().enabled = true;
			textbut7.GetComponent<Text>().enabled = true; 
		}
		if (AtticHole.gone || AtticStolbs.WormDead) {
			but9.GetComponent<Image> ().enabled = true;
			but9.GetComponent<UnityEngine.UI.Button> ().enabled = true;
			textbut9.GetComponent<Text>().enabled = true;
		}
	}

	/// <summary>
	/// pushBut4 on build index 7 reads button 3's Image state to tell whether this hide has
	/// happened.
	/// </summary>
	void HideWell(){//скрыл крест пока вылезает скример
		but3.GetComponent<Image> ().enabled = false;
		but3.GetComponent<UnityEngine.UI.Button> ().enabled = false;
		textbut3.GetComponent<Text>().enabled = false;
	}
	/// <summary>
	/// Hides the same two images that HideControls hides, without touching the nine buttons or the
	/// message panel.
	/// </summary>
	void HideMenu(){
		GameObject.Find ("MenuBut").GetComponent<Image> ().enabled = false;
		GameObject.Find ("BagBut").GetComponent<Image> ().enabled = false;
	}


	/// <summary>
	/// Sends the locked-door message through ContrlPanel, like the other broadcast messages. A
	/// language value outside 1 to 4 sends nothing.
	/// </summary>
	void closeDoor(){
		if (Inventory.lang == 1) {GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Похоже что дверь заперта.", SendMessageOptions.DontRequireReceiver);}
		if (Inventory.lang == 2) {GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Looks like the door is locked.", SendMessageOptions.DontRequireReceiver);}
		if (Inventory.lang == 3) {GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "On dirait que la porte est verrouillée.", SendMessageOptions.DontRequireReceiver);}
		if (Inventory.lang == 4) {GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Es scheint, dass die Tür verriegelt ist.", SendMessageOptions.DontRequireReceiver);}
	}

	/// <summary>
	/// Restores every saved static from PlayerPrefs. A missing string key returns an empty string,
	/// which compares as false, and a missing int key returns 0. Booleans match only the lowercase
	/// "true" that savePosition writes. The scene load comes last, so the static fields already
	/// hold restored values when the new scene's objects start, and static fields persist across
	/// scene loads.
	/// </summary>
	public void loadPosition () {
		// Integer values are written with SetInt in savePosition and read back with GetInt.
		// Boolean values go through strings.
		ButMenu.adsNum = PlayerPrefs.GetInt ("adsNum");
		Inventory.flashLightOn = (PlayerPrefs.GetString ("flashLightOn") == "true");  
		LookMashinka.keyKonami = (PlayerPrefs.GetString ("keyKonami") == "true");
		aOpen.seeHead = (PlayerPrefs.GetString ("seeHead") == "true");
		ShowJanitor.levertriger = (PlayerPrefs.GetString ("levertriger") == "true");
		ButPaused.CreateLoad = (PlayerPrefs.GetString ("CreateLoad") == "true");
		LookHore.takeListHore = (PlayerPrefs.GetString ("takeListHore") == "true");
		Inventory.keyWoods = (PlayerPrefs.GetString ("keyWoods") == "true");  
		AtticStolbs.WormDead = (PlayerPrefs.GetString ("WormDead") == "true");
		Inventory.gunActive = (PlayerPrefs.GetString ("gunActive") == "true");
		AtticStolbs.DingDong = (PlayerPrefs.GetString ("DingDong") == "true");  
		runMan.runManDead = (PlayerPrefs.GetString ("runManDead") == "true");
		Woods.showBut = (PlayerPrefs.GetString ("showBut") == "true");
		runMan.WoodsDoorOpen = (PlayerPrefs.GetString ("WoodsDoorOpen") == "true");
		ShowJanitor.LeverOpen = (PlayerPrefs.GetString ("LeverOpen") == "true");
		BathroomGhost.OpenBathroom = (PlayerPrefs.GetString ("OpenBathroom") == "true");
		Water.water = (PlayerPrefs.GetString ("water") == "true");
		Inventory.sodaInv = (PlayerPrefs.GetString ("sodaInv") == "true");
		ButHallway.opendoorHallway = (PlayerPrefs.GetString ("opendoorHallway") == "true");
		// The key contains a dot and must match savePosition's key character for character, or the
		// flag restores as false.
		AtticHole.gone= (PlayerPrefs.GetString ("AtticHole.gone") == "true");
		Inventory.sodaWetInv = (PlayerPrefs.GetString ("sodaWetInv") == "true");
		Inventory.axeInv = (PlayerPrefs.GetString ("axeInv") == "true");
		Inventory.keyHoreInv = (PlayerPrefs.GetString ("keyHoreInv") == "true");
		LocketJanitor.janitorLock1 = (PlayerPrefs.GetString ("janitorLock1") == "true");
		LocketJanitor.janitorLock2 = (PlayerPrefs.GetString ("janitorLock2") == "true");
		LocketJanitor.janitorLock3 = (PlayerPrefs.GetString ("janitorLock3") == "true");
		LocketJanitor.janitorLockOpen = (PlayerPrefs.GetString ("janitorLockOpen") == "true");
		AtticStolbs.WormScreamer = (PlayerPrefs.GetString ("WormScreamer") == "true");
		Open203.openDoor203 = (PlayerPrefs.GetString ("openDoor203") == "true");
		LookMashinka.keyHandsome = (PlayerPrefs.GetString ("keyHandsome") == "true");
		UnderBed.darkroom = (PlayerPrefs.GetString ("darkroom") == "true");
		DarkScreamer.svettriger = (PlayerPrefs.GetString ("svettriger") == "true");
		Inventory.keyJanitorInv = (PlayerPrefs.GetString ("keyJanitorInv") == "true");
		Inventory.gunInv = (PlayerPrefs.GetString ("gunInv") == "true");
		DarkScreamer.offscreamer = (PlayerPrefs.GetString ("offscreamer") == "true");
		OpenLock.lockOpen = (PlayerPrefs.GetString ("lockOpen") == "true");
		OpenJanitor.openDoorJanitor = (PlayerPrefs.GetString ("openDoorJanitor") == "true");
		PlayBobina.key5found = (PlayerPrefs.GetString ("key5found") == "true");
		ShowJanitor.hattriger = (PlayerPrefs.GetString ("hattriger") == "true");
		ShowDoll.dollaud = (PlayerPrefs.GetString ("dollaud") == "true");
		OpenHealth.bobinaHealthDel = (PlayerPrefs.GetString ("bobinaHealthDel") == "true");
		Inventory.flashlightInv = (PlayerPrefs.GetString ("flashlightInv") == "true");
		DarkScreamer.screamerDarkStart = (PlayerPrefs.GetString ("screamerDarkStart") == "true");
		// Reads the darkroom key a second time into the same field, which leaves the result
		// unchanged.
		UnderBed.darkroom = (PlayerPrefs.GetString ("darkroom") == "true");
		Phone.openPicMan = (PlayerPrefs.GetString ("openPicMan") == "true");
		KeyHealth.HealthOpened = (PlayerPrefs.GetString ("HealthOpened") == "true");
		ButHall.right = (PlayerPrefs.GetString ("right") == "true");
		cartinaPush.cartdown = (PlayerPrefs.GetString ("cartdown") == "true");
		PushStomat.ManOpen = (PlayerPrefs.GetString ("ManOpen") == "true");
		PlayBobina.key3found = (PlayerPrefs.GetString ("key3found") == "true");
		PlayBobina.key4found = (PlayerPrefs.GetString ("key4found") == "true");
		OpenDinner.openDoorDinner= (PlayerPrefs.GetString ("openDoorDinner") == "true");
		HeartSound.heartSound = (PlayerPrefs.GetString ("heartSound") == "true");
		Inventory.svabrInv = (PlayerPrefs.GetString ("svabrInv") == "true");
		Inventory.keyDinnerInv = (PlayerPrefs.GetString ("keyDinnerInv") == "true");
		PlayBobina.key2found = (PlayerPrefs.GetString ("key2found") == "true");
		ButDiary.diary3 = (PlayerPrefs.GetString ("diary3") == "true");
		ButDiary.diary2 = (PlayerPrefs.GetString ("diary2") == "true");
		ButDiary.diary1 = (PlayerPrefs.GetString ("diary1") == "true");
		Inventory.keyHealthInv = (PlayerPrefs.GetString ("keyHealthInv") == "true");
		ManFall.manfall = (PlayerPrefs.GetString ("manfall") == "true");
		Number1.num1Gues = (PlayerPrefs.GetString ("num1Gues") == "true");
		Number2.num2Gues = (PlayerPrefs.GetString ("num2Gues") == "true");
		Number3.num3Gues = (PlayerPrefs.GetString ("num3Gues") == "true");
		Number4.num4Gues = (PlayerPrefs.GetString ("num4Gues") == "true");
		Number5.num5Gues = (PlayerPrefs.GetString ("num5Gues") == "true");
		Number6.num6Gues = (PlayerPrefs.GetString ("num6Gues") == "true");
		Number7.num7Gues = (PlayerPrefs.GetString ("num7Gues") == "true");
		Number8.num8Gues = (PlayerPrefs.GetString ("num8Gues") == "true");
		chemodan.Lock1Open = (PlayerPrefs.GetString ("Lock1Open") == "true");
		chemodan.Lock2Open = (PlayerPrefs.GetString ("Lock2Open") == "true");
		PlayBobina.playerPlay = (PlayerPrefs.GetString ("playerPlay") == "true");
		PlayBobina.playerPause = (PlayerPrefs.GetString ("playerPause") == "true");
		aOpen.shtorOpen = (PlayerPrefs.GetString ("shtorOpen") == "true");
		CrestDrop.crestDrop = (PlayerPrefs.GetString ("crestDrop") == "true");
		Inventory.bobinaInv = (PlayerPrefs.GetString ("bobinaInv") == "true");
		Inventory.scalpelInv = (PlayerPrefs.GetString ("scalpelInv") == "true");
		OpenDoor.rightbutclose = (PlayerPrefs.GetString ("rightbutclose") == "true");
		Inventory.diaryinv = (PlayerPrefs.GetString ("DiaryInv") == "true");
		crestHit.crestInventory = (PlayerPrefs.GetString ("CrestInventory") == "true");
		Inventory.keyinv = (PlayerPrefs.GetString ("Keyinv") == "true");
		Inventory.combinv = (PlayerPrefs.GetString ("Combinv") == "true");
		// hangNum and hookNum are counters, so they are restored with GetInt among the
		// string-based flags.
		HangHit.hangNum = PlayerPrefs.GetInt ("hangNum");
		HookHit.hookNum = PlayerPrefs.GetInt ("hookNum");
		Inventory.dollInventory = (PlayerPrefs.GetString ("dollInventory") == "true");
		Inventory.putingDoll = (PlayerPrefs.GetString ("putingDoll") == "true");
		Inventory.showInventory = (PlayerPrefs.GetString ("showInventory") == "true");
		HangHit.hangInventory = (PlayerPrefs.GetString ("hangInventory") == "true");
		HookHit.hookInventory = (PlayerPrefs.GetString ("hookInventory") == "true");
		Inventory.buttonInv1 = (PlayerPrefs.GetString ("buttonInv1") == "true");
		Inventory.buttonInv2 = (PlayerPrefs.GetString ("buttonInv2") == "true");
		Inventory.buttonInv3 = (PlayerPrefs.GetString ("buttonInv3") == "true");
		Inventory.buttonInv4 = (PlayerPrefs.GetString ("buttonInv4") == "true");
		Inventory.buttonInv5 = (PlayerPrefs.GetString ("buttonInv5") == "true");
		Inventory.buttonInv6 = (PlayerPrefs.GetString ("buttonInv6") == "true");
		ShowCrus.mangone = (PlayerPrefs.GetString ("mangone") == "true");
		Inventory.hangtriger = (PlayerPrefs.GetString ("hangtriger") == "true");
		Inventory.hooktriger = (PlayerPrefs.GetString ("hooktriger") == "true");
		Inventory.pianotriger = (PlayerPrefs.GetString ("pianotriger") == "true");
		Inventory.pianotriger2 = (PlayerPrefs.GetString ("pianotriger2") == "true");
		Inventory.crestinv = (PlayerPrefs.GetString ("crestinv") == "true");
		Inventory.dollinv = (PlayerPrefs.GetString ("dollinv") == "true");
		CrestHitColider.scane2text = (PlayerPrefs.GetString ("scane2text") == "true");
		crestHit.soundCry2 = (PlayerPrefs.GetString ("soundCry2") == "true");
		crestHit.textBaby = (PlayerPrefs.GetString ("textBaby") == "true");
		CrestHitColider.scane3text = (PlayerPrefs.GetString ("scane3text") == "true");
		PuttingDoll.puttingDollText = (PlayerPrefs.GetString ("puttingDollText") == "true");
		OpenDoor.textLock = (PlayerPrefs.GetString ("textLock") == "true");
		crestHit.crestVisible = (PlayerPrefs.GetString ("crestVisible") == "true");
		crestHit.girlVisible = (PlayerPrefs.GetString ("girlVisible") == "true");
		HandShow.handshow = (PlayerPrefs.GetString ("handshow") == "true");
		ButHall.manHallGone = (PlayerPrefs.GetString ("manHallGone") == "true");
		Inventory.keyHealthNum = PlayerPrefs.GetInt ("keyHealthNum");
		HeartSound.showTextTutorial = PlayerPrefs.GetInt ("showTextTutorial");  
		Inventory.keyWoodsNum = PlayerPrefs.GetInt ("keyWoodsNum");
		ShowJanitor.numPoster = PlayerPrefs.GetInt ("numPoster");
		Inventory.sodaNum = PlayerPrefs.GetInt ("sodaNum");
		Inventory.axeNum = PlayerPrefs.GetInt ("axeNum");
		Inventory.keyHoreNum = PlayerPrefs.GetInt ("keyHoreNum");
		Inventory.gunNum = PlayerPrefs.GetInt ("gunNum");
		Inventory.flashLightNum = PlayerPrefs.GetInt ("flashLightNum");
		Inventory.keyJanitorNum = PlayerPrefs.GetInt ("keyJanitorNum");
		OpenLock.openLock = PlayerPrefs.GetInt ("openLock");
		Inventory.bobinaKol = PlayerPrefs.GetInt ("bobinaKol");
		TextHallway.hallwayText = PlayerPrefs.GetInt ("hallwayText");
		Inventory.svabrNum = PlayerPrefs.GetInt ("svabrNum");
		Inventory.diaryNum = PlayerPrefs.GetInt ("diaryNum");
		Inventory.keyDinnerNum = PlayerPrefs.GetInt ("keyDinnerNum");
		Inventory.scalpelNum = PlayerPrefs.GetInt ("scalpelNum");
		Inventory.bobinaNum = PlayerPrefs.GetInt ("bobinaNum");
		// The field comes from the levelnumber key, while the scene to open comes from the Level
		// key. savePosition writes both keys from this same field.
		Inventory.levelnumber = PlayerPrefs.GetInt ("levelnumber");
		// Restoring wellscreamer lets the well sequence in pushBut3 continue from the saved click
		// count.
		Inventory.wellscreamer = PlayerPrefs.GetInt ("wellscreamer");
		WhiteIn.manchange = PlayerPrefs.GetInt ("manchange");
		ButLeftHouse.firstLook = PlayerPrefs.GetInt ("firstLook");
		ButHall.hallText = PlayerPrefs.GetInt ("hallText");
		ListColid.listText = PlayerPrefs.GetInt ("listText");
		Inventory.InvetoryObjNum = PlayerPrefs.GetInt ("InvetoryObjNum");

		// Loads by build index. With no saved Level key the index is 0, the first scene in the
		// build settings.
		SceneManager.LoadScene (PlayerPrefs.GetInt ("Level"));
	}

	/// <summary>
	/// Writes each static field to its own key without loading any scene. Booleans become "true" or
	/// "false" through ToLower, because bool.ToString gives "True" or "False" and loadPosition
	/// compares against lowercase. The order of writes does not matter, since each key is
	/// independent.
	/// </summary>
	public void savePosition () {
		PlayerPrefs.SetInt ("adsNum", ButMenu.adsNum);

		// For example, a true flag becomes "True", then "true", which is the exact string
		// loadPosition tests for.
		PlayerPrefs.SetString ("flashLightOn", Inventory.flashLightOn.ToString().ToLower());
		PlayerPrefs.SetInt("keyHealthNum", Inventory.keyHealthNum);
		PlayerPrefs.SetInt("InvetoryObjNum", Inventory.InvetoryObjNum);
		PlayerPrefs.SetString("keyKonami", LookMashinka.keyKonami.ToString().ToLower());
		PlayerPrefs.SetInt("showTextTutorial", HeartSound.showTextTutorial);  
		PlayerPrefs.SetString("seeHead", aOpen.seeHead.ToString().ToLower());
		PlayerPrefs.SetString("levertriger", ShowJanitor.levertriger.ToString().ToLower());
		PlayerPrefs.SetString("CreateLoad", ButPaused.CreateLoad.ToString().ToLower());
		// The language code is written under the key lang alongside the game state.
		PlayerPrefs.SetInt("lang", Inventory.lang);
		PlayerPrefs.SetInt("keyWoodsNum", Inventory.keyWoodsNum);
		PlayerPrefs.SetString("takeListHore", LookHore.takeListHore.ToString().ToLower());
		PlayerPrefs.SetString("keyWoods", Inventory.keyWoods.ToString().ToLower());
		PlayerPrefs.SetString("WormDead", AtticStolbs.WormDead.ToString().ToLower());
		PlayerPrefs.SetString("gunActive", Inventory.gunActive.ToString().ToLower());
		PlayerPrefs.SetString("DingDong", AtticStolbs.DingDong.ToString().ToLower());
		PlayerPrefs.SetString("runManDead", runMan.runManDead.ToString().ToLower());
		PlayerPrefs.SetString("showBut", Woods.showBut.ToString().ToLower());
		PlayerPrefs.SetString("WoodsDoorOpen", runMan.WoodsDoorOpen.ToString().ToLower());
		PlayerPrefs.SetString("LeverOpen", ShowJanitor.LeverOpen.ToString().ToLower());
		PlayerPrefs.SetString("water", Water.water.ToString().ToLower());
		PlayerPrefs.SetString("sodaInv", Inventory.sodaInv.ToString().ToLower());
		PlayerPrefs.SetString("AtticHole.gone", AtticHole.gone.ToString().ToLower());
		PlayerPrefs.SetString("sodaWetInv", Inventory.sodaWetInv.ToString().ToLower());
		PlayerPrefs.SetString("axeInv", Inventory.axeInv.ToString().ToLower());
		PlayerPrefs.SetString("keyHoreInv", Inventory.keyHoreInv.ToString().ToLower());
		PlayerPrefs.SetString("janitorLock1", LocketJanitor.janitorLock1.ToString().ToLower());
		PlayerPrefs.SetString("janitorLock2", LocketJanitor.janitorLock2.ToString().ToLower());
		PlayerPrefs.SetString("janitorLock3", LocketJanitor.janitorLock3.ToString().ToLower());
		PlayerPrefs.SetString("janitorLockOpen", LocketJanitor.janitorLockOpen.ToString().ToLower());
		PlayerPrefs.SetString("WormScreamer", AtticStolbs.WormScreamer.ToString().ToLower());
		PlayerPrefs.SetString("openDoor203", Open203.openDoor203.ToString().ToLower());
		PlayerPrefs.SetString("OpenBathroom", BathroomGhost.OpenBathroom.ToString().ToLower());
		PlayerPrefs.SetString("opendoorHallway", ButHallway.opendoorHallway.ToString().ToLower());
		PlayerPrefs.SetInt("numPoster", ShowJanitor.numPoster);
		PlayerPrefs.SetInt("sodaNum", Inventory.sodaNum);
		PlayerPrefs.SetInt("axeNum", Inventory.axeNum);
		PlayerPrefs.SetInt("keyHoreNum", Inventory.keyHoreNum);
		PlayerPrefs.SetInt("gunNum", Inventory.gunNum);
		PlayerPrefs.SetInt("flashLightNum", Inventory.flashLightNum);
		PlayerPrefs.SetInt("keyJanitorNum", Inventory.keyJanitorNum);
		PlayerPrefs.SetString("keyHandsome", LookMashinka.keyHandsome.ToString().ToLower());
		PlayerPrefs.SetString("darkroom", UnderBed.darkroom.ToString().ToLower());
		PlayerPrefs.SetString("svettriger", DarkScreamer.svettriger.ToString().ToLower());
		PlayerPrefs.SetString("keyJanitorInv", Inventory.keyJanitorInv.ToString().ToLower());
		PlayerPrefs.SetString("gunInv", Inventory.gunInv.ToString().ToLower());
		PlayerPrefs.SetString("offscreamer", DarkScreamer.offscreamer.ToString().ToLower());
		PlayerPrefs.SetString("lockOpen", OpenLock.lockOpen.ToString().ToLower());
		PlayerPrefs.SetInt("openLock", OpenLock.openLock);
		PlayerPrefs.SetString("openDoorJanitor", OpenJanitor.openDoorJanitor.ToString().ToLower());
		PlayerPrefs.SetString("key5found", PlayBobina.key5found.ToString().ToLower());
		PlayerPrefs.SetString("hattriger", ShowJanitor.hattriger.ToString().ToLower());
		PlayerPrefs.SetString("dollaud", ShowDoll.dollaud.ToString().ToLower());
		PlayerPrefs.SetString("bobinaHealthDel", OpenHealth.bobinaHealthDel.ToString().ToLower());
		PlayerPrefs.SetString("flashlightInv", Inventory.flashlightInv.ToString().ToLower());
		PlayerPrefs.SetString("screamerDarkStart", DarkScreamer.screamerDarkStart.ToString().ToLower());
		// darkroom is written a second time with the same value, which leaves the stored entry
		// unchanged.
		PlayerPrefs.SetString("darkroom", UnderBed.darkroom.ToString().ToLower());
		PlayerPrefs.SetString("openPicMan", Phone.openPicMan.ToString().ToLower());
		PlayerPrefs.SetInt("bobinaKol", Inventory.bobinaKol);
		PlayerPrefs.SetString("HealthOpened", KeyHealth.HealthOpened.ToString().ToLower());
		PlayerPrefs.SetString("right", ButHall.right.ToString().ToLower());
		PlayerPrefs.SetString("cartdown", cartinaPush.cartdown.ToString().ToLower());
		PlayerPrefs.SetString("ManOpen", PushStomat.ManOpen.ToString().ToLower());
		PlayerPrefs.SetString("key3found", PlayBobina.key3found.ToString().ToLower());
		PlayerPrefs.SetString("key4found", PlayBobina.key4found.ToString().ToLower());
		PlayerPrefs.SetString("openDoorDinner", OpenDinner.openDoorDinner.ToString().ToLower());
		PlayerPrefs.SetString("heartSound", HeartSound.heartSound.ToString().ToLower());
		PlayerPrefs.SetString("svabrInv", Inventory.svabrInv.ToString().ToLower());
		PlayerPrefs.SetString("keyDinnerInv", Inventory.keyDinnerInv.ToString().ToLower());
		PlayerPrefs.SetString("key2found", PlayBobina.key2found.ToString().ToLower());
		PlayerPrefs.SetString("diary3", ButDiary.diary3.ToString().ToLower());
		PlayerPrefs.SetString("diary2", ButDiary.diary2.ToString().ToLower());
		PlayerPrefs.SetString("diary1", ButDiary.diary1.ToString().ToLower());
		PlayerPrefs.SetString("keyHealthInv", Inventory.keyHealthInv.ToString().ToLower());
		PlayerPrefs.SetInt("hallwayText", TextHallway.hallwayText);
		PlayerPrefs.SetInt("svabrNum", Inventory.svabrNum);
		PlayerPrefs.SetInt("diaryNum", Inventory.diaryNum);
		PlayerPrefs.SetInt("keyDinnerNum", Inventory.keyDinnerNum);
		PlayerPrefs.SetString("manfall", ManFall.manfall.ToString().ToLower());
		PlayerPrefs.SetString("num1Gues", Number1.num1Gues.ToString().ToLower());
		PlayerPrefs.SetString("num2Gues", Number2.num2Gues.ToString().ToLower());
		PlayerPrefs.SetString("num3Gues", Number3.num3Gues.ToString().ToLower());
		PlayerPrefs.SetString("num4Gues", Number4.num4Gues.ToString().ToLower());
		PlayerPrefs.SetString("num5Gues", Number5.num5Gues.ToString().ToLower());
		PlayerPrefs.SetString("num6Gues", Number6.num6Gues.ToString().ToLower());
		PlayerPrefs.SetString("num7Gues", Number7.num7Gues.ToString().ToLower());
		PlayerPrefs.SetString("num8Gues", Number8.num8Gues.ToString().ToLower());
		PlayerPrefs.SetString("Lock1Open", chemodan.Lock1Open.ToString().ToLower());
		PlayerPrefs.SetString("Lock2Open", chemodan.Lock2Open.ToString().ToLower());
		PlayerPrefs.SetString("playerPlay", PlayBobina.playerPlay.ToString().ToLower());
		PlayerPrefs.SetString("playerPause", PlayBobina.playerPause.ToString().ToLower());
		PlayerPrefs.SetString("shtorOpen", aOpen.shtorOpen.ToString().ToLower());
		PlayerPrefs.SetInt("scalpelNum", Inventory.scalpelNum);
		PlayerPrefs.SetInt("bobinaNum", Inventory.bobinaNum);
		PlayerPrefs.SetString("crestDrop", CrestDrop.crestDrop.ToString().ToLower());
		PlayerPrefs.SetString("bobinaInv", Inventory.bobinaInv.ToString().ToLower());
		PlayerPrefs.SetString("scalpelInv", Inventory.scalpelInv.ToString().ToLower());
		PlayerPrefs.SetString("rightbutclose", OpenDoor.rightbutclose.ToString().ToLower());
		// Level stores Inventory.levelnumber, and loadPosition passes it to LoadScene as a build
		// index, so the field must hold a valid build index when saving.
		PlayerPrefs.SetInt("Level", Inventory.levelnumber);
		PlayerPrefs.SetString("DiaryInv", Inventory.diaryinv.ToString().ToLower());
		PlayerPrefs.SetString("CrestInventory", crestHit.crestInventory.ToString().ToLower());
		PlayerPrefs.SetString("Keyinv", Inventory.keyinv.ToString().ToLower());
		PlayerPrefs.SetString("Combinv", Inventory.combinv.ToString().ToLower());
		PlayerPrefs.SetInt("hangNum", HangHit.hangNum);
		PlayerPrefs.SetInt("hookNum", HookHit.hookNum);
		PlayerPrefs.SetString("dollInventory", Inventory.dollInventory.ToString().ToLower());
		PlayerPrefs.SetString("putingDoll", Inventory.putingDoll.ToString().ToLower());
		PlayerPrefs.SetString("showInventory", Inventory.showInventory.ToString().ToLower());
		PlayerPrefs.SetString("hangInventory", HangHit.hangInventory.ToString().ToLower());
		PlayerPrefs.SetString("hookInventory", HookHit.hookInventory.ToString().ToLower());
		PlayerPrefs.SetString("buttonInv1", Inventory.buttonInv1.ToString().ToLower());
		PlayerPrefs.SetString("buttonInv2", Inventory.buttonInv2.ToString().ToLower());
		PlayerPrefs.SetString("buttonInv3", Inventory.buttonInv3.ToString().ToLower());
		PlayerPrefs.SetString("buttonInv4", Inventory.buttonInv4.ToString().ToLower());
		PlayerPrefs.SetString("buttonInv5", Inventory.buttonInv5.ToString().ToLower());
		PlayerPrefs.SetString("buttonInv6", Inventory.buttonInv6.ToString().ToLower());
		PlayerPrefs.SetString("mangone", ShowCrus.mangone.ToString().ToLower());
		PlayerPrefs.SetString("hangtriger", Inventory.hangtriger.ToString().ToLower());
		PlayerPrefs.SetString("hooktriger", Inventory.hooktriger.ToString().ToLower());
		// The same field is also stored under levelnumber, which loadPosition uses to restore
		// Inventory.levelnumber itself.
		PlayerPrefs.SetInt("levelnumber", Inventory.levelnumber);
		PlayerPrefs.SetString("pianotriger", Inventory.pianotriger.ToString().ToLower());
		PlayerPrefs.SetString("pianotriger2", Inventory.pianotriger2.ToString().ToLower());
		PlayerPrefs.SetString("crestinv", Inventory.crestinv.ToString().ToLower());
		PlayerPrefs.SetString("dollinv", Inventory.dollinv.ToString().ToLower());
		PlayerPrefs.SetString("scane2text", CrestHitColider.scane2text.ToString().ToLower());
		PlayerPrefs.SetString("soundCry2", crestHit.soundCry2.ToString().ToLower());
		PlayerPrefs.SetString("textBaby", crestHit.textBaby.ToString().ToLower());
		PlayerPrefs.SetString("scane3text", CrestHitColider.scane3text.ToString().ToLower());
		PlayerPrefs.SetString("puttingDollText", PuttingDoll.puttingDollText.ToString().ToLower());
		// Saving the counter keeps the pushBut3 well sequence at the same step after a reload.
		PlayerPrefs.SetInt("wellscreamer", Inventory.wellscreamer);
		PlayerPrefs.SetInt("manchange", WhiteIn.manchange);
		PlayerPrefs.SetString("textLock", OpenDoor.textLock.ToString().ToLower());
		PlayerPrefs.SetInt("firstLook", ButLeftHouse.firstLook);
		PlayerPrefs.SetInt("hallText", ButHall.hallText);
		PlayerPrefs.SetString("crestVisible", crestHit.crestVisible.ToString().ToLower());
		PlayerPrefs.SetString("girlVisible", crestHit.girlVisible.ToString().ToLower());
		PlayerPrefs.SetString("handshow", HandShow.handshow.ToString().ToLower());
		PlayerPrefs.SetString("manHallGone", ButHall.manHallGone.ToString().ToLower());
		// The last key written. Any new field needs a matching SetInt or SetString here and a
		// matching read in loadPosition under the identical key.
		PlayerPrefs.SetInt("listText", ListColid.listText);
	
	}
}
