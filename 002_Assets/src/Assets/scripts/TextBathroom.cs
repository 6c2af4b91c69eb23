/*
 * Unless Inventory.hideText is set, each OnGUI pass draws an empty box across the lower screen and
 * picks one caption from shared static flags. Other scripts drive it by writing those flags:
 * BathroomGhost and Water set TextBath to an event code and reset it to 0 from coroutines, while
 * scaleHead, tolkanSliv, aOpen and BathroomGhost.TextSoda raise their own booleans. When TextBath
 * is 0, the booleans choose the head, curtain, water, soda or entry caption. A nonzero TextBath
 * shows its event caption only while those booleans are false. Inventory.lang selects Russian (1)
 * or English (2) strings.
 */
using UnityEngine;

public class TextBathroom : MonoBehaviour {
	/// <summary>
	/// Event caption code: 1 cabinet held shut, 2 water turned on, 3 ghost appears, 4 soda wetted,
	/// 0 none. Because it is static it outlives scene loads, so the setters' coroutines must return
	/// it to 0 or the flag-driven captions stay hidden.
	/// </summary>
	public static int TextBath = 0;
	public GUISkin Woods_gui;


	void Start () 
	{

	}

	void Update () 
	{

	}

	void OnGUI()
	{
		// BathroomGhost sets hideText while the cabinet close-up is open, hiding box and caption;
		// ButBathroom hides its back button on the same flag.
		if (Inventory.hideText == false)
		{
			//View my Customized GUI
			GUI.skin = Woods_gui;	
			GUIStyle LabelStyle = Woods_gui.GetStyle("Label");
			// GetStyle hands back the skin's own style object, so this size is kept by the skin;
			// it is reassigned every pass so the smaller size set further down does not carry into
			// the next frame.
			LabelStyle.fontSize = Screen.width/Inventory.LabelSize;
			// At 1920x1080 the box spans about x 436, y 885, width 1067, height 180, and the label
			// rect used below (about 468, 900, 1011, 166) sits inside it.
			GUI.Box(new Rect(Screen.width/4.4f,Screen.height/1.22f,Screen.width/1.8f,Screen.height/6),string.Empty);

		
			if (Inventory.lang == 1)
			{
				// The conditions are mutually exclusive, so at most one caption is drawn per pass;
				// the head caption wins over curtain and water because those require scaleHeadText
				// false.
				if (scaleHead.scaleHeadText == true && BathroomGhost.TextSoda == false && TextBath == 0)			//При втыкании голвы выводится соответствующий текст
				{
					GUI.Label(new Rect(Screen.width/4.1f,Screen.height/1.2f,Screen.width/1.9f,Screen.height/6.5f),"Вы втыкаете скальпель в сгнившую голову, ничего не происходит. Для чего вы сделали это? Похоже вы начинаете терять рассудок.");
				}

				if (scaleHead.scaleHeadText == false && tolkanSliv.tolkanSlivText == false && aOpen.shtorOpenText == true && BathroomGhost.TextSoda == false && TextBath == 0)     //При открытии шторки выводится текст
				{
					GUI.Label(new Rect(Screen.width/4.1f,Screen.height/1.2f,Screen.width/1.9f,Screen.height/6.5f),"О черт! В ванной лежит полуразложившаяся голова. Что происходит в этом доме?!");
				}

				if (scaleHead.scaleHeadText == false && tolkanSliv.tolkanSlivText == true && BathroomGhost.TextSoda == false && TextBath == 0)    //При открытии воды водится текст
				{
					GUI.Label(new Rect(Screen.width/4.1f,Screen.height/1.2f,Screen.width/1.9f,Screen.height/6.5f),"Несмотря на всю запущенность этого дома, вода в нем по прежнему есть.");
				}

				if (scaleHead.scaleHeadText == false && tolkanSliv.tolkanSlivText == false && BathroomGhost.TextSoda == true && TextBath == 0)    //При взятии соды выводится текст
				{
					GUI.Label(new Rect(Screen.width/4.1f,Screen.height/1.2f,Screen.width/1.9f,Screen.height/6.5f),"Вы взяли из шкафчика пакет пищевой соды, ядреная штука.");
				}

				// TextBath 1 comes from the first click on the ghost collider before the ghost has
				// appeared.
				if (scaleHead.scaleHeadText == false && tolkanSliv.tolkanSlivText == false && BathroomGhost.TextSoda == false && TextBath == 1)    //При тыкании на шкафчик выводится текст
				{
					GUI.Label(new Rect(Screen.width/4.1f,Screen.height/1.2f,Screen.width/1.9f,Screen.height/6.5f),"Вы пытаетесь открыть шкафчик, но ощущение будто что-то держит ручку с другой стороны.");
				}

				// Water clears scaleHeadText, tolkanSlivText and TextSoda before writing 2 or 4,
				// so these event captions are not blocked.
				if (scaleHead.scaleHeadText == false && tolkanSliv.tolkanSlivText == false && BathroomGhost.TextSoda == false && TextBath == 2)    //При взятии воды выводится текст
				{
					GUI.Label(new Rect(Screen.width/4.1f,Screen.height/1.2f,Screen.width/1.9f,Screen.height/6.5f),"Вода есть, но она темноватого цвета, не думаю что стоит ее пить.");
				}

				// BathroomGhost sets 3 at 3.5 s after entry and clears it 6 s later (1.5 + 4.5).
				if (scaleHead.scaleHeadText == false && tolkanSliv.tolkanSlivText == false && BathroomGhost.TextSoda == false && TextBath == 3)    //При появлении призрака выводится текст
				{
					GUI.Label(new Rect(Screen.width/4.1f,Screen.height/1.2f,Screen.width/1.9f,Screen.height/6.5f),"Что это было? Дверь шкафчика выбила призрачная фигура и просочилась через закрытое окно. Вы застыли в страхе.");
				}

				if (scaleHead.scaleHeadText == false && tolkanSliv.tolkanSlivText == false && BathroomGhost.TextSoda == false && TextBath == 4)    //При соде с водой выводится текст
				{
					GUI.Label(new Rect(Screen.width/4.1f,Screen.height/1.2f,Screen.width/1.9f,Screen.height/6.5f),"Теперь сода стала вязкой, отличное чистящее средство.");
				}
				// Integer pixels, e.g. 20 at 1040 wide; in this pass only the entry description,
				// drawn last, uses it.
				LabelStyle.fontSize = Screen.width/52;
				// Shown only when no flag or event is active; aOpen clears shtorOpenText at scene
				// start and 5 s after the head is first seen, so this text returns afterwards.
				if (scaleHead.scaleHeadText == false && tolkanSliv.tolkanSlivText == false && aOpen.shtorOpenText == false 
				&& BathroomGhost.TextSoda == false && TextBath == 0)    //При входе выводится текст
				{
					GUI.Label(new Rect(Screen.width/4.1f,Screen.height/1.2f,Screen.width/1.9f,Screen.height/6.5f),"Перед вами ванная комната. Со старой стены обвалилась часть штукатурки, обнажив при этом кирпичную кладку. Кажеться здесь пахнет гнилью - вы прикрываете нос в попытке больше не ощущать эту вонь.");
				}
			}


			// Same conditions as the Russian branch but without the font-size change, so every
			// English caption uses Inventory.LabelSize; any other lang value leaves only the empty
			// box.
			if (Inventory.lang == 2)
			{
				if (scaleHead.scaleHeadText == true && BathroomGhost.TextSoda == false && TextBath == 0)		//При втыкании голвы выводится соответствующий текст
				{
					GUI.Label(new Rect(Screen.width/4.1f,Screen.height/1.2f,Screen.width/1.9f,Screen.height/6.5f),"You cut the head with a scalpel. Why did you do this? Looks like you're going crazy.");
				}

				if (scaleHead.scaleHeadText == false && tolkanSliv.tolkanSlivText == false && aOpen.shtorOpenText == false && BathroomGhost.TextSoda == false && TextBath == 0)     //При входе выводится текст
				{
					GUI.Label(new Rect(Screen.width/4.1f,Screen.height/1.2f,Screen.width/1.9f,Screen.height/6.5f),"It's a small bathroom. Wall is damaged, and you can see a facade. It smells horrible here. You cover your nose to avoid the smell");
				}

				if (scaleHead.scaleHeadText == false && tolkanSliv.tolkanSlivText == false && aOpen.shtorOpenText == true && BathroomGhost.TextSoda == false && TextBath == 0)     //При открытии шторки выводится текст
				{
					GUI.Label(new Rect(Screen.width/4.1f,Screen.height/1.2f,Screen.width/1.9f,Screen.height/6.5f),"Damn it! There is a rotten head in a tub! What a hell?!");
				}

				if (scaleHead.scaleHeadText == false && tolkanSliv.tolkanSlivText == true && BathroomGhost.TextSoda == false && TextBath == 0)    //При открытии воды водится текст
				{
					GUI.Label(new Rect(Screen.width/4.1f,Screen.height/1.2f,Screen.width/1.9f,Screen.height/6.5f),"Well, at least it has water. Works fine.");
				}

				if (scaleHead.scaleHeadText == false && tolkanSliv.tolkanSlivText == false && BathroomGhost.TextSoda == true && TextBath == 0)    //При взятии соды выводится текст
				{
					GUI.Label(new Rect(Screen.width/4.1f,Screen.height/1.2f,Screen.width/1.9f,Screen.height/6.5f),"You pick up a baking soda.");
				}

				if (scaleHead.scaleHeadText == false && tolkanSliv.tolkanSlivText == false && BathroomGhost.TextSoda == false && TextBath == 1)    //При тыкании на шкафчик выводится текст
				{
					GUI.Label(new Rect(Screen.width/4.1f,Screen.height/1.2f,Screen.width/1.9f,Screen.height/6.5f),"You try to open the shelf but it's tightly locked");
				}

				if (scaleHead.scaleHeadText == false && tolkanSliv.tolkanSlivText == false && BathroomGhost.TextSoda == false && TextBath == 2)    //При взятии воды выводится текст
				{
					GUI.Label(new Rect(Screen.width/4.1f,Screen.height/1.2f,Screen.width/1.9f,Screen.height/6.5f),"Well, at least it has water. Looks cloudy. It.s not the best idea to drink it.");
				}

				if (scaleHead.scaleHeadText == false && tolkanSliv.tolkanSlivText == false && BathroomGhost.TextSoda == false && TextBath == 3)    //При появлении призрака выводится текст
				{
					GUI.Label(new Rect(Screen.width/4.1f,Screen.height/1.2f,Screen.width/1.9f,Screen.height/6.5f),"What was that? A ghost rushed out of the shelf! It leak through the window. You are paralyzed with fear.");
				}

				if (scaleHead.scaleHeadText == false && tolkanSliv.tolkanSlivText == false && BathroomGhost.TextSoda == false && TextBath == 4)    //При соде с водой выводится текст
				{
					GUI.Label(new Rect(Screen.width/4.1f,Screen.height/1.2f,Screen.width/1.9f,Screen.height/6.5f),"Soda is viscous now. A good cleaning resource");
				}
			}


		}
	}
}
