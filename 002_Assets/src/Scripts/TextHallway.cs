/*
 * Draws the hallway caption box through the legacy OnGUI system, with Russian text for lang 1 and
 * English for lang 2. The choice of message depends on static state that other scripts write:
 * hallwayText as a phase number, the vedroText, svabraText and closeDoorText flags, and
 * AtticStolbs.WormDead and AtticHole.gone. Stuk moves the phase through 1, 0, 2 and 3 on a timer
 * while knock sounds play. The Time and Close coroutines clear the one-off flags after a delay.
 */
using UnityEngine;
using System.Collections;

public class TextHallway : MonoBehaviour {
	public GUISkin Woods_gui;
	/// <summary>
	/// Phase shared with other scripts. For example, TakeSvabr sets it to 3, and phase 4 only has a
	/// message here.
	/// </summary>
	public static int hallwayText = 0;
	public static  bool vedroText;
	public static bool svabraText;
	public static bool closeDoorText;
	private GameObject stucklow;
	private GameObject stuckhight;
	private AudioSource stucklowAud;
	private AudioSource stuckhightAud;

	private void Start () {
		// The one-off flags are static, so they are reset on each load; closeDoorText and
		// hallwayText are not reset.
		vedroText = false;
		svabraText = false;
		stucklow = GameObject.Find("stuklow");
		stuckhight = GameObject.Find("stukhight");

		stucklowAud = stucklow.GetComponent<AudioSource>();
		stuckhightAud = stuckhight.GetComponent<AudioSource>();

		// The knocking sequence plays only while the phase is still 0 and no flashlight is held.
		if (hallwayText == 0 && Inventory.flashlightInv == false)
		StartCoroutine("Stuk");
	}
	/// <summary>
	/// Timeline from Start: the low knock and phase 1 at 7 s, phase 0 at 11 s, the high knock and
	/// phase 2 at 17 s, and phase 3 at 22 s.
	/// </summary>
	private IEnumerator Stuk()
	{
		yield return new WaitForSeconds(7f);
		stucklowAud.Play ();
		hallwayText = 1;
		yield return new WaitForSeconds(4f);
		hallwayText = 0;
		yield return new WaitForSeconds(6f);
		stuckhightAud.Play ();
		hallwayText = 2;
		yield return new WaitForSeconds(5f);
		hallwayText = 3;
	}
	/// <summary>
	/// Clears both pickup flags 6 s after it starts; TakeSvabr's own coroutine may clear svabraText
	/// sooner.
	/// </summary>
	private IEnumerator Time()
	{
		yield return new WaitForSeconds(6f);
		vedroText = false;
		svabraText = false;
	}

