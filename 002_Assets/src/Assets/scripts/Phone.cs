/*
 * Drives an on-screen phone keypad. A click on this object's own collider opens the panel, clicks
 * on the phone1 and phone2 handset sprites switch between them, and clicks on the keys flash them
 * and play tones. Start caches every key, handset and backdrop object by hierarchy path, together
 * with its collider, renderer and audio source, so Update and the coroutines only toggle cached
 * components. While phone2's renderer is on, each key press appends text to dialed and starts
 * Sound, which compares the whole string to four fixed codes to play audio or open a door through
 * ButHallway and openPicMan. A backdrop click that misses the panel closes it and stops every
 * sound, and half-second coroutines delay re-enabling colliders between states.
 */
using UnityEngine;
using System.Collections;

public class Phone : MonoBehaviour 
{
	//звук
	AudioSource oneAud, twoAud , threeAud, fourAud, fiveAud, sixAud, sevenAud, eightAud, nineAud, starAud, nollAud, sendAud, phone1Aud, phone2Aud, phoneAud, gudkiAud, phone202Aud, nine2Aud;
	
	//Желтый телефон
	GameObject one2, two2, three2, four2, five2, six2, seven2, eight2, nine2, star2, noll2, send2;
	BoxCollider oneCol2, twoCol2, threeCol2, fourCol2, fiveCol2, sixCol2, sevenCol2, eightCol2, nineCol2, starCol2, nollCol2, sendCol2;
	SpriteRenderer oneRen2, twoRen2, threeRen2, fourRen2, fiveRen2, sixRen2, sevenRen2, eightRen2, nineRen2, starRen2, nollRen2, sendRen2;

	//Коорды
	GameObject one, two, three, four, five, six, seven, eight, nine, star, noll, send, phone1, phone2, map, health, gudki, phone202, background;
	BoxCollider oneCol, twoCol, threeCol, fourCol, fiveCol, sixCol, sevenCol, eightCol, nineCol, starCol, nollCol, sendCol, phoneCol,  phone1Col, phone2Col, mapCol, healthCol, backgroundCol;
	SpriteRenderer oneRen, twoRen, threeRen, fourRen, fiveRen, sixRen, sevenRen, eightRen, nineRen, starRen, nollRen, sendRen, phone1Ren, phone2Ren;
	/// <summary>
	/// Holds the digits entered on phone2, built by string concatenation. It starts null, and null
	/// plus a number gives just that number's text, so pressing 2, 0, 2 after a reset yields "202".
	/// </summary>
	string dialed;
	
	/// <summary>
	/// Being static, it keeps its value across instances. Sound sets it true the first time the 202
	/// code is accepted, which blocks that branch from running again.
	/// </summary>
	public static bool openPicMan;
	
