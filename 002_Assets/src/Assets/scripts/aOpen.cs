using UnityEngine;
using System.Collections;

public class aOpen : MonoBehaviour {
	public static bool shtorOpen;
	public static bool shtorOpenText;
	public static bool seeHead;
	public GameObject close;
	public BoxCollider openColid;
	public SpriteRenderer shOpenrender;
	public SpriteRenderer shCloserender;
	public Animator shOpenanim;
	

	void Start () 
	{
		close = GameObject.Find ("close");       //заранее подключенный объект- блокировка шторки
		openColid = GetComponent <BoxCollider> ();
		shCloserender = close.GetComponent <SpriteRenderer>();
		shOpenrender = GetComponent <SpriteRenderer>();
		shOpenanim = GetComponent <Animator>();
		BoxCollider closeColid = close.GetComponent <BoxCollider> ();

		shOpenanim.enabled = false;
		shtorOpenText = false;                    //текст про голову при входе не выводится
		if (shtorOpen == true)                    //если шторка уже была открыта - активируется окно с головой, отключается окно с блокировкой
		{
			openColid.enabled = false;
			shCloserender.enabled = true;
			shOpenrender.enabled = false;
			closeColid.enabled = true;
			shOpenanim.enabled = false;
		}

	}
	

	void Update () 
	{
		if(Input.GetMouseButtonDown(0))                           //При тыкании на любой коллайдер
		{
			RaycastHit hit;
			Ray ray;
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);

			if (openColid.Raycast(ray, out hit, 100.0f) && Inventory.buttonInv1 == false
				&& Inventory.buttonInv2 == false && Inventory.buttonInv3 == false && Inventory.buttonInv4 == false)   //При попадании луча в объект, если в инвентаре ничего не выбрано
			{
				openColid.enabled=false;		//отключается коллайдер шторки с блокировкой
				shCloserender.enabled = false;	//исчезает окно с блокировкой
				shOpenanim.enabled = true;		//включается анимация
				StartCoroutine("Time");	        //проигрывается корутин
				shOpenrender.enabled = true;	//появляется окно с открывалкой
				shOpenanim.Play(0);				//проигрывается анимация
				shtorOpen = true;				//метка, что окно открывалось
				if (seeHead == false)			//если голову еще не видели
				{
					TextBathroom.TextBath = 0;	//текст тыкания на слизь выключается
					shtorOpenText = true;		//текст для головы включается
					seeHead = true;				//голову видели
					AudioSource ambAud = GameObject.Find("bathroom2").GetComponent<AudioSource>();
					ambAud.Play();				//проигрывается музыка отвращения
					StartCoroutine("Time2");	//проигрывается корутин
				}

				AudioSource slizAud = GetComponent<AudioSource>();
				slizAud.Play();           		//проигрывается звук привычного отрывания открывалки
			}
		}
	}

	IEnumerator Time2 ()						//корутин для головы
	{
		yield return new WaitForSeconds(5);     //спустя 5 секунд
		shtorOpenText = false;                  //текст для головы выключается
	}

	IEnumerator Time()                          //корутин для включения блокировки
	{
		BoxCollider closeColid = close.GetComponent<BoxCollider>();
		yield return new WaitForSeconds (0.5f); //спустя 0,5 секунд
		closeColid.enabled=true;                //включается коллайдер с блокировкой
	}
}
