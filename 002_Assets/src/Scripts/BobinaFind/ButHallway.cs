/*
 * Drives the second-floor hallway scene. Start restores the corridor and ladder sprites from
 * static flags that other scripts keep. OnGUI then draws one navigation button per room on each
 * GUI call. Each button reads those shared flags to decide whether it plays a locked-door sound,
 * sets runMan.startManRun, or leaves the scene. Leaving always follows the same order: raise
 * BlackIn.blackin, play this object's AudioSource, then start a named coroutine that waits half a
 * second and loads the target scene. Inventory.lang chooses between two label sets that share the
 * same positions and logic.
 */
using UnityEngine;
using System.Collections;

public class ButHallway : MonoBehaviour {
	public static int manRun, open201, open202, openBathroom, openDinner, openHore, openJanitor, openWoods, takeSvabr;
	public GUISkin Woods_gui;
	
	/// <summary>
	/// Static, so it outlives scene loads. Start reads it to choose the open or closed corridor
	/// sprite, and entering room 202 sets it back to false.
	/// </summary>
	public static bool opendoorHallway;
	
	GameObject closeDoorLeft,closeDoorRight,OpenDoor,CloseDoor,OpenAttic;
	SpriteRenderer OpenDoorRen,CloseDoorRen,OpenAtticRen;
	/// <summary>
	/// Locked-door sounds. The left one serves the 202, 203 and office buttons, and the right one
	/// serves the dining room and janitor's room.
	/// </summary>
	AudioSource closeDoorLeftAud,closeDoorRightAud;
	
	
	/// <summary>
	/// Everything is looked up by name, so the scene must contain objects named closeDoorLeft,
	/// closeDoorRight, corridor1, corridor3, ladder and HouseAmbient. If one is missing, Find
	/// returns null and the following GetComponent call throws NullReferenceException.
	/// </summary>
	void Start () {
		closeDoorLeft = GameObject.Find("closeDoorLeft");
		closeDoorRight = GameObject.Find("closeDoorRight");
		CloseDoor = GameObject.Find("corridor1");
		OpenDoor = GameObject.Find("corridor3");
		OpenAttic = GameObject.Find("ladder");
		closeDoorLeftAud = closeDoorLeft.GetComponent<AudioSource>();
		closeDoorRightAud = closeDoorRight.GetComponent<AudioSource>();
		OpenDoorRen = OpenDoor.GetComponent<SpriteRenderer>();
		CloseDoorRen = CloseDoor.GetComponent<SpriteRenderer>();
		OpenAtticRen = OpenAttic.GetComponent<SpriteRenderer>();
		AudioSource audioAmb = GameObject.Find("HouseAmbient").GetComponent<AudioSource>();
		audioAmb.Play();
		// DingTime clears DingDong when the chime plays, so the chime does not repeat if this
		// scene loads again.
		if(AtticStolbs.DingDong)
			StartCoroutine("DingTime");
		// The two checks are complementary, so exactly one corridor sprite ends up enabled:
		// corridor3 when the hallway door is open, corridor1 when it is closed.
		if(opendoorHallway)
		{
			OpenDoorRen.enabled = true;
			CloseDoorRen.enabled = false;
		}
		
		if(!opendoorHallway)
		{
			OpenDoorRen.enabled = false;
			CloseDoorRen.enabled = true;
		}
		// Start only ever enables the ladder sprite. When levertriger is false, the ladder keeps
		// whatever enabled state the scene gave it.
		if(ShowJanitor.levertriger)
		{
			OpenAtticRen.enabled = true;
		}
	}
	