	//Призвоение начальных параметров
	void Start()
	{
		//Another phone
		
		one2 = GameObject.Find("phone2/1/1.2");
		// GameObject.Find with a slash path follows the named hierarchy and returns only active
		// objects. A missing or inactive object leaves the field null, and the GetComponent calls
		// below then throw.
		two2 = GameObject.Find("phone2/2/2.2");
		three2 = GameObject.Find("phone2/3/3.2");
		four2 = GameObject.Find("phone2/4/4.2");
		five2 = GameObject.Find("phone2/5/5.2");
		six2 = GameObject.Find("phone2/6/6.2");
		seven2 = GameObject.Find("phone2/7/7.2");
		eight2 = GameObject.Find("phone2/8/8.2");
		nine2 = GameObject.Find("phone2/9/9.2");
		star2 = GameObject.Find("phone2/z/z.2");
		noll2 = GameObject.Find("phone2/0/0.2");
		send2 = GameObject.Find("phone2/#/#2");
		
		// The plain key objects carry the collider, renderer and audio source used for clicks. The
		// .2 objects above supply only a renderer that is shown and hidden along with the panel.
		one = GameObject.Find("phone2/1/1");
		two = GameObject.Find("phone2/2/2");
		three = GameObject.Find("phone2/3/3");
		four = GameObject.Find("phone2/4/4");
		five = GameObject.Find("phone2/5/5");
		six = GameObject.Find("phone2/6/6");
		seven = GameObject.Find("phone2/7/7");
		eight = GameObject.Find("phone2/8/8");
		nine = GameObject.Find("phone2/9/9");
		star = GameObject.Find("phone2/z/z");
		noll = GameObject.Find("phone2/0/0");
		send = GameObject.Find("phone2/#/#1");
		phone1 = GameObject.Find("phone1");
		phone2 = GameObject.Find("phone2");
		
		//Casse preview
		
		map = GameObject.Find("hallBlur");
		// hallBlur and hall3 are used only for their colliders. These are switched off while the
		// panel is open and back on by Close2.
		health = GameObject.Find("hall3");
		
		//Easter egg
		
		gudki = GameObject.Find("phone2/gudki");
		phone202 = GameObject.Find("phone2/202");
		
		//background
		
		background = GameObject.Find("hall3Blur");
		
		//Collider
		
		oneCol = one.GetComponent<BoxCollider>();
		twoCol = two.GetComponent<BoxCollider>();
		threeCol = three.GetComponent<BoxCollider>();
		fourCol = four.GetComponent<BoxCollider>();
		fiveCol = five.GetComponent<BoxCollider>();
		sixCol = six.GetComponent<BoxCollider>();
		sevenCol = seven.GetComponent<BoxCollider>();
		eightCol = eight.GetComponent<BoxCollider>();
		nineCol = nine.GetComponent<BoxCollider>();
		starCol = star.GetComponent<BoxCollider>();
		nollCol = noll.GetComponent<BoxCollider>();
		sendCol = send.GetComponent<BoxCollider>();
		phone1Col = phone1.GetComponent<BoxCollider>();
		phone2Col = phone2.GetComponent<BoxCollider>();
		mapCol = map.GetComponent<BoxCollider>();
		healthCol = health.GetComponent<BoxCollider>();
		backgroundCol = background.GetComponent<BoxCollider>();
		
		//SpriteRenderer
		
		oneRen = one.GetComponent<SpriteRenderer>();
		twoRen = two.GetComponent<SpriteRenderer>();
		threeRen = three.GetComponent<SpriteRenderer>();
		fourRen = four.GetComponent<SpriteRenderer>();
		fiveRen = five.GetComponent<SpriteRenderer>();
		sixRen = six.GetComponent<SpriteRenderer>();
		sevenRen = seven.GetComponent<SpriteRenderer>();
		eightRen = eight.GetComponent<SpriteRenderer>();
		nineRen = nine.GetComponent<SpriteRenderer>();
		starRen = star.GetComponent<SpriteRenderer>();
		nollRen = noll.GetComponent<SpriteRenderer>();
		sendRen = send.GetComponent<SpriteRenderer>();
		
		oneRen2 = one2.GetComponent<SpriteRenderer>();
		twoRen2 = two2.GetComponent<SpriteRenderer>();
		threeRen2 = three2.GetComponent<SpriteRenderer>();
		fourRen2 = four2.GetComponent<SpriteRenderer>();
		fiveRen2 = five2.GetComponent<SpriteRenderer>();
		sixRen2 = six2.GetComponent<SpriteRenderer>();
		sevenRen2 = seven2.GetComponent<SpriteRenderer>();
		eightRen2 = eight2.GetComponent<SpriteRenderer>();
		nineRen2 = nine2.GetComponent<SpriteRenderer>();
		starRen2 = star2.GetComponent<SpriteRenderer>();
		nollRen2 = noll2.GetComponent<SpriteRenderer>();
		sendRen2 = send2.GetComponent<SpriteRenderer>();
		
		phone1Ren = phone1.GetComponent<SpriteRenderer>();
		phone2Ren = phone2.GetComponent<SpriteRenderer>();
		
		//AudioSource
		
		oneAud = one.GetComponent<AudioSource>();
		twoAud = two.GetComponent<AudioSource>();
		threeAud = three.GetComponent<AudioSource>();
		fourAud = four.GetComponent<AudioSource>();
		fiveAud = five.GetComponent<AudioSource>();
		sixAud = six.GetComponent<AudioSource>();
		sevenAud = seven.GetComponent<AudioSource>();
		eightAud = eight.GetComponent<AudioSource>();
		nineAud = nine.GetComponent<AudioSource>();
		starAud = star.GetComponent<AudioSource>();
		nollAud = noll.GetComponent<AudioSource>();
		sendAud = send.GetComponent<AudioSource>();
		phone1Aud = phone1.GetComponent<AudioSource>();
		phone2Aud = phone2.GetComponent<AudioSource>();
		// phoneAud and phoneCol come from this script's own object, and phoneCol is the click
		// target that opens the panel.
		phoneAud = GetComponent<AudioSource>();
		gudkiAud = gudki.GetComponent<AudioSource>();
		phone202Aud = phone202.GetComponent<AudioSource>();
		nine2Aud = nine2.GetComponent<AudioSource>();
		phoneCol = GetComponent<BoxCollider>();
	}
	
