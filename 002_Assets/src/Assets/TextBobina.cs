/*
 * Shows the caption box at the bottom of the room view and, while a tape plays, scrolls that
 * tape's transcript. Which caption shows depends on static flags that other classes own:
 * cartinaPush.cartinText for the pictures, the pickup flags on TakeScalpel and TakeBobina,
 * PlayBobina.playerPlay for playback, and Inventory.lang and Inventory.bobinaKol for language and
 * tape number. OnGUI redraws every caption whose conditions match. Update starts one auto-scroll
 * coroutine per playback, and that coroutine writes scrollViewVector for OnGUI to read. Clicking
 * the second picture sets caption 6 and starts a five-second timer that replaces it with caption
 * 10.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class TextBobina : MonoBehaviour {

	/// <summary>
	/// Skin applied before drawing; its Label style also gets its font size rescaled on every OnGUI
	/// call.
	/// </summary>
	public GUISkin Woods_gui;
	/// <summary>
	/// Picks the tape recorder description caption; Start resets it, and this class never sets it
	/// true.
	/// </summary>
	public static bool playerPushText;
	/// <summary>
	/// Latch so Update starts the scroll coroutine only once per playback. This class only ever
	/// sets it true, so a later playback scrolls again only after it has been cleared somewhere
	/// else.
	/// </summary>
	public static bool textSlide;
	/// <summary>
	/// Collider of the scene object named PictureCol, tested directly by a ray on each click.
	/// </summary>
	private BoxCollider PictureCol;
	/// <summary>
	/// Scroll offset of the transcript view. The coroutines write it, and OnGUI both reads it and
	/// stores back what BeginScrollView returns.
	/// </summary>
	private Vector2 scrollViewVector = new Vector2(0, 0);

	void Start () {
		playerPushText = false;
		// A scalpel or tape that is already held in Inventory clears its pickup flag, so its
		// pickup caption does not show when this object starts.
		if (Inventory.scalpelNum > 0) TakeScalpel.scalpText = false;
		if (Inventory.bobinaNum > 0) TakeBobina.bobinaText = false;
			
		// Needs a scene object named PictureCol with a BoxCollider; otherwise GetComponent is
		// called on null and Start throws.
		PictureCol = GameObject.Find("PictureCol").GetComponent<BoxCollider>();
	}

	void Update () 
	{
		// Runs on the first frame of playback, while the latch is still clear.
		if (PlayBobina.playerPlay && !textSlide)
		{
			// Returns to the top so each new playback starts the transcript from its first line.
			scrollViewVector = new Vector2(0, 0);
			// Russian text: tapes 1, 2 and 4 share Time, and tape 3, whose transcript is taller,
			// uses Time2. Any other tape number starts no coroutine but still sets the latch.
			if (Inventory.lang == 1)
			{
				if (Inventory.bobinaKol == 1 || Inventory.bobinaKol == 2 || Inventory.bobinaKol == 4) StartCoroutine("Time");
				if (Inventory.bobinaKol == 3) StartCoroutine("Time2");
				textSlide = true;
			}
			// English text: tapes 2 and 3 share TimeEng2, and tapes 1 and 4 each get their own
			// scroll speed and limit. If lang is neither 1 nor 2, the latch stays clear and this
			// block is retried every frame.
			if (Inventory.lang == 2)
			{
				if (Inventory.bobinaKol == 1) StartCoroutine("TimeEng1");
				if (Inventory.bobinaKol == 2 || Inventory.bobinaKol == 3) StartCoroutine("TimeEng2");
				if (Inventory.bobinaKol == 4) StartCoroutine("TimeEng4");
				textSlide = true;
			}

		}

		if (Input.GetMouseButtonDown (0)){
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			// Collider.Raycast tests only this collider, so other colliders in front of the
			// picture do not block the click; hits farther than 100 units are ignored.
			if (PictureCol.Raycast (ray, out hit, 100.0f))
			{


				cartinaPush.cartinText = 6;

				// Stopping by name first means repeated clicks restart the five-second countdown
				// instead of running two timers at once.
				StopCoroutine("TimeText");
				StartCoroutine("TimeText");
				
			}
		}
	}

	/// <summary>
	/// Unity calls OnGUI several times per frame (layout and repaint events), so every caption is
	/// rebuilt from the current flags on each call.
	/// </summary>
	void OnGUI () 
	{
		if (!Inventory.hideText)
		{
			GUI.skin = Woods_gui;
			GUIStyle elementStyle = Woods_gui.GetStyle("Label");
			// Font size follows screen width, e.g. a 1920-pixel-wide screen with LabelSize 60
			// gives 32-point text.
			elementStyle.fontSize = Screen.width / Inventory.LabelSize;
			
			// Caption frame sized from the screen, e.g. at 1920x1080 it sits at (436, 885) and is
			// about 1067x180 pixels.
			GUI.Box (new Rect (Screen.width / 4.4f, Screen.height / 1.22f, Screen.width / 1.8f, Screen.height / 6f), "");
			
			// --- Первая рус ---
			if (Inventory.lang == 1)
			{
				// The recorder caption needs only that no tape is playing. Every picture caption
				// requires playerPushText to be false, so this caption takes their place.
				if (playerPushText && !PlayBobina.playerPlay)
				{
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "Новомодный магнитофон, теперь такие есть практически у всех. Похоже он работает, но вы не видите шнура питания. И слота для батареек тоже не видно...");
				}
				
				// The opening room caption (cartinText 0) also waits for ShowDoll.dollaud to be
				// false, which the other picture captions do not check.
				if (cartinaPush.cartinText == 0 && !TakeScalpel.scalpText && !TakeBobina.bobinaText && !playerPushText && !ShowDoll.dollaud && !PlayBobina.playerPlay)
				{
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "Вы попадаете в небольшую комнату. Здесь холодно, но запах приятный. Пока, наверное самое приятное для вас место в доме. На стенах висят картины, посреди комнаты стоит кровать, чуть левее магнитофон.");
				}
				if (cartinaPush.cartinText == 1 && !TakeScalpel.scalpText && !TakeBobina.bobinaText && !playerPushText && !PlayBobina.playerPlay)
				{
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "Реплика картины Иеронима Босха <Увенчание терновым венцом>. Висит не ровно, было бы хорошо поправить ее.");
				}
				if (cartinaPush.cartinText == 3 && !TakeScalpel.scalpText && !TakeBobina.bobinaText && !playerPushText && !PlayBobina.playerPlay)
				{
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "Вы едва касетесь картины как она с грохотом валится на пол и открывает обзору старинный сейф.");
				}
				if (cartinaPush.cartinText == 10 && !TakeScalpel.scalpText && !TakeBobina.bobinaText && !playerPushText && !PlayBobina.playerPlay)
				{
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "Комната пуста, за окном мерно идет дождь, кровать манит вас в сон, но вы опасаетесь, что если уснете, то не проснетесь.");
				}
				if (cartinaPush.cartinText == 4 && !TakeScalpel.scalpText && !TakeBobina.bobinaText && !playerPushText && !PlayBobina.playerPlay)
				{
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "Зайдя в комнату вы обнаруживаете ту самую куклу. Здесь стало очень холодно, похоже что даже запах в комнате резко ухудшился. Вам кажется что кукла сверлит вас своим пронзительным взглядом.");
				}
				if (cartinaPush.cartinText == 5 && !TakeScalpel.scalpText && !TakeBobina.bobinaText && !playerPushText && !PlayBobina.playerPlay)
				{
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "Вы попытались взять куклу, грянул гром вам показалось, что в свете молнии вы увидели силуэт.");
				}
				if (cartinaPush.cartinText == 6 && !TakeScalpel.scalpText && !TakeBobina.bobinaText && !playerPushText && !PlayBobina.playerPlay)
				{
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "Картина не известного вам автора, ничего особенного.");
				}
				// The two pickup captions exclude each other. If both flags are set, neither
				// shows, and no picture caption shows either, because those require both flags
				// false.
				if (TakeScalpel.scalpText && !TakeBobina.bobinaText && !playerPushText && !PlayBobina.playerPlay)
				{
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "Вы берете ржавый скальпель, однако он не потерял своей остроты.");
				}
				if (TakeBobina.bobinaText && !TakeScalpel.scalpText && !playerPushText && !PlayBobina.playerPlay)
				{
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "Вы подбираете с кровати старую бобину, интересно что на ней.");
				}
				//--- Play 1
				if (PlayBobina.playerPlay && Inventory.bobinaKol == 1)
				{
					// The viewport is height/7.1 tall and the content height/2.4, e.g. 152 and 450
					// pixels at 1080 high, leaving about 298 pixels to scroll. GUIStyle.none hides
					// both scrollbars, so the view moves only as the coroutine changes
					// scrollViewVector.
					scrollViewVector = GUI.BeginScrollView(new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.8f, Screen.height / 7.1f), scrollViewVector, 
					                                       new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 2f, Screen.height / 2.4f), GUIStyle.none, GUIStyle.none);
					
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 2.4f), "Прошла неделя с момента моего приезда в гостиницу. Тут просто рай для исследователей паранормальных явлений! Я попросил заселить меня в комнату где жила та религиозная мамаша о которой писали в газетах. Атмосфера тут просто непередаваемая. Я сдружился с Мэри Вудс. Мистер Вудс явно уделяет ей мало внимания. Я привез с собой подзорную трубу и вечерами мы с Мэри наблюдаем за звездами. Вудсу это не нравится и он запирает обеденную на ночь, но мы раздобыли дубликат ключа и спрятали в бочок унитаза, на всякий случай.");
					
					GUI.EndScrollView();
				}
				//--- Play 2
				if (PlayBobina.playerPlay && Inventory.bobinaKol == 2)
				{
					scrollViewVector = GUI.BeginScrollView(new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.8f, Screen.height / 7.1f), scrollViewVector, 
					                                       new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 2f, Screen.height / 2.4f), GUIStyle.none, GUIStyle.none);
					
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 2.4f), "Вчера приехал странный постоялец, пообещал расплатиться утром, после ночлега. Ночью я проснулся от грохота в коридоре и выбежал на шум. Мистер Вудс выбивал дух из нового постояльца посреди коридора. Оказалось что постоялец был бродягой наркоманом. Выкрал ключ от аптечки в надежде разжиться опиатами. Я предложил сдать его властям, но Вудс сказал что разберется сам. Завел парня в обеденную и закрыл дверь. Я не стал вмешиваться. Утром бедняги и след простыл, а вот ключа от аптечки при нем так и не нашли.");
					
					GUI.EndScrollView();
				}
				//--- Play 3
				if (PlayBobina.playerPlay && Inventory.bobinaKol == 3)
				{
					// Tape 3's content is taller (height/2.1, about 514 pixels at 1080), which is
					// why Time2 scrolls further, to height/3.
					scrollViewVector = GUI.BeginScrollView(new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.8f, Screen.height / 7.1f), scrollViewVector, 
					                                       new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 2f, Screen.height / 2.1f), GUIStyle.none, GUIStyle.none);
					
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 2.1f), "Вот уже год я живу в гостинице Вудс. Ночью меня мучают кошмары, да такие что словами не выразить. К нам в 202 заселился молодой человек из Англии - Найджел Вэлд. Он путешествует и изучает химическую структуру земли. Вудс попросил его заняться выведением неведанной мной ранее формулы. При смешивание химикатов произошел взрыв и парню перекосило все лицо. Он поначалу убивался горем, но после того как Вудс нарисовал его портрет, будто бы потерял рассудок. Сидел у портрета все время и бормотал непрерывно английское слово - handsome, а потом и вовсе закрылся в своей комнате, достучаться до него можно было только позвонив по телефону.");
					
					GUI.EndScrollView();
				}
				//--- Play 4
				if (PlayBobina.playerPlay && Inventory.bobinaKol == 4)
				{
					// Tape 4's content is shorter (height/3), but Update still gives it the same
					// Time coroutine as tapes 1 and 2.
					scrollViewVector = GUI.BeginScrollView(new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.8f, Screen.height / 7.1f), scrollViewVector, 
					                                       new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 2f, Screen.height / 3f), GUIStyle.none, GUIStyle.none);
					
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 3f), "*Пииип* Раз два три, раз два, где эта кнопка *Пииип* ааа, это Пакстон, уборщик. Мистер вудс знает о ваших с Мери отношениях Норман, скоро произойдет что-то страшное. Я знаю что вы любите Мери, поэтому прошу вас, хватайте ее и детей и убегайте отсюда. Вудс ужасно зол! Он запер бедную Мэри в 203 комнате, я спрячу запасной ключь от комнаты в свою шкатулку. В ней три замка. Комбинации от замков вы найдете в моих записках. Прощайте Норман!");
					
					
					GUI.EndScrollView();
				}
				
			}
			//--- Первая рус ---
			
			// --- Первая Eng ---
			if (Inventory.lang == 2)
			{
				// The English block repeats the Russian conditions one for one; only the strings
				// differ, plus tape 4's content height of height/2.9.
				if (playerPushText && !PlayBobina.playerPlay)
				{
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "This is a modern type recorder. It can playback records. Doesn't seem to have a wires or batteries but a light indicates that it is ON.");
				}
				
				if (cartinaPush.cartinText == 0 && !TakeScalpel.scalpText && !TakeBobina.bobinaText && !playerPushText && !ShowDoll.dollaud && !PlayBobina.playerPlay)
				{
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "A small room it's cold here but smells good. Pictures on the walls. You see a recorder beside the bed. This room is quiet and calming.");
				}
				if (cartinaPush.cartinText == 1 && !TakeScalpel.scalpText && !TakeBobina.bobinaText && !playerPushText && !PlayBobina.playerPlay)
				{
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "This is a replica of Hieronymus Boschs <Christ Crowned with Thorns>. It's hanging crookedly, it would be better to place it right.");
				}
				if (cartinaPush.cartinText == 3 && !TakeScalpel.scalpText && !TakeBobina.bobinaText && !playerPushText && !PlayBobina.playerPlay)
				{
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "You touch the frame and picture falls down. You see an old safe locker.");
				}
				if (cartinaPush.cartinText == 10 && !TakeScalpel.scalpText && !TakeBobina.bobinaText && !playerPushText && !PlayBobina.playerPlay)
				{
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "Room is empty. A silent rain behind the window. You think about a sleep, but you affraid that it would be your last sleep.");
				}
				if (cartinaPush.cartinText == 4 && !TakeScalpel.scalpText && !TakeBobina.bobinaText && !playerPushText && !PlayBobina.playerPlay)
				{
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "You see a damned doll on a bed. It's staring right at you. This is wicked, who brought it here? The air suddenly feels colder");
				}
				if (cartinaPush.cartinText == 5 && !TakeScalpel.scalpText && !TakeBobina.bobinaText && !playerPushText && !PlayBobina.playerPlay)
				{
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "You try to pick up the doll, but a lightning strike scares you. ");
				}
				if (cartinaPush.cartinText == 6 && !TakeScalpel.scalpText && !TakeBobina.bobinaText && !playerPushText && !PlayBobina.playerPlay)
				{
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "An old picture. Author is unknown. Nothing special."); 
				}
				if (TakeScalpel.scalpText && !TakeBobina.bobinaText && !playerPushText && !PlayBobina.playerPlay)
				{
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "You pick up a scalpel. It's rusty but still sharp.");
				}
				if (TakeBobina.bobinaText && !TakeScalpel.scalpText && !playerPushText && !PlayBobina.playerPlay)
				{
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 6.5f), "You pick up an old tape. Looks like it was recorded right here.");
				}
				//--- Play 1
				if (PlayBobina.playerPlay && Inventory.bobinaKol == 1)
				{
					scrollViewVector = GUI.BeginScrollView(new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.8f, Screen.height / 7.1f), scrollViewVector, 
					                                       new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 2f, Screen.height / 2.4f), GUIStyle.none, GUIStyle.none);
					
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 2.4f), "A week passed since my arrival. This place is just a treasure for a paranormal activity research. I asked for a room that once were used by a crazy woman with a child. She was in a newspapers. This place carries a unique atmosphere. We’ve made a good friendship with Mary Woods. Mr.Woods should probably pay more attention. I brought my telescope with me and we often observe stars in the night with Mary. Mr. Woods doesn't appreciate this and locks a dining room every night, but we have a spare key. We usually hide it in a toilet bank.");
					
					GUI.EndScrollView();
				}
				//--- Play 2
				if (PlayBobina.playerPlay && Inventory.bobinaKol == 2)
				{
					scrollViewVector = GUI.BeginScrollView(new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.8f, Screen.height / 7.1f), scrollViewVector, 
					                                       new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 2f, Screen.height / 2.4f), GUIStyle.none, GUIStyle.none);
					
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 2.4f), "A new guest arrived yesterday. He was tired and promised to pay after a plenty of sleep. I woke up in the middle of the night because of the noise that was coming from the corridor. Mr. Woods was beating the shit out of our new guest. It turned that the guest was just a junkie. He stole a medkit key in order to find some stuff there. I suggested to call the cops but Woods said that there's no need to. He grabbed a guy and threw him into a dining room than entered himself and locked the door. The next morning there was no sign of a guy nor the medkit key. I still wonder where it might be.");
					
					GUI.EndScrollView();
				}
				//--- Play 3
				if (PlayBobina.playerPlay && Inventory.bobinaKol == 3)
				{
					scrollViewVector = GUI.BeginScrollView(new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.8f, Screen.height / 7.1f), scrollViewVector, 
					                                       new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 2f, Screen.height / 2.1f), GUIStyle.none, GUIStyle.none);
					
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 2.1f), "It's been a year since i moved in here. I see horrible dreams, can't really describe them. 202 is being occupied by an Englishman Nigel Weld. He is a chemist traveling around the world, learning things. Woods asked him to derive a formula that I never seen before. An accident happened during the experiment and Nigel's face got messed up. He felt into depression, and after Woods made a portrait of him totally lost his mind. Sitting in his room moaning only one word - handsome. After some time he locked his self in 202. The only way to reach him was to use the phone.");
					
					GUI.EndScrollView();
				}
				//--- Play 4
				if (PlayBobina.playerPlay && Inventory.bobinaKol == 4)
				{
					scrollViewVector = GUI.BeginScrollView(new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.8f, Screen.height / 7.1f), scrollViewVector, 
					                                       new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 2f, Screen.height / 2.9f), GUIStyle.none, GUIStyle.none);
					
					GUI.Label (new Rect (Screen.width / 4.1f, Screen.height / 1.2f, Screen.width / 1.9f, Screen.height / 2.9f), "*Beep* One two, One two where is goddamn button. *Beep* Ah… This is Paxton, the Janitor. Mister Woods know about your relationship with Mary Norman. Something bad is going to happen soon. I know that you love Mary, and that’s why i will ask you to take her and the kids and run away. Woods is in anger. He locked poor Mary in 203. I will hide the key in my casket. It has three locks. You will find codes in my notes. Good luck Norman."); 
					
					GUI.EndScrollView();
				}
				
			}
			//--- Первая Eng ---
		}
	}

	/// <summary>
	/// Auto-scroll for Russian tapes 1, 2 and 4, moving the view from 0 down to a quarter of the
	/// screen height.
	/// </summary>
	IEnumerator Time ()
	{
		// Holds the top of the transcript for four seconds before scrolling starts.
		yield return new WaitForSeconds(4);
		float i = 0;
		// The step is height/6500 and the limit height/4, so the step count is always 6500/4 =
		// 1625, whatever the resolution. At 1080 high that means 0.166-pixel steps up to 270.
		while (i < Screen.height / 4f)
		{
			// When playback has stopped, the loop no longer yields, so i runs to its limit within
			// the same frame and the coroutine ends without moving the view.
			if (PlayBobina.playerPlay)
			{
				scrollViewVector = new Vector2 (0, i);
				// WaitForSeconds resumes no sooner than the next frame, so this runs about one
				// step per frame: 1625 steps take roughly 27 seconds at 60 fps.
				yield return new WaitForSeconds(0.005f);
			}
			
			i += Screen.height / 6500f;
		}
	}

	/// <summary>
	/// Russian tape 3: step height/6000 up to height/3, which is 2000 steps.
	/// </summary>
	IEnumerator Time2 ()
	{
		yield return new WaitForSeconds(4);
		float i = 0;
		while (i < Screen.height / 3f)
		{
			if (PlayBobina.playerPlay)
			{
				scrollViewVector = new Vector2 (0, i);
				yield return new WaitForSeconds(0.005f);
			}
			
			i += Screen.height / 6000f;
		}
	}

	/// <summary>
	/// English tape 1: step height/9000 up to height/4, which is 2250 steps, slower than the
	/// Russian version.
	/// </summary>
	IEnumerator TimeEng1 ()
	{
		yield return new WaitForSeconds(4);
		float i = 0;
		while (i < Screen.height / 4f)
		{
			if (PlayBobina.playerPlay)
			{
				scrollViewVector = new Vector2 (0, i);
				yield return new WaitForSeconds(0.005f);
			}
			
			i += Screen.height / 9000f;
		}
	}

	/// <summary>
	/// English tapes 2 and 3: step height/9000 up to height/3.7, about 2433 steps.
	/// </summary>
	IEnumerator TimeEng2 ()
	{
		yield return new WaitForSeconds(4);
		float i = 0;
		while (i < Screen.height / 3.7f)
		{
			if (PlayBobina.playerPlay)
			{
				scrollViewVector = new Vector2 (0, i);
				yield return new WaitForSeconds(0.005f);
			}
			
			i += Screen.height / 9000f;
		}
	}

	/// <summary>
	/// English tape 4: step height/11000 up to height/4.5, about 2444 steps.
	/// </summary>
	IEnumerator TimeEng4 ()
	{
		yield return new WaitForSeconds(4);
		float i = 0;
		while (i < Screen.height / 4.5f)
		{
			if (PlayBobina.playerPlay)
			{
				scrollViewVector = new Vector2 (0, i);
				yield return new WaitForSeconds(0.005f);
			}
			
			i += Screen.height / 11000f;
		}
	}

	
	/// <summary>
	/// Countdown for the second picture's caption: 50 waits of 0.1 seconds, about five seconds in
	/// all, before caption 10 is set.
	/// </summary>
	IEnumerator TimeText ()
	{
		int i = 0;
		while (i < 50)
		{
			yield return new WaitForSeconds(0.1f);
			// Stops itself once another caption has replaced 6.
			if (cartinaPush.cartinText != 6) StopCoroutine("TimeText");
			i++;
		}
		// Caption 10 is the empty-room text that shows after the picture caption times out.
		cartinaPush.cartinText = 10;
		
	}


}
