/*
 * Shows the Woods scene narration box and picks its text by the static WoodsText and the language.
 * WoodsText 0 is the intro, 1 Woods' long speech, 2 the reply after running and 3 the text after
 * the shot. When WoodsText becomes 1, Update resets the scroll position once and starts a
 * language-specific coroutine. That coroutine slowly auto-scrolls the speech inside a scroll view
 * with hidden scrollbars. ButWoods writes WoodsText to 2 and 3.
 */
using UnityEngine;
using System.Collections;

public class TextWoods : MonoBehaviour {


	public GUISkin Woods_gui;//скин надписи и кнопок
	/// <summary>
	/// Static: the zero initializer runs once, so reloading the scene keeps the last value.
	/// </summary>
	public static int WoodsText=0;//разные варианты текста

	/// <summary>
	/// Per instance and never cleared, so the auto-scroll starts at most once per instance even if
	/// WoodsText leaves 1 and returns.
	/// </summary>
	bool textSlide;//нужно для блокировки продолжения прокрутки текста
	
	void Start () {
	
	}
	/// <summary>
	/// Written by the scroll coroutines and fed through BeginScrollView each GUI pass, which
	/// returns the position it actually uses.
	/// </summary>
	Vector2 scrollViewVector = new Vector2(0, 0);

	void Update () {
		if(WoodsText==1&&!textSlide){
			scrollViewVector = new Vector2(0, 0);
			if(Inventory.lang==1){
				StartCoroutine("TimeRus");
			}
			if(Inventory.lang==2){
				StartCoroutine("TimeEng");
			}
			textSlide=true;
						}


	}
	

	void OnGUI (){
		if(!Inventory.hideText){
		GUI.skin = Woods_gui;
		GUIStyle itemsPlace1_style = Woods_gui.GetStyle("Label");
		// Integer division of screen width sets the Label font size on the shared skin style.
		itemsPlace1_style.fontSize = Screen.width / Inventory.LabelSize;
		GUI.Box (new Rect (Screen.width/4.4f, Screen.height/1.22f, Screen.width/1.8f, Screen.height/6f), string.Empty);





		// Values of WoodsText other than 0 to 3 draw only the empty box.
		if(Inventory.lang==1){
		if(WoodsText==0){

			GUI.Label(new Rect(Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f, Screen.height/6.5f), "Вы заходите в кабинет, тьма наседает со всех сторон. Никого нет, но вы явно ощущаете чье-то присутствие. Вы вглядываетесь в темноту...");

		}
		

		if(WoodsText==1){
			
			// Viewport height is height/7, content height/2.2 at the same origin; at 1080 that is
			// about 154 versus 491 px, so roughly 337 px of scroll.
			scrollViewVector = GUI.BeginScrollView(new Rect(Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.8f, Screen.height/7f), scrollViewVector, new Rect(Screen.width/4.1f, Screen.height/1.2f, Screen.width/2f, Screen.height/2.2f), GUIStyle.none, GUIStyle.none );
			GUI.Label(new Rect(Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f, Screen.height/2.2f), "Здравствуй сынок, ты все же смог прийти. Как ты уже понял, я не могу покинуть этот дом, но я всеми силами старался, чтобы ты услышал меня и вот ты здесь. Когда я был молод, я был изгнан из города и скитался в лесу, пока не нашел этот дом. В этой самой комнате я нашел древнюю книгу. Книга пророчила мне вечную молодость и бессмертие, но, в свою очередь потребовала от меня определенных жертв. Ты должен понимать это как никто другой. Чтобы завершить начатое, мне понадобится твоя помощь, в свою очередь я обещаю тебе то чего сам так страстно желаю - вечную жизнь. Дай мне руку, сын мой.");
			GUI.EndScrollView();
		}


		if(WoodsText==2){
			GUI.Label(new Rect(Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f, Screen.height/6.5f), "О, зачем бежать от своей судьбы сынок?");
		}

		if(WoodsText==3){
			GUI.Label(new Rect(Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f, Screen.height/6.5f), "Вы удивленно смотрите на Вудса, и вашей груди струится кровь, ваши глаза закрываются");
		}
	}

		if(Inventory.lang==2){
			if(WoodsText==0){
				
				GUI.Label(new Rect(Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f, Screen.height/6.5f), "You enter the cabinet. Darkness grips you. Seems that nobody is here. You gaze into the darkness.");
				
			}



			if(WoodsText==1){
				
				// The English content is shorter (height/2.8, about 386 px at 1080), leaving about
				// 232 px of scroll, while TimeEng aims for height/4.5 = 240.
				scrollViewVector = GUI.BeginScrollView(new Rect(Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.8f, Screen.height/7f), scrollViewVector, new Rect(Screen.width/4.1f, Screen.height/1.2f, Screen.width/2f, Screen.height/2.8f), GUIStyle.none, GUIStyle.none );
				GUI.Label(new Rect(Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f, Screen.height/2.8f), "Welcome son. I'm glad you've made it. As you see, I can't leave this house. I tried my best to summon you here, and here you are. When i was young i was expelled from the city. I was wandering in the forest until i found this house. At this very room I found an ancient book. The book prophesied a eternal life for me. But to obtain it, i must make a sacrifice. You have to understand me son. I need your help to end what was once started. I promise you this, what i desire most. You will obtain eternal youth. Give me a hand my son.");
				GUI.EndScrollView();
			}
			
			
			if(WoodsText==2){
				GUI.Label(new Rect(Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f, Screen.height/6.5f), "There’s no need to run from your fate son");
			}
			
			if(WoodsText==3){
				GUI.Label(new Rect(Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f, Screen.height/6.5f), "You stare at Mr.Woods surprisingly. Blood drains from your chest. Your eyes closes.");
			}
		}
		}
	}
	/// <summary>
	/// After a 4 s pause, moves the view by height/8000 per wait until height/3.3. At 1080 that is
	/// 0.135 px steps toward 327 px, about 2400 steps. A wait cannot be shorter than a frame, so
	/// total time depends on frame rate.
	/// </summary>
	IEnumerator TimeRus (){
	
		
		yield return new WaitForSeconds (4f);
		for(float i=0;i<Screen.height/3.3f;){
			scrollViewVector = new Vector2 (0f, i);
			yield return new WaitForSeconds (0.005f);
			i+=Screen.height/8000f;
		}
		
	}

	/// <summary>
	/// Same scheme for English: steps of height/6000 (0.18 px at 1080) toward height/4.5, about
	/// 1333 steps of at least 0.025 s, so 33 s or more.
	/// </summary>
	IEnumerator TimeEng (){
		
		
		yield return new WaitForSeconds (4f);
		for(float i=0;i<Screen.height/4.5f;){
			scrollViewVector = new Vector2 (0f, i);
			yield return new WaitForSeconds (0.025f);
			i+=Screen.height/6000f;
		}
		
	}
}