	//Обновление
	void Update()
	{
		// Everything runs on the frame the left button goes down. Each check tests the same camera
		// ray against one collider with a 100-unit limit, and the checks are independent ifs, so
		// one click can satisfy several of them.
		if(Input.GetMouseButtonDown(0)) 
    	{
			//Предпросмотр карты и здоровья
     		
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			//номер телефона
		if(phoneCol.Raycast(ray,out hit,100F)) 
		{
			//отключить текст и предпросмотр карты+здоровья
			Inventory.hideText=true;
			// Turning these off keeps clicks on the open panel from reaching the map and health
			// objects underneath.
			mapCol.enabled = false;
			healthCol.enabled = false;
			
			//Включить спрайты телефонный панели
			phone1Ren.enabled = true;
			phone1Col.enabled = true;
			// Disabling its own collider stops the panel from being reopened while it is showing.
			phoneCol.enabled = false;
			
			//Включить числовые клавиши на телефонной панели
			oneCol.enabled = true;
			twoCol.enabled = true;
			threeCol.enabled = true;
			fourCol.enabled = true;
			fiveCol.enabled = true;
			sixCol.enabled = true;
			sevenCol.enabled = true;
			eightCol.enabled = true;
			nineCol.enabled = true;
			starCol.enabled = true;
			nollCol.enabled = true;
			sendCol.enabled = true;
			
			//Включить показ заднего фона (черного текстуры)
			
			oneRen.enabled = true;
			twoRen.enabled = true;
			threeRen.enabled = true;
			fourRen.enabled = true;
			fiveRen.enabled = true;
			sixRen.enabled = true;
			sevenRen.enabled = true;
			eightRen.enabled = true;
			nineRen.enabled = true;
			starRen.enabled = true;
			nollRen.enabled = true;
			sendRen.enabled = true;
			oneRen2.enabled = true;
			twoRen2.enabled = true;
			threeRen2.enabled = true;
			fourRen2.enabled = true;
			fiveRen2.enabled = true;
			sixRen2.enabled = true;
			sevenRen2.enabled = true;
			eightRen2.enabled = true;
			nineRen2.enabled = true;
			starRen2.enabled = true;
			nollRen2.enabled = true;
			sendRen2.enabled = true;
			
			//задержка включения телефон, чтобы не происходило не запланированное нажатие
			StartCoroutine("Close");
		}
		
		//Переход с синего телефона на желтый
		if(phone1Col.Raycast(ray,out hit,100F)) 
		{
			// This is the only place dialed is reset, so each switch to phone2 starts a fresh
			// code.
			phone1Ren.enabled = false;
			phone2Ren.enabled = true;
			phone1Aud.Play();
			// phoneAud starts here. Time pauses it on every key press, and it is stopped when
			// leaving phone2 or closing the panel.
			phoneAud.Play();
			dialed = null;
			// Phone2 enables phone2Col and disables phone1Col only after half a second, so
			// switching back is not possible straight away.
			StartCoroutine("Phone2");
		}
		
		//Переход с желтого на синий
		if(phone2Col.Raycast(ray,out hit,100F)) 
		{
			phone1Ren.enabled = true;
			phone2Ren.enabled = false;
			phone2Aud.Play();
			phoneAud.Stop();
			phone202Aud.Stop();
			// The three tracks below are looked up by name on every click, so objects named Galya,
			// konami and "202 (1)" must exist in the scene or the GetComponent call throws.
			gudkiAud.Stop();
			
			//Если в данный момент звучит музыка по вызову, выключить
			
			AudioSource audio = GameObject.Find("Galya").GetComponent<AudioSource>();
			audio.Stop();
			AudioSource audio1 = GameObject.Find("konami").GetComponent<AudioSource>();
			audio1.Stop();
			AudioSource audio2 = GameObject.Find("202 (1)").GetComponent<AudioSource>();
			audio2.Stop();
			
			//Переход с желтого на синий задержка что бы не было следа нажатия
			StartCoroutine("Phone1");
			// Prints the code entered on phone2, which is kept until the next switch to phone2
			// clears it.
			print(dialed);
		}
		
		//зависимость спрайтов телефона, если дотронулся до синего на заднем фоне
		if(backgroundCol.Raycast(ray,out hit,100F) && !oneCol.Raycast(ray,out hit,100F) && !twoCol.Raycast(ray,out hit,100F) && !threeCol.Raycast(ray,out hit,100F) && !fourCol.Raycast(ray,out hit,100F) && !fiveCol.Raycast(ray,out hit,100F) && !sixCol.Raycast(ray,out hit,100F) && !sevenCol.Raycast(ray,out hit,100F) && !eightCol.Raycast(ray,out hit,100F) && !nineCol.Raycast(ray,out hit,100F) && !starCol.Raycast(ray,out hit,100F) && !nollCol.Raycast(ray,out hit,100F) && !sendCol.Raycast(ray,out hit,100F) && !phone2Col.Raycast(ray,out hit,100F) && !phone1Col.Raycast(ray,out hit,100F))
			{
				//Включить текст и выкл предпросмотр карты + здоровья
				Inventory.hideText=false;

				//отключить телефонную панель
				backgroundCol.enabled = false;
				// Closing needs a hit on the backdrop that misses every key and both handsets, so
				// clicks on the panel itself never close it. Pending Phone1 and Phone2 swaps are
				// stopped so they cannot re-enable a handset collider after the panel is closed.
				StopCoroutine("Phone1");
				StopCoroutine("Phone2");
				phone1Ren.enabled = false;
				phone2Ren.enabled = false;
				phone1Col.enabled = false;
				phone2Col.enabled = false;
				
				//Если в данный момент звучит музыка по вызову, выключить
				phoneAud.Stop();
				phone202Aud.Stop();
				gudkiAud.Stop();
				
				AudioSource audio = GameObject.Find("Galya").GetComponent<AudioSource>();
				audio.Stop();
				AudioSource audio1 = GameObject.Find("konami").GetComponent<AudioSource>();
				audio1.Stop();
				AudioSource audio2 = GameObject.Find("202 (1)").GetComponent<AudioSource>();
				audio2.Stop();
				// The 911 message is stopped only here on close, not when switching handsets.
				nine2Aud.Stop();

				//Отключить числовые клавиши на телефонной панели
				oneCol.enabled = false;
				twoCol.enabled = false;
				threeCol.enabled = false;
				fourCol.enabled = false;
				fiveCol.enabled = false;
				sixCol.enabled = false;
				sevenCol.enabled = false;
				eightCol.enabled = false;
				nineCol.enabled = false;
				starCol.enabled = false;
				nollCol.enabled = false;
				sendCol.enabled = false;

				//отключить показ заднего фона (черного текстуры)
				oneRen.enabled = false;
				twoRen.enabled = false;
				threeRen.enabled = false;
				fourRen.enabled = false;
				fiveRen.enabled = false;
				sixRen.enabled = false;
				sevenRen.enabled = false;
				eightRen.enabled = false;
				nineRen.enabled = false;
				starRen.enabled = false;
				nollRen.enabled = false;
				sendRen.enabled = false;
			
				oneRen2.enabled = false;
				twoRen2.enabled = false;
				threeRen2.enabled = false;
				fourRen2.enabled = false;
				fiveRen2.enabled = false;
				sixRen2.enabled = false;
				sevenRen2.enabled = false;
				eightRen2.enabled = false;
				nineRen2.enabled = false;
				starRen2.enabled = false;
				nollRen2.enabled = false;
				// Close2 restores the opening collider and the map and health colliders after half
				// a second, so the closing click does not also land on them.
				sendRen2.enabled = false;
				
				//Задержка включения коллайдеров, чтобы не было касания другого предмета
				StartCoroutine("Close2");
			}
		
			//Если тыкнул на числовые клавиши на телефонной панели
		if(oneCol.Raycast(ray,out hit,100F))
		{
			//отключить только текстуру клавиши
			oneRen.enabled = false;
			
			//Проиграть звук клавиши
			oneAud.Play();
			
			//Задержка считки следа
			StartCoroutine("Time");	

				//Если желтый телефон включен, то считать следы над клавиши
				if(phone2Ren.enabled)
				{
					// This is string concatenation, not arithmetic: "20" plus 2 gives "202". Sound
					// is started after the append, so it reads the updated string, and keys add
					// digits only while phone2's renderer is on.
					dialed = dialed + 1;
					StartCoroutine("Sound");
				}
		}
			
			if(twoCol.Raycast(ray,out hit,100F))
		{
			twoRen.enabled = false;
			twoAud.Play();
			StartCoroutine("Time");	

				if(phone2Ren.enabled)
				{
					dialed = dialed + 2;
					StartCoroutine("Sound");
				}
			}
			
			if(threeCol.Raycast(ray,out hit,100F))
		{
			threeRen.enabled = false;
			threeAud.Play();
			StartCoroutine("Time");	
				
				if(phone2Ren.enabled)
				{
					dialed = dialed + 3;
					StartCoroutine("Sound");
				}
			}
			
			if(fourCol.Raycast(ray,out hit,100F))
		{
			fourRen.enabled = false;
			fourAud.Play();
			StartCoroutine("Time");	
				
				if(phone2Ren.enabled)
				{
					dialed = dialed + 4;
					StartCoroutine("Sound");
				}
			}
			
			if(fiveCol.Raycast(ray,out hit,100F))
		{
			fiveRen.enabled = false;
			fiveAud.Play();
			StartCoroutine("Time");	
				
				if(phone2Ren.enabled)
				{
					dialed = dialed + 5;
					StartCoroutine("Sound");
				}
			}
			
			if(sixCol.Raycast(ray,out hit,100F))
		{
			sixRen.enabled = false;
			sixAud.Play();
			StartCoroutine("Time");	
				
				if(phone2Ren.enabled)
				{
					dialed = dialed + 6;
					StartCoroutine("Sound");
				}
			}
			
			if(sevenCol.Raycast(ray,out hit,100F))
		{
			sevenRen.enabled = false;
			sevenAud.Play();
			StartCoroutine("Time");	
				
				if(phone2Ren.enabled)
				{
					dialed = dialed + 7;
					StartCoroutine("Sound");
				}
			}
			
			if(eightCol.Raycast(ray,out hit,100F))
		{
			eightRen.enabled = false;
			eightAud.Play();
			StartCoroutine("Time");	
				
				if(phone2Ren.enabled)
				{
					dialed = dialed + 8;
					StartCoroutine("Sound");
				}
			}
			
			if(nineCol.Raycast(ray,out hit,100F))
		{
			nineRen.enabled = false;
			nineAud.Play();
			StartCoroutine("Time");	
				
				if(phone2Ren.enabled)
				{
					dialed = dialed + 9;
					StartCoroutine("Sound");
				}
			}
			
			if(starCol.Raycast(ray,out hit,100F))
		{
			starRen.enabled = false;
			starAud.Play();
			StartCoroutine("Time");	
				
				if(phone2Ren.enabled)
				{
					// The star key appends the three characters 111, so 9 followed by star gives
					// "9111".
					dialed = dialed + 111;
					StartCoroutine("Sound");
				}
			}
			
			if(nollCol.Raycast(ray,out hit,100F))
		{
			nollRen.enabled = false;
			nollAud.Play();
			StartCoroutine("Time");	
				
				if(phone2Ren.enabled)
				{
					// Appending 0 adds the character "0", so from null the result is "0".
					dialed = dialed + 0;
					StartCoroutine("Sound");
				}
			}
			
			if(sendCol.Raycast(ray,out hit,100F))
		{
			sendRen.enabled = false;
			sendAud.Play();
			StartCoroutine("Time");	

				if(phone2Ren.enabled)
				{
					// Send appends 222 and does not act as a separate trigger. For example, "202"
					// followed by send gives "202222", which matches no code and only plays the
					// tone.
					dialed = dialed + 222;
					StartCoroutine("Sound");
				}
			}
		}
	}
	
