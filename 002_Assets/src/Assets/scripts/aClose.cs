using UnityEngine;
using System.Collections;

public class aClose : MonoBehaviour {
	public GameObject open;
	public BoxCollider closeColid;
	public SpriteRenderer shCloserender;
	public SpriteRenderer shOpenrender;
	public Animator shCloseanim;

	void Start () 
	{
		closeColid = GetComponent <BoxCollider> ();
		open = GameObject.Find ("open");
		shCloseanim = GetComponent <Animator>();
		shCloserender = GetComponent <SpriteRenderer>();
		shOpenrender = open.GetComponent <SpriteRenderer>();

		shCloseanim.enabled = false;
	}
	

	void Update ()
	{
		if(Input.GetMouseButtonDown(0))                           //При тыкании на любой коллайдер
		{
			RaycastHit hit;
			Ray ray;
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);

			if (closeColid.Raycast(ray, out hit, 100.0f) && Inventory.buttonInv1 == false
				&& Inventory.buttonInv2 == false && Inventory.buttonInv3 == false && Inventory.buttonInv4 == false)   //При попадании луча в объект, если в инвентаре ничего не выбрано
			{
				closeColid.enabled=false;		//отключается коллайдер
				shCloseanim.enabled = true;  	//включается анимация
				shCloserender.enabled = true; 	//появляется заблокированная открывалка
				shOpenrender.enabled = false; 	//исчезает разблокированная открывалка
				StartCoroutine("Time");	        //запускается корутин
				shCloseanim.Play(0);			//запускается анимация
				aOpen.shtorOpen = false;    	//шторка закрыта
				AudioSource slizAud = GetComponent<AudioSource>();
				slizAud.Play();            		//проигрывается звук
			}
		}
	}

	IEnumerator Time()						//корутин для включения коллайдера открывалки
	{
		BoxCollider openColid = open.GetComponent <BoxCollider> ();
		yield return new WaitForSeconds (0.5f);    //спустя 0,5 секунд
		openColid.enabled=true;                    //включаем коллайдер разблокированной открывалки
	}
}
