/*
 * Draws a localized caption for the dining room at the bottom of the screen and lets a left click
 * on the telescope swap in the telescope's description for five seconds. OnGUI reads the static
 * manFallText number, the ManFall.manFallText flag and the Inventory settings to choose the
 * caption. Update writes 9 into manFallText when the telescope is clicked, and the TimeText
 * coroutine later resets it to 0 or 6. Because manFallText is static, every instance and any other
 * script share the same caption state.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TextDinner : MonoBehaviour 
{
	/// <summary>
	/// Caption index shared across the scene: 0 to 9 each select one caption, and any other value
	/// leaves the box empty.
	/// </summary>
	public static int manFallText;
	/// <summary>
	/// Collider on the object named "tele", cached in Start so each click tests only this collider.
	/// </summary>
	private BoxCollider telescop;

	public GUISkin Woods_gui;

	/// <summary>
	/// Runs on every GUI event and redraws the box and caption from the current static state, so a
	/// change to manFallText shows up on the next repaint.
	/// </summary>
	private void OnGUI ()
	{
		if (!Inventory.hideText)
		{
		GUI.skin = Woods_gui;
		
		// The style is fetched from the assigned skin, so the new font size applies to every label
		// drawn with this skin. At 1920 pixels wide with LabelSize 60, the size is 1920 / 60 = 32
		// in integer division.
		GUIStyle newStyle = Woods_gui.GetStyle("Label");
		newStyle.fontSize = Screen.width / Inventory.LabelSize;

		// All sizes are fractions of the screen. At 1920x1080 the box starts at about (436, 885)
		// and is about 1067 by 180, and the labels below start slightly inside it at about (468,
		// 900).
		GUI.Box(new Rect(Screen.width / 4.4f, Screen.height / 1.22f, Screen.width / 1.8f, Screen.height / 6f),string.Empty);

		// Value 1 selects the Russian captions and 2 the English ones; any other value draws only
		// the empty box.
		if (Inventory.lang == 1)
		{
			
		// While ManFall.manFallText is true, this caption replaces the numbered ones, because each
		// numbered case also requires that flag to be false.
		if (ManFall.manFallText)
			{
				GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f , Screen.height / 6.5f), ("Вы пытаетесь дотянуться до потолка, но вы не дотягиваетесь, возможно с помощью чего-то..."));
			}

			if (manFallText == 0 && !ManFall.manFallText)
			{
				GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f , Screen.height / 6.5f), ("Это обычная обеденная комната, кажется с потолка что-то капает"));
			}

			if (manFallText == 1 && !ManFall.manFallText)
			{
				GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f , Screen.height / 6.5f), ("Вы ударяете черенком швабры по потолку, трещина становится больше, жидкость начинается капать интенсивней."));
			}

			if (manFallText == 2 && !ManFall.manFallText)
			{
				GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f , Screen.height / 6.5f), ("Трещина лопается и из нее выпадает холодное тело мужчины и со всей силы рушится на стол. У мужчины нет головы. Ваша швабра сломалась под весом трупа."));
			}

			if (manFallText == 5 && !ManFall.manFallText)
			{
				GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f , Screen.height / 6.5f), ("Кажется вам понравился данный процесс. С вами явно что-то не так."));
			}

			if (manFallText == 4 && !ManFall.manFallText)
			{
				GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f , Screen.height / 6.5f), ("Вы намереваетесь сделать надрез, но не находите нужной  причины. А вдруг он заразен?"));
			}

			if (manFallText == 3 && !ManFall.manFallText)
			{
				GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f , Screen.height / 6.5f), ("Вы обыскиваете труп, но ничего больше не находите."));
			}

			if (manFallText == 6 && !ManFall.manFallText)
			{
				GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f , Screen.height / 6.5f), ("Труп источает зловонный запах, в комнате царит гнетущая атмосфера."));
			}

			if (manFallText == 7 && !ManFall.manFallText)
			{
				GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f , Screen.height / 6.5f), ("Вы вглядываетесь в дыру в потолке, возникает ощущение что кто-то смотрит на вас."));
			}

			if (manFallText == 8 && !ManFall.manFallText)
			{
				GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f , Screen.height / 6.5f), ("Включив фонарик вы поняли что это всего лишь трубы, торчащие из дыры."));
			}

			if (manFallText == 9 && !ManFall.manFallText)
			{
				GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f , Screen.height / 6.5f), ("Перед вами старый телескоп, линза разбита поэтому смотреть в него бессмыслено."));
			}
			
		}

		if (Inventory.lang == 2)
		{
		if (ManFall.manFallText)
			{
				GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f , Screen.height / 6.5f), ("You're trying to reach the ceiling, but it's too high. Maybe with something..."));
			}

			if (manFallText == 0 && !ManFall.manFallText)
			{
				GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f , Screen.height / 6.5f), ("Just an ordinary dining room. Table is empty. Something is dripping from the ceiling"));
			}

			if (manFallText == 1 && !ManFall.manFallText)
			{
				GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f , Screen.height / 6.5f), ("You hit ceiling with a broom, the crack became wider."));
			}

			if (manFallText == 2 && !ManFall.manFallText)
			{
				GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f , Screen.height / 6.5f), ("Crack breaks. A headless man falls down on a table. Broom breaks under his weight."));
			}

			if (manFallText == 5 && !ManFall.manFallText)
			{
				GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f , Screen.height / 6.5f), ("You look like you enjoy doing this. You're so messed up!"));
			}

			if (manFallText == 4 && !ManFall.manFallText)
			{
				GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f , Screen.height / 6.5f), ("You're intent to make a cut, but there is no reason to do it. By the way, it may be infected."));
			}

			if (manFallText == 3 && !ManFall.manFallText)
			{
				GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f , Screen.height / 6.5f), ("You search the pockets. Empty."));
			}

			if (manFallText == 6 && !ManFall.manFallText)
			{
				GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f , Screen.height / 6.5f), ("Rotten smell starts to spread, you don't wanna be here."));
			}

			if (manFallText == 7 && !ManFall.manFallText)
			{
				GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f , Screen.height / 6.5f), ("You peek into a hole. You feel like someone looks at you."));
			}

			if (manFallText == 8 && !ManFall.manFallText)
			{
				GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f , Screen.height / 6.5f), ("You turn the flashlight on, and realise that it was just some broken pipes."));
			}

			if (manFallText == 9 && !ManFall.manFallText)
			{
				GUI.Label(new Rect(Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f , Screen.height / 6.5f), ("You see an old telescope. Lens is broken. It's no use."));
			}
		}
		}
	}

	
	void Start () 
	{
		// Needs a scene object named "tele" with a BoxCollider before the first click reaches
		// Update.
		telescop = GameObject.Find("tele").GetComponent<BoxCollider>();
	}
	
	void Update () 
	{
	if (Input.GetMouseButtonDown(0))
	{
		RaycastHit hit;
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // Collider.Raycast checks only the telescope's collider, so objects in front of it do not
        // block the hit. The ray is limited to 100 units from the camera.
        if (telescop.Raycast(ray, out hit, 100.0F))
        {
			manFallText = 9;
			// Stopping by name and then starting again restarts the five-second countdown on each
			// click. Without the stop, an earlier timer could clear the caption too soon.
			StopCoroutine ("TimeText");
			StartCoroutine ("TimeText");
		}
	}
	}

	private IEnumerator TimeText()
	{
		yield return new WaitForSeconds(5);
		// Whatever caption is current after the five seconds is overwritten, even one that was set
		// after the click. The room's idle caption is chosen by ManFall.manfall: 6 if it is set,
		// otherwise 0.
		if (ManFall.manfall)
		{
			manFallText = 6;
		}
		else
		{
			manFallText = 0;
		}
	}
}
