using UnityEngine;
using System.Collections;
using UnityEngine.UI;
//Скрипт для проявления призрачной фигуры в ванной
public class BathroomGhost : MonoBehaviour {
	public static bool OpenBathroom;
	public static bool TextSoda;
	GameObject Bath1;
	GameObject Bath3;
	GameObject Shkafch;
	GameObject Soda;
	GameObject Tolkan;
	GameObject ShOp;
	GameObject ShCl;
	GameObject Head;
	GameObject Water;
	SpriteRenderer Bath1Ren;
	SpriteRenderer Bath3Ren;
	SpriteRenderer ghostRen;
	SpriteRenderer ShkafchRen;
	SpriteRenderer SodaRen;
	BoxCollider TolkanCol;
	BoxCollider ShOpCol;
	BoxCollider ShClCol;
	SphereCollider HeadCol;
	BoxCollider WaterCol;
	BoxCollider ghostCol;	
	BoxCollider ShkafchCol;
	BoxCollider SodaCol;
	Transform SodaTran;
	Animator ghostAnim;
	AudioSource ghostAud;
	AudioSource bath3Aud;
	AudioSource SodaAud;

	void Awake() 
	{
		//если призрак уже появлялся - он сразу показывается, анимация проигрывается ускоренно
		if (OpenBathroom == true)
		{
			ghostAnim = GetComponent<Animator>();
			ghostRen = GetComponent<SpriteRenderer>();
			ghostRen.enabled=true;
			ghostAnim.Play(0);
			ghostAnim.speed = 400;
		}
	}

	void Start () 
	{
		Bath1 = GameObject.Find ("bathroom1");        //объект, который фоном стоит в ванной
		Bath3 = GameObject.Find ("bathroom3");        //объект, который фоном стоит в ванной с призраком
		Shkafch = GameObject.Find ("shkafch");        //откликаемый объект, при тыкании которого призрак исчезает
		Soda = GameObject.Find ("soda");              //объект, который появляется при включенном воздействии на призрака, соду необходимо подобрать
		Tolkan = GameObject.Find ("tolkan");          //подключение кнопки в ванной, на которой всплывает красный закрытый замок
		ShOp = GameObject.Find ("open");              //подключение кнопки в ванной, на которой всплывает символ стрелки
		ShCl = GameObject.Find ("close");             //подключение кнопки в ванной, на которой всплывает символ стрелки
		Head = GameObject.Find ("nic_head");          //подключение головы
		Water = GameObject.Find ("Water");            //подключение закрывалки на раковине
		TolkanCol = Tolkan.GetComponent<BoxCollider>();
		ShOpCol = ShOp.GetComponent <BoxCollider>();
		ShClCol = ShCl.GetComponent<BoxCollider>();
		HeadCol = Head.GetComponent<SphereCollider>();
		WaterCol = Water.GetComponent<BoxCollider>();
		Bath1Ren = Bath1.GetComponent<SpriteRenderer>();
		Bath3Ren = Bath3.GetComponent<SpriteRenderer>();
		ShkafchRen = Shkafch.GetComponent<SpriteRenderer>();
		SodaRen = Soda.GetComponent<SpriteRenderer>();
		ghostRen = GetComponent <SpriteRenderer>();
		ghostCol = Bath3.GetComponent<BoxCollider>();
		ShkafchCol = Shkafch.GetComponent<BoxCollider>();
		SodaCol = Soda.GetComponent<BoxCollider>();
		SodaTran = Soda.GetComponent<Transform>();
		ghostAnim = GetComponent <Animator>();
		ghostAud = GetComponent<AudioSource>();
		bath3Aud = Bath3.GetComponent <AudioSource>();
		SodaAud = Soda.GetComponent<AudioSource>();
		TextSoda = false;                             //текст при тыкании на соду отключен для того, чтобы он не выводился при первом входе в ванную. он появится только при втором входе

		if (OpenBathroom == false)                   //если в ванну входим первый раз - анимация призрака отключается, чтобы он не двигался
		{
			ghostAnim.enabled = false;
		}

		if (OpenBathroom == true)                   //если призрак уже появлялся - коллайдер активен, можно "обникнуть" призрака
		{
			Bath1Ren.enabled = false;
			Bath3Ren.enabled = true;
			ghostCol.enabled = true;
		}

		if (LookHore.takeListHore == true && OpenBathroom == false)  //если взята линованная бумага, запускается корутин для появления призрака
		{
			StartCoroutine("ghost");
			OpenBathroom = true;
		}
	}
	