	/// <summary>
	/// Timeline after Start: at 3.5 s the DingSound object plays and the caption switches to
	/// hallwayText 4; 5 s later (8.5 s after Start) it goes back to 3. The flag is cleared at the
	/// chime, not at the end.
	/// </summary>
	IEnumerator DingTime () 
		{
			yield return new WaitForSeconds(3.5f);
			AudioSource audio = GameObject.Find("DingSound").GetComponent<AudioSource>();
			audio.Play();
			AtticStolbs.DingDong = false;
			TextHallway.hallwayText = 4;
			yield return new WaitForSeconds(5f);
			TextHallway.hallwayText = 3;
		}
	void Update () {
		
		
	}
	/// <summary>
	/// Runs on every GUI event, so the buttons are rebuilt each time and GUI.Button returns true
	/// only on the event that completes the click. Nothing is drawn while Inventory.hideText is
	/// set.
	/// </summary>
	void OnGUI (){
		if(!Inventory.hideText){
			GUI.skin = Woods_gui;
			GUIStyle style = Woods_gui.GetStyle("Button");
			// Overwrites fontSize on the skin's shared Button style on every call, so button text
			// scales with screen width.
			style.fontSize = Screen.width/Inventory.ButtonSize;
			// Only lang values 1 and 2 draw buttons; any other value leaves the hallway without
			// navigation.
			if(Inventory.lang == 1)
			{
				// Rects are fractions of the screen so the layout scales. At 1920x1080 this one
				// starts at about x 1517.8, y 986.3 and is 384 by 72, ending about 18 px from the
				// right edge and 22 px from the bottom.
				if(GUI.Button (new Rect ((Screen.width/1.265f),(Screen.height/1.095f),(Screen.width/5),(Screen.height/15)),"Ванная комната"))
				{
					BlackIn.blackin = true;
					AudioSource audio = GetComponent<AudioSource>();
					audio.Play();
					TextHallway.hallwayText = 3;
					StartCoroutine("Bathroom");
				}
				// The attic exit exists only once ShowJanitor.levertriger is set, which matches
				// the ladder sprite Start enables. Unlike most exits, it leaves hallwayText
				// unchanged.
				if(ShowJanitor.levertriger)
				{
					if(GUI.Button (new Rect ((Screen.width/4.4f),(Screen.height/1.34f),(Screen.width/5.65f),(Screen.height/15)),"Чердак"))
					{
						BlackIn.blackin = true;
						AudioSource audio = GetComponent<AudioSource>();
						audio.Play();
						StartCoroutine("Attic");
					}
				}
				// The open and closed variants use the same rect, so the button is always visible
				// and only its effect changes. Once AtticHole.gone is set, the open dining room
				// acts as locked again. Both inner checks read the same unchanged flag, so exactly
				// one of them runs.
				if(OpenDinner.openDoorDinner)
				{
					if(GUI.Button (new Rect ((Screen.width/1.265f),(Screen.height/1.2f),(Screen.width/5),(Screen.height/15)),"Столовая")){
						if(!AtticHole.gone){
							BlackIn.blackin = true;
							AudioSource audio = GetComponent<AudioSource>();
							audio.Play();
							TextHallway.hallwayText = 3;
							StartCoroutine("Dinning");
						}
						if(AtticHole.gone)
						{
							closeDoorRightAud.Play();
							TextHallway.closeDoorText = true;
						}
					}
				}
				if(!OpenDinner.openDoorDinner)
				{
					if(GUI.Button (new Rect ((Screen.width/1.265f),(Screen.height/1.2f),(Screen.width/5),(Screen.height/15)),"Столовая")){
						closeDoorRightAud.Play();
						TextHallway.closeDoorText = true;
					}
				}
				// Shared rule for the janitor's room and room 203. While runMan.runManDead is
				// false and either AtticHole.gone or Inventory.keyWoods is true, the click only
				// sets runMan.startManRun and the scene stays loaded. Otherwise the room is
				// entered.
				if(OpenJanitor.openDoorJanitor)
				{
					if(GUI.Button (new Rect ((Screen.width/1.265f),(Screen.height/1.325f),(Screen.width/5),(Screen.height/15)),"Кладовка"))
					{
						if(!runMan.runManDead){
							if(AtticHole.gone||Inventory.keyWoods == true)
							{
								runMan.startManRun = true;
							}
							else{
								BlackIn.blackin = true;
								AudioSource audio = GetComponent<AudioSource>();
								audio.Play();
								TextHallway.hallwayText = 3;
								StartCoroutine("Janitor");
							}
						}
						else
						{
							BlackIn.blackin = true;
							AudioSource audio = GetComponent<AudioSource>();
							audio.Play();
							TextHallway.hallwayText = 3;
							StartCoroutine("Janitor");
						}
					}
				}
				if(!OpenJanitor.openDoorJanitor)
				{
					if(GUI.Button (new Rect ((Screen.width/1.265f),(Screen.height/1.325f),(Screen.width/5),(Screen.height/15)),"Кладовка"))
					{
						closeDoorRightAud.Play();
						TextHallway.closeDoorText = true;
					}
				}
				// Going downstairs also sets ButHall.hallText to 2. TextHall treats that as a
				// return visit: with rightText false it shows the barricaded-door caption instead
				// of the first-arrival caption reserved for 0.
				if(GUI.Button (new Rect ((Screen.width/2.4f),(Screen.height/1.34f),(Screen.width/5.65f),(Screen.height/15)),"Спуститься"))
				{
					BlackIn.blackin = true;
					AudioSource audio = GetComponent<AudioSource>();
					audio.Play();
					TextHallway.hallwayText = 3;
					StartCoroutine("Down");
					ButHall.hallText = 2;
				}
				if (GUI.Button (new Rect ((Screen.width/63.5f),(Screen.height/1.095f),(Screen.width/5),(Screen.height/15)),"Зайти в 201")) {
					BlackIn.blackin = true;
					AudioSource audio = GetComponent<AudioSource>();
					audio.Play();
					TextHallway.hallwayText = 3;
					StartCoroutine("Bobina");
				}
				// Room 202 stays locked until Phone.openPicMan is set. Entering it resets
				// opendoorHallway, so the next Start shows the closed corridor sprite.
				if(!Phone.openPicMan){
					if (GUI.Button (new Rect ((Screen.width/63.5f),(Screen.height/1.2f),(Screen.width/5),(Screen.height/15)),"Зайти в 202")) {
						closeDoorLeftAud.Play();
						TextHallway.closeDoorText = true;
					}
				}
				if(Phone.openPicMan){
					if (GUI.Button (new Rect ((Screen.width/63.5f),(Screen.height/1.2f),(Screen.width/5),(Screen.height/15)),"Зайти в 202")) {
						opendoorHallway = false;
						BlackIn.blackin = true;
						AudioSource audio = GetComponent<AudioSource>();
						audio.Play();
						StartCoroutine("HandSome");
					}
				}
				if(!Open203.openDoor203){
					if (GUI.Button (new Rect ((Screen.width/63.5f),(Screen.height/1.325f),(Screen.width/5),(Screen.height/15)),"Зайти в 203")) {
						closeDoorLeftAud.Play();
						TextHallway.closeDoorText = true;
					}
				}
				if(Open203.openDoor203){
					if (GUI.Button (new Rect ((Screen.width/63.5f),(Screen.height/1.325f),(Screen.width/5),(Screen.height/15)),"Зайти в 203")) {
						if(!runMan.runManDead){
							if(AtticHole.gone||Inventory.keyWoods)
							{
								runMan.startManRun = true;
							}
							else{
								BlackIn.blackin = true;
								AudioSource audio = GetComponent<AudioSource>();
								audio.Play();
								StartCoroutine("Hore");
							}
						}
						else{
							BlackIn.blackin = true;
							AudioSource audio = GetComponent<AudioSource>();
							audio.Play();
							StartCoroutine("Hore");
						}
					}
				}
				// The office button appears only after AtticHole.gone. While runMan.runManDead is
				// false, clicking it starts the run. After that it also needs
				// runMan.WoodsDoorOpen, and a locked office plays only the sound without setting
				// closeDoorText.
				if(AtticHole.gone)
				{
					if(GUI.Button (new Rect ((Screen.width/1.655f),(Screen.height/1.34f),(Screen.width/5.65f),(Screen.height/15)),"Кабинет Вудса"))
					{
						if(!runMan.runManDead)
						{
							runMan.startManRun = true;
						}
						else{
							if(!runMan.WoodsDoorOpen){
								closeDoorLeftAud.Play();
							}
							else
							{
								BlackIn.blackin = true;
								AudioSource audio = GetComponent<AudioSource>();
								audio.Play();
								StartCoroutine("WoodsEnd");
							}
						}
					}
				}
			}
			// Same buttons, rects and branching as the lang 1 block, with English labels. A change
			// to either block has to be repeated in the other.
			if(Inventory.lang == 2)
			{
				if(GUI.Button (new Rect ((Screen.width/1.265f),(Screen.height/1.095f),(Screen.width/5),(Screen.height/15)),"Bathroom"))
				{
					BlackIn.blackin = true;
					AudioSource audio = GetComponent<AudioSource>();
					audio.Play();
					TextHallway.hallwayText = 3;
					StartCoroutine("Bathroom");
				}
				if(ShowJanitor.levertriger)
				{
					if(GUI.Button (new Rect ((Screen.width/4.4f),(Screen.height/1.34f),(Screen.width/5.65f),(Screen.height/15)),"Attic"))
					{
						BlackIn.blackin = true;
						AudioSource audio = GetComponent<AudioSource>();
						audio.Play();
						StartCoroutine("Attic");
					}
				}
				if(OpenDinner.openDoorDinner)
				{
					if(GUI.Button (new Rect ((Screen.width/1.265f),(Screen.height/1.2f),(Screen.width/5),(Screen.height/15)),"Dining room")){
						if(!AtticHole.gone){
							BlackIn.blackin = true;
							AudioSource audio = GetComponent<AudioSource>();
							audio.Play();
							TextHallway.hallwayText = 3;
							StartCoroutine("Dinning");
						}
						if(AtticHole.gone)
						{
							closeDoorRightAud.Play();
							TextHallway.closeDoorText = true;
						}
					}
				}
				if(!OpenDinner.openDoorDinner)
				{
					if(GUI.Button (new Rect ((Screen.width/1.265f),(Screen.height/1.2f),(Screen.width/5),(Screen.height/15)),"Dining room")){
						closeDoorRightAud.Play();
						TextHallway.closeDoorText = true;
					}
				}
				if(OpenJanitor.openDoorJanitor)
				{
					if(GUI.Button (new Rect ((Screen.width/1.265f),(Screen.height/1.325f),(Screen.width/5),(Screen.height/15)),"Janitor’s room"))
					{
						if(!runMan.runManDead){
							if(AtticHole.gone||Inventory.keyWoods == true)
							{
								runMan.startManRun = true;
							}
							else{
								BlackIn.blackin = true;
								AudioSource audio = GetComponent<AudioSource>();
								audio.Play();
								TextHallway.hallwayText = 3;
								StartCoroutine("Janitor");
							}
						}
						else
						{
							BlackIn.blackin = true;
							AudioSource audio = GetComponent<AudioSource>();
							audio.Play();
							TextHallway.hallwayText = 3;
							StartCoroutine("Janitor");
						}
					}
				}
				if(!OpenJanitor.openDoorJanitor)
				{
					if(GUI.Button (new Rect ((Screen.width/1.265f),(Screen.height/1.325f),(Screen.width/5),(Screen.height/15)),"Janitor’s room"))
					{
						closeDoorRightAud.Play();
						TextHallway.closeDoorText = true;
					}
				}
				if(GUI.Button (new Rect ((Screen.width/2.4f),(Screen.height/1.34f),(Screen.width/5.65f),(Screen.height/15)),"Go downstairs"))
				{
					BlackIn.blackin = true;
					AudioSource audio = GetComponent<AudioSource>();
					audio.Play();
					TextHallway.hallwayText = 3;
					StartCoroutine("Down");
					ButHall.hallText = 2;
				}
				if (GUI.Button (new Rect ((Screen.width/63.5f),(Screen.height/1.095f),(Screen.width/5),(Screen.height/15)),"Enter the 201")) {
					BlackIn.blackin = true;
					AudioSource audio = GetComponent<AudioSource>();
					audio.Play();
					TextHallway.hallwayText = 3;
					StartCoroutine("Bobina");
				}
				if(!Phone.openPicMan){
					if (GUI.Button (new Rect ((Screen.width/63.5f),(Screen.height/1.2f),(Screen.width/5),(Screen.height/15)),"Enter the 202")) {
						closeDoorLeftAud.Play();
						TextHallway.closeDoorText = true;
					}
				}
				if(Phone.openPicMan){
					if (GUI.Button (new Rect ((Screen.width/63.5f),(Screen.height/1.2f),(Screen.width/5),(Screen.height/15)),"Enter the 202")) {
						opendoorHallway = false;
						BlackIn.blackin = true;
						AudioSource audio = GetComponent<AudioSource>();
						audio.Play();
						StartCoroutine("HandSome");
					}
				}
				if(!Open203.openDoor203){
					if (GUI.Button (new Rect ((Screen.width/63.5f),(Screen.height/1.325f),(Screen.width/5),(Screen.height/15)),"Enter the 203")) {
						closeDoorLeftAud.Play();
						TextHallway.closeDoorText = true;
					}
				}
				if(Open203.openDoor203){
					if (GUI.Button (new Rect ((Screen.width/63.5f),(Screen.height/1.325f),(Screen.width/5),(Screen.height/15)),"Enter the 203")) {
						if(!runMan.runManDead){
							if(AtticHole.gone||Inventory.keyWoods == true)
							{
								runMan.startManRun = true;
							}
							else{
								BlackIn.blackin = true;
								AudioSource audio = GetComponent<AudioSource>();
								audio.Play();
								StartCoroutine("Hore");
							}
						}
						else{
							BlackIn.blackin = true;
							AudioSource audio = GetComponent<AudioSource>();
							audio.Play();
							StartCoroutine("Hore");
						}
					}
				}
				if(AtticHole.gone)
				{
					if(GUI.Button (new Rect ((Screen.width/1.655f),(Screen.height/1.34f),(Screen.width/5.65f),(Screen.height/15)),"Mr Wood's Office"))
					{
						if(!runMan.runManDead)
						{
							runMan.startManRun = true;
						}
						else{
							if(runMan.WoodsDoorOpen == false){
								closeDoorLeftAud.Play();
							}
							else
							{
								BlackIn.blackin = true;
								AudioSource audio = GetComponent<AudioSource>();
								audio.Play();
								StartCoroutine("WoodsEnd");
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Each exit coroutine waits 0.5 s so the click sound and BlackIn.blackin can act before
	/// Application.LoadLevel replaces the scene. They are started by their method-name strings, so
	/// renaming one means updating the matching StartCoroutine call.
	/// </summary>
	IEnumerator Down () {
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel ("Scane12");	
	}
	IEnumerator Attic () {
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel ("Scane20");	
	}
	IEnumerator Bathroom () {
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel ("Scane14");	
	}
	IEnumerator Dinning () {
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel ("Scane16");	
	}
	IEnumerator Janitor () {
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel ("Scane18");
	}
	IEnumerator Bobina () {
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel ("Scane15");	
	}
	IEnumerator HandSome () {
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel ("Scane17");	
	}
	IEnumerator Hore () {
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel ("Scane19");	
	}
	IEnumerator WoodsEnd () {
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel ("Scane21");		
	}
}