	/// <summary>
	/// OnGUI can run several times per frame, so the StartCoroutine calls below start a new timer
	/// on each pass while their flag is set; the earliest timer to finish clears the flag.
	/// </summary>
	void OnGUI()
	{
		if (Inventory.hideText == false)
		{
			GUI.skin = Woods_gui;
			GUIStyle Text_style = Woods_gui.GetStyle ("Label");
			// This edits the skin's shared Label style, so every label drawn with it scales with
			// screen width.
			Text_style.fontSize = Screen.width / Inventory.LabelSize;
			// Example at 1920x1080: the box sits at x≈436, y≈885 with size about 1067x180, and the
			// labels below sit slightly inside it at x≈468, y=900, about 1011x166.
			GUI.Box(new Rect(Screen.width / 4.4f, Screen.height / 1.22f, Screen.width/1.8f, Screen.height/6f), string.Empty);	
			// Only lang values 1 and 2 draw text; any other value leaves the box empty.
			if(Inventory.lang == 1)
			{
			if (hallwayText == 0 && vedroText == false && svabraText == false && closeDoorText == false)
			{
				GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width/1.9f, Screen.height/6.5f), "Вы входите в темный, узкий коридор. Обитель жителей отеля. Стены давят на вас и источают холод. Куда делся мужчина - загадка. Следует быть осторожней.");
			}
			
			// Phases 1 and 2 do not test closeDoorText, unlike phases 0 and 3.
			if (hallwayText == 1 && vedroText == false && svabraText == false)
			{
				GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width/1.9f, Screen.height/6.5f), "Вдруг, вы слышите прерывистый стук из комнаты 202. Воображение рисует худшую картину. Хорошо, что дверь закрыта.");
			}
			if (hallwayText == 2 && vedroText == false && svabraText == false)
			{
				GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width/1.9f, Screen.height/6.5f), "По вашей коже пробежали мурашки. Разум не хочет знать кто или что может находится за дверью в комнату 202.");
			}
			// Phase 3 has two variants, chosen by AtticStolbs.WormDead.
			if (hallwayText == 3 && vedroText == false && svabraText == false && closeDoorText == false && AtticStolbs.WormDead == false)
			{
				GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width/1.9f, Screen.height/6.5f), "Вы стоите в коридоре второго этажа. Стены будто бы смотрят на вас с укором и принуждают к действию.");
			}
			if (hallwayText == 3 && vedroText == false && svabraText == false && closeDoorText == false && AtticStolbs.WormDead == true)
			{
				GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width/1.9f, Screen.height/6.5f), "Вы трясущимися руками хватаетесь за перекладины лестницы, в конце коридора вы видите очертание тела без головы, оно бьется в дверь остками шеи.");
			}
			// The pickup and locked-door messages appear only in phase 0 or 3, so a pickup during
			// a knock phase shows nothing until the phase returns.
			if (hallwayText == 3 || hallwayText == 0)
			{
			if (vedroText == false && svabraText == true)
			{
					GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width/1.9f, Screen.height/6.5f), "Вы берете компактную швабру, вдруг понадобится чего-нибудь достать. В качестве орудия она не сгодится.");			
					StartCoroutine("Time");
			}
			}
			if (hallwayText == 3 || hallwayText == 0)
			{
			if (vedroText == true && svabraText == false)
			{
					GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width/1.9f, Screen.height/6.5f), "Из ведра вы достаете записку.");
					StartCoroutine("Time");
			}
			}
			if (hallwayText == 3 || hallwayText == 0)
			{
			if (vedroText == false && svabraText == false && closeDoorText == true)
			{
					// The locked-door text depends on AtticHole.gone, and each variant clears
					// itself through Close.
					if (AtticHole.gone == false)
					{
					GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width/1.9f, Screen.height/6.5f), "Похоже что дверь заперта.");
						StartCoroutine("Close");
					}
					if (AtticHole.gone == true)
					{
					GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width/1.9f, Screen.height/6.5f), "Дверь заела, видимо труп сломал ручку пытаясь выбраться.");
					StartCoroutine("Close");
					}
			}	
			}
			// Phase 4 is shown regardless of the one-off flags.
			if (hallwayText == 4)
			{
				GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width/1.9f, Screen.height/6.5f), "Что это? Дверной звонок! Ваше сердце ликует в ожидании спасения, но разум ожидает от этого места только худшего.");
			}
			}

			// The same rules as lang 1, with English text.
			if(Inventory.lang == 2)
			{
				if (hallwayText == 0 && vedroText == false && svabraText == false && closeDoorText == false)
				{
					GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width/1.9f, Screen.height/6.5f), "You enter a thin cold corridor. The <thing> is gone. The perspective looks kinda odd.");
				}
				
				if (hallwayText == 1 && vedroText == false && svabraText == false)
				{
					GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width/1.9f, Screen.height/6.5f), "You hear a weak knocking from the 202 room. Your imagination plays with you. Thanks god room is locked.");
				}
				if (hallwayText == 2 && vedroText == false && svabraText == false)
				{
					GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width/1.9f, Screen.height/6.5f), "You feel dread. It's totally not imagination. You don't wanna know who or what lives in  a room 202.");
				}
				if (hallwayText == 3 && vedroText == false && svabraText == false && closeDoorText == false && AtticStolbs.WormDead == false)
				{
					GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width/1.9f, Screen.height/6.5f), "A quiet corridor. You hear mouse squeak. You have to move on.");
				}
				if (hallwayText == 3 && vedroText == false && svabraText == false && closeDoorText == false && AtticStolbs.WormDead == true)
				{
					GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width/1.9f, Screen.height/6.5f), "You go down the ladder with shaking hands. You see a headless body in the end of a corridor. Looks like it hadn't noticed you yet.");
				}
				if (hallwayText == 3 || hallwayText == 0)
				{
					if (vedroText == false && svabraText == true)
					{
						GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width/1.9f, Screen.height/6.5f), "You grab a compact broom. It's definitely can't be used as a weapon, but would be great to reach something.");			
						StartCoroutine("Time");
					}
				}
				if (hallwayText == 3 || hallwayText == 0)
				{
					if (vedroText == true && svabraText == false)
					{
						GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width/1.9f, Screen.height/6.5f), "You take a note from the bucket.");
						StartCoroutine("Time");
					}
				}
				if (hallwayText == 3 || hallwayText == 0)
				{
					if (vedroText == false && svabraText == false && closeDoorText == true)
					{
						if (AtticHole.gone == false)
						{
							GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width/1.9f, Screen.height/6.5f), "Looks like the door is locked");
							StartCoroutine("Close");
						}
						if (AtticHole.gone == true)
						{
							GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width/1.9f, Screen.height/6.5f), "Door won't budge, it seems like a headless body broke it on purpose.");
							StartCoroutine("Close");
						}
					}	
				}
				if (hallwayText == 4)
				{
					GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width/1.9f, Screen.height/6.5f), "What? A doorbell? Maybe it's a help! Maybe you should go check it?");
				}
			}

		}

	}
	/// <summary>
	/// Clears closeDoorText 1.5 s after it starts; repeated starts from OnGUI act just as they do
	/// for Time.
	/// </summary>
	private IEnumerator Close()
	{
		yield return new WaitForSeconds(1.5f);
		closeDoorText = false;
		
	}
}