	void Update () 
	{
		if(Input.GetMouseButtonDown(0))                           //При тыкании на любой коллайдер
		{
			RaycastHit hit;
			Ray ray;
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);

			if (ghostCol.Raycast(ray, out hit, 100.0f))   //При попадании луча в объект
			{
				ghostCol.enabled=false;                   //выключаем коллайдер
				if (OpenBathroom == false)                //если призрак еще не появлялся, проигрывется звук, выводится текст, запускается корутин
				{
					bath3Aud.Play();
					TextBathroom.TextBath = 1;
					StartCoroutine("Time");
				}

				if (OpenBathroom == true)                 //если призрак уже появлялся, текст скрывается, появляются шкафчик и сода (если ее нет в инвентаре),
				{										  //запускается корутин для закрытия шкафчика,
					Inventory.hideText = true;			  //отключаются кнопки в ванной
					ShkafchRen.enabled = true;
					if (Inventory.sodaNum == 0)
					{
						SodaRen.enabled = true;
						SodaCol.enabled = true;
					}
					StartCoroutine("Close");
					TolkanCol.enabled =false;
					ShOpCol.enabled=false;
					ShClCol.enabled=false;
					HeadCol.enabled=false;
					WaterCol.enabled=false;
				}
			}

//При тыкании на шкафчик
			if (ShkafchCol.Raycast(ray, out hit, 100.0f) && !SodaCol.Raycast(ray, out hit, 100.0f)) 
			{
				Inventory.hideText = false;                     //при тыкании на шкафчик возвращаем текст, скрываем шкафчик и соду, запускаем корутин,
				ShkafchCol.enabled = false;						//включаем кнопки в ванной
				ShkafchRen.enabled = false;
				SodaRen.enabled = false;
				SodaCol.enabled = false;
				StartCoroutine ("Time");
				TolkanCol.enabled = true;
				ShOpCol.enabled = true;
				ShClCol.enabled = true;
				HeadCol.enabled = true;
				WaterCol.enabled = true;
				StartCoroutine ("Textsoda");
			}

//При тыкании на соду			
			if (SodaCol.Raycast(ray, out hit, 100.0f)) 
			{
				SodaCol.enabled = false;						//при тыкании на соду отключается коллайдер,
				TextBathroom.TextBath = 0;						//вызывается текст для соды,
				Inventory.sodaInv= true;						//соде присваивается статус в инвентаре true,
				if (Inventory.gunInv == true && Inventory.bobinaInv == true)
				{
					Inventory.sodaNum= 4;
				}
				if (Inventory.gunInv == true && Inventory.bobinaInv == false)
				{
					Inventory.sodaNum= 3;
				}
				if (Inventory.gunInv == false && Inventory.bobinaInv == true)
				{
					Inventory.sodaNum= 3;
				}
				if (Inventory.gunInv == false && Inventory.bobinaInv == false)
				{
					Inventory.sodaNum= 2;
				}

				StartCoroutine ("TakeSoda");					//запускается корутин для пропадания с дальнейшим исчезновением этого объекта из ванной.
			}
		}
	}


	IEnumerator ghost()
	{															//корутин для появления призрака
		yield return new WaitForSeconds (3.5f);					//через 3,5 секунд отключается ванная без призрака, включается ванная с призраком, играет звук,
		Bath1Ren.enabled = false;
		ghostRen.enabled=true;
		Bath3Ren.enabled = true;
		ghostAud.Play();
		ghostAnim.enabled = true;
		ghostAnim.Play(0);
		TextBathroom.TextBath = 3;								//текст появления призрака
		yield return new WaitForSeconds(1.5f);					//спустя 1,5 секунды
		ghostCol.enabled=true;									//включается коллайдер (обникнуть ее)
		yield return new WaitForSeconds(4.5f);					//спустя 4,5 секунды отключается текст
		TextBathroom.TextBath = 0;
	}

	IEnumerator Time()	
	{																						//корутин для тыкания на призрака
		yield return new WaitForSeconds (1.5f);												//спустя 1,5 секунды включается коллайдер
		ghostCol.enabled=true;
		yield return new WaitForSeconds (3.5f);												//спустя 3,5 секунды отключается текст
		TextBathroom.TextBath = 0;
	}

	IEnumerator Textsoda()																	//корутин для текста про соду
	{													
		yield return new WaitForSeconds (5.5f);												//спустя 5,5 секунды отключается текст
		TextSoda = false;
	}

	IEnumerator Close()																		//корутин для закрытия шкафчика
	{
		yield return new WaitForSeconds (1.5f); 											//спустя 1,5 секунды включается коллайдер шкафчика
		ShkafchCol.enabled=true;
	}

	IEnumerator TakeSoda()
	{
		crestHit.trigerCrest1=false;														//отключается триггер
		TextSoda = true;																	//включается текст
		SodaAud.Play();																		//включается звук
		SodaRen.color= new Color(1,1,1,1f);													//непрозрачность объекта на максимуме
		float ypos = -1.89f;																//объявление переменных
		float yposR = 1f;
		while (yposR > -0.05)																//пока переменная больше -0,05
		{
			SodaRen.color = new Color(1,1,1,yposR);											//размытие объекта
			yield return new WaitForSeconds (0.04f);										//спустя 0,04 секунды
			SodaTran.position = new Vector3 (-0.5f,ypos,-5);								//перемещаем объект
			ypos= ypos + 0.023f;															//плавность передвижения
			yposR = yposR - 0.05f;															//плавность исчезания
		}
		crestHit.trigerCrest1=true;															//включаем триггер
	}
}
