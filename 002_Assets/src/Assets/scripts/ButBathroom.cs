using UnityEngine;
using System.Collections;

public class ButBathroom : MonoBehaviour {
	public static int dinnerKey, shtora, water;
	public GUISkin Woods_gui;
	void Start () 
	{
		AudioSource drevoSou = GameObject.Find("HouseAmbient").GetComponent<AudioSource>();	//выключается фоновый звук
		drevoSou.Stop();
	}
	

	void Update () 
	{

	}

	void OnGUI () 
	{
		if (Inventory.hideText == false)								//если текст не скрыт, выводится кнопка
		{

			//View my Customized GUI
			GUI.skin = Woods_gui;	
			GUIStyle ButStyle = Woods_gui.GetStyle("Button");
			ButStyle.fontSize = Screen.width/Inventory.ButtonSize;
			//Right
			if (Inventory.lang == 1)                          //в зависимости от языка выводится нужный текст и появляется кнопка
			{
				if (GUI.Button(Inventory.rightbut,"Вернуться"))
				{
					BlackIn.blackin = true;						//вызывается скрипт проявления входа в дом
					AudioSource audio = GetComponent<AudioSource>();
					audio.Play();
					StartCoroutine("Right");					//запускается корутин для загрузки сцены
				}
			}

			if (Inventory.lang == 2)
			{
				if (GUI.Button(Inventory.rightbut,"Go back"))
				{
					BlackIn.blackin = true;						//вызывается скрипт проявления входа в дом
					AudioSource audio = GetComponent<AudioSource>();
					audio.Play();
					StartCoroutine("Right");					//запускается корутин для загрузки сцены
				}
			}
		}
	}

	IEnumerator Right()
	{
		yield return new WaitForSeconds(0.5f);					//через 0,5 секунды запускается сцена
		Application.LoadLevel("Scane13");
	}
}
