using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class PosterColid : MonoBehaviour {
	public BoxCollider posterOn;//обработка первого плаката
	public BoxCollider posterOff;
	public GameObject posterObj;
	public GameObject posterBlur;
	public SpriteRenderer render;
	public SpriteRenderer renderBlur;
	public SpriteRenderer renderBlurOff;
	/// <summary>
	/// Static, so it keeps its value across scene loads: 0 means never opened, 1 means open, 2 or
	/// more means closed at least once.
	/// </summary>
	public static int posterText = 0;//глобальная статическая перменная-индикатор для менения текста в коридоре

	void Start () {
		posterObj = GameObject.Find("poster");
		posterBlur = GameObject.Find("BasementBlur");
		posterOff = posterObj.GetComponent<BoxCollider>();//со своими обработками для обоих плакатов
		posterOn = GetComponent<BoxCollider>();
		render = posterObj.GetComponent<SpriteRenderer>();
		renderBlur = posterBlur.GetComponent<SpriteRenderer>();
		renderBlurOff = GetComponent<SpriteRenderer>();
		StartCoroutine("SoundSteps");
	}

	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			RaycastHit hit4;
			Ray object5;
			object5 = UnityEngine.Camera.main.ScreenPointToRay (Input.mousePosition);
			// Opening needs WhiteIn.manchange == 8. The return stops the same click from reaching
			// the close check below on the collider just enabled.
			if (posterOn.Raycast(object5, out hit4, 100) && WhiteIn.manchange == 8) {
				SpriteRenderer render_poster = posterObj.GetComponent<SpriteRenderer>();//обработка анимаций плаката при нажатии
				render_poster.enabled = true;
				posterOff.enabled = true;
				posterOn.enabled = false;
				posterText = 1;//обработка имзменения текста в зависимости значения переменной
				StartCoroutine("Poster");
				return;
			}
		}
		
		if (Input.GetMouseButtonDown (0)) {
			RaycastHit hit5;
			Ray object6;
			object6 = UnityEngine.Camera.main.ScreenPointToRay (Input.mousePosition);
			if (posterOff.Raycast(object6, out hit5, 100) ) {
				render.enabled = false;
				posterOff.enabled = false;
				posterOn.enabled = true;
				// Opening sets it to 1, so a close after an open leaves it at 2.
				posterText ++;//нкремент текста -индикатора
				Inventory.hideText = false;
				StartCoroutine("PosterOff");
			}
		}
	}
	
	IEnumerator Poster(){//функция анимации появления темного размытого листа перед глазами
		float blackint = 1f;
		float blackint0 = 0f;
		// In 21 steps of 0.05, the alphas end at 1 - 20*0.05 = 0 and 0 + 20*0.05 = 1. Each wait
		// lasts about one frame.
		for (int i = 0; i < 21; i++) {
			renderBlurOff.color = new Color(1f, 1f, 1f, blackint);
			blackint -= 0.05f;
			yield return new WaitForSeconds(0.0005f);
			renderBlur.color = new Color(1f, 1f, 1f, blackint0);
			blackint0 += 0.05f;
		}
	}

	IEnumerator PosterOff(){//функция анимации исчезновения темного размытого листа перед глазами
		float blackint = 0f;
		float blackint0 = 1f;
		for (int i = 0; i < 21; i++) {
			renderBlurOff.color = new Color(1f, 1f, 1f, blackint);
			blackint += 0.05f;
			yield return new WaitForSeconds(0.0005f);
			renderBlur.color = new Color(1f, 1f, 1f, blackint0);
			blackint0 -= 0.05f;
		}
	}

	IEnumerator SoundSteps(){//функция проигрывания шагов, дополнительный момент страха
		// Steps play 2 s after start, and the text is allowed 3.5 s later, 5.5 s in.
		yield return new WaitForSeconds(2f);
		AudioSource audio = GetComponent<AudioSource>();
		audio.Play();//проигрывание шагов
		yield return new WaitForSeconds(3.5f);
		ManBasmentSreamer.textman = true;//текст переменная разрешает текст комнаты - поменялся ли он или нужно еще раз повторить после повторзахода в комнату
	}
}
