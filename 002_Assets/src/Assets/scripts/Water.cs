using UnityEngine;
using System.Collections;

public class Water : MonoBehaviour {
	public static bool water;
	BoxCollider waterCol;
	Animator waterAnim;
	AudioSource waterAud;
	SpriteRenderer waterRen;

	void Start () 
	{
		waterAud=GetComponent<AudioSource>();
		waterCol=GetComponent<BoxCollider>();
		waterAnim=GetComponent<Animator>();
		waterRen=GetComponent<SpriteRenderer>();
		if (water == true)													//если вода в ванной открыта, то вода течет
		{
			waterAud.Play();
			waterAnim.enabled = true;
			waterRen.color = new Color(1,1,1,1f);							
		}

		if (water == false)
		{
			waterAud.Stop();
			waterAnim.enabled = false;	
		}
	}
	

	void Update () 
	{
		if(Input.GetMouseButtonDown(0))                           			//При тыкании на любой коллайдер
		{
			RaycastHit hit;
			Ray ray;
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);

			if (waterCol.Raycast(ray, out hit, 100.0f) && Inventory.buttonInv1 == false
				&& Inventory.buttonInv2 == false && Inventory.buttonInv3 == false && Inventory.buttonInv4 == false)   //При попадании луча в объект, если в инвентаре ничего не выбрано
			{
				water = !water;														//меняем переменную на противоположное
				waterCol.enabled=false;												//выключаем коллайдер
				if (water == true)
				{
					waterAud.Play();												//проигрываем звук
					waterAnim.enabled = true;										//включаем анимацию
					StopCoroutine("Time");											//перезапускаем корутин
					StartCoroutine("Time");
					BathroomGhost.TextSoda = false;									//текст с сады выключается
					tolkanSliv.tolkanSlivText = false;								//текст с воды выключается
					scaleHead.scaleHeadText = false;								//текст с головы выключается
					TextBathroom.TextBath = 2;										//вызывается текст с воды
				}

				if (water == false)													//если воду выключили
				{
					StopCoroutine("Time2");											//останавливаем корутин
					StartCoroutine("Time2");										//перезапускаем корутин
				}
			}

			if (waterCol.Raycast(ray, out hit, 100.0f) && water == true && Inventory.sodaWetInv == false)  //Если вода открыта и сода еще не смешана с водой
			{
				if (Inventory.sodaNum == 2 && Inventory.buttonInv2 == true || Inventory.sodaNum == 3 && Inventory.buttonInv3 == true)  //если в инвентаре выбрана сода
				{
					Inventory.sodaInv = false;											 //иконка на соду выключается (инвентарь)
					Inventory.sodaWetInv = true;										 //иконка на сырую соду включается (инвентарь)
					Inventory.buttonInv1 = false;                                        //кнопки инвентаря выключаются
					Inventory.buttonInv2 = false;
					Inventory.buttonInv3 = false;
					Inventory.buttonInv4 = false;
					BathroomGhost.TextSoda = false;										 //текст с соды выключается
					tolkanSliv.tolkanSlivText = false;									 //текст с воды выключается
					scaleHead.scaleHeadText = false;									 //текст с головы выключается
					TextBathroom.TextBath = 4;											 //выводится текст про мокрую соду
					AudioSource vintSou = GameObject.Find("closeBlur").GetComponent<AudioSource>();
					vintSou.Play();														 //проигрывается звук
					StopCoroutine("Time3");
					StartCoroutine("Time3");											 //запускается корутин для закрытия текста
				}
			}
		}
	}

	IEnumerator Time3()
	{
		yield return new WaitForSeconds(5);
		TextBathroom.TextBath = 0;
	}

	IEnumerator Time()
	{															//корутин для включения воды
		float wat = 0;
		float time = 0;
		while (time < 21)
		{
			waterRen.color = new Color(1,1,1,wat);				//появление открывалки
			yield return new WaitForSeconds (0.04f);
			wat = wat + 0.05f;
			time = time + 1;
		}
				yield return new WaitForSeconds (1.5f);	
		waterCol.enabled=true;

		yield return new WaitForSeconds (4.5f);					//спустя 4,5 секунды отключается текст
		TextBathroom.TextBath = 0;
	}


	IEnumerator Time2()
	{															//корутин для останавливания воды
		float wat = 1;
		float time = 0;
		while (time < 21)
		{
			waterRen.color = new Color(1,1,1,wat);				//исчезание открывалки
			yield return new WaitForSeconds (0.04f);
			wat = wat - 0.05f;
			time = time + 1;
		}
		waterCol.enabled=true;
		waterAud.Stop();
				yield return new WaitForSeconds (1.5f);	
		waterAnim.enabled = false;
	}
}