	//Задержка считки смыла на клавишах, чтобы оно не тухло
	
	IEnumerator Time()
	{
		// Pauses phoneAud, then after 0.05 s shows every key renderer again, not just the pressed
		// one. The short hidden gap is the key's press flash.
		phoneAud.Pause();
		yield return new WaitForSeconds(.05f);
		oneRen.enabled = true;
		twoRen.enabled = true;
		threeRen.enabled = true;
		fourRen.enabled = true;
		fiveRen.enabled = true;
		sixRen.enabled = true;
		sevenRen.enabled = true;
		eightRen.enabled = true;
		nineRen.enabled = true;
		starRen.enabled = true;
		nollRen.enabled = true;
		sendRen.enabled = true;
	}
	
	//Задержка перехода на желтый, чтобы один телефон небыл активным в течении перехода
	
	IEnumerator Phone2()
	{
		// Runs half a second after switching to phone2, unless the close branch stops it first.
		yield return new WaitForSeconds(.5f);
		phone2Col.enabled = true;
		phone1Col.enabled = false;
	}

	//Задержка перехода на суний, чтобы один телефон небыл активным в течении перехода
	
	IEnumerator Phone1()
	{
		// Mirrors Phone2 for the switch back to phone1 and is stopped the same way on close.
		yield return new WaitForSeconds(.5f);
		phone1Col.enabled = true;
		phone2Col.enabled = false;
	}
	
	//Отработка считывания цифровых следов
	
	IEnumerator Sound()
	{
		// Stops the previous tone and waits 0.01 s before reading dialed. Every check below
		// compares the whole string exactly, so one extra digit such as "2020" matches nothing
		// until the next reset.
		gudkiAud.Stop();
		print(dialed);
		print(PlayBobina.key4found);
		print(openPicMan);
		yield return new WaitForSeconds(.01f);
		
		//Если набирать тригер не на второй ключ
		if(dialed != "202" && dialed != "911" && dialed != "80085" && dialed != "666") 
		{
			// The tone plays for every string except the four codes. When "202" is entered but its
			// conditions below fail, no tone or message plays at all.
			gudkiAud.Play();	
		}
		
		//Если набрать 202 и второй ключ был подобран и дверь на бис. была не открыта
		
		if(dialed == "202" && PlayBobina.key4found == true && openPicMan == false)
		{
			// The 202 code needs PlayBobina.key4found and runs only once. It picks the message by
			// Inventory.lang, plays nothing for a value other than 1 or 2, and still sets the door
			// flag.
			if(Inventory.lang == 1)
			{
				phone202Aud.Play();
			}
			if(Inventory.lang == 2)
			{
				AudioSource audio2 = GameObject.Find("202 (1)").GetComponent<AudioSource>();
				audio2.Play();
			}
			ButHallway.opendoorHallway = true;
			openPicMan = true;
		}
		
		//Если 80085 то включить трек галя
		if(dialed == "80085")
		{
			// Like konami below, this track keeps playing until the handsets are switched or the
			// panel is closed.
			AudioSource audio = GameObject.Find("Galya").GetComponent<AudioSource>();
			audio.Play();
		}
		
		//Если 666 то включить трек konami
		if(dialed == "666")
		{
			AudioSource audio = GameObject.Find("konami").GetComponent<AudioSource>();
			audio.Play();
		}
		
		//Если 911 то включить сообщений
		if(dialed == "911")
		{
			// The 911 message is the audio source on the nine key's .2 object.
			nine2Aud.Play();
		}
	}
	
	//Задержка возвращения активности заднего фона(коллайдера)
	IEnumerator Close()
	{
		// Keeps the backdrop ignoring clicks for half a second after the panel opens.
		yield return new WaitForSeconds(.5f);
		backgroundCol.enabled = true;
	}

	//Включить курты показ карты и сабки
	IEnumerator Close2()
	{
		yield return new WaitForSeconds(.5f);
		// Restores the opening collider that was turned off when the panel opened, along with the
		// map and health colliders.
		phoneCol.enabled = true;
		mapCol.enabled = true;
		healthCol.enabled = true;
	}
}
