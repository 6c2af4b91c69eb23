using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ManBasmentSreamer : MonoBehaviour {//обработка иллюзии страха с манекенами
	public GameObject mandeath;
	public GameObject man;
	public SpriteRenderer mansprite;
	public SpriteRenderer render;
	public BoxCollider coliderMan;
	public static bool textman;
	public GameObject stepSound;

	void Start () {
		StartCoroutine ("AudOff");//выключение предыдущей музыки сцены 
		stepSound = GameObject.Find("BasementBlur");//использование общего со скриптом обработки плакатов ресурса
		mandeath = GameObject.Find ("deathman");//за нажатие манекена отвечает спрайт мертвого манекена, который сразу же включается, чтоб дополнительно не перелинковывать объект залежностью скрипта
		man = GameObject.Find ("man");
		coliderMan = man.GetComponent<BoxCollider> ();
		render = mandeath.GetComponent<SpriteRenderer> ();
		mansprite = man.GetComponent<SpriteRenderer> ();
		// The mannequin starts fully transparent; Screamer fades it in.
		mansprite.color = new Color (1f, 1f, 1f, 0f);
		StartCoroutine ("Screamer");//включение страха
	}

	IEnumerator AudOff(){
		GameObject del = GameObject.Find ("forest_ambience");
		AudioSource delaud = del.GetComponent<AudioSource>();
		// Roughly 50 steps of 0.02 every 0.05 s fade the ambience out over about 2.5 s before it
		// is destroyed.
		for (float i = 1f; i > 0f; i -= 0.02f) {
			delaud.volume = i;
			yield return new WaitForSeconds(0.05f);
		}
		Destroy (del);
	}


	IEnumerator Screamer(){
		AudioSource sound = stepSound.GetComponent<AudioSource> ();//объект звука шагов
		yield return new WaitForSeconds (4f);
		// Alpha 0 to 1 in 0.05 steps over about 3.15 s. The 1.05 bound keeps the final 1.0 step
		// despite float drift.
		for (float i = 0f; i < 1.05; i += 0.05f) {//появление манекена плавной анимацией
			mansprite.color = new Color (1f, 1f, 1f, i);
			yield return new WaitForSeconds (0.15f);
		}
		yield return new WaitForSeconds (3f);
		// Four footsteps 3 s apart. Each checks kill, so they stop once the mannequin has been
		// hit.
		if (WhiteIn.kill == false) {//при обработанном нажатии на манекен звуки шагов не проигрываются
			WhiteIn.whitein = true;
			sound.Play();
		}
		yield return new WaitForSeconds (3f);
		if (WhiteIn.kill == false) {
			WhiteIn.whitein = true;
			sound.Play();
		}
		yield return new WaitForSeconds (3f);
		if (WhiteIn.kill == false) {
			WhiteIn.whitein = true;
			sound.Play();
		}
		yield return new WaitForSeconds (3f);
		if (WhiteIn.kill == false) {
			WhiteIn.whitein = true;
			sound.Play();
		}
	}

	void Update () {
		if(deadScane2.dead == false){
			if (Input.GetMouseButtonDown(0)) {
				RaycastHit hit8;
				Ray object8;
				object8 = UnityEngine.Camera.main.ScreenPointToRay (Input.mousePosition);
				// The hit counts only within 100 units, only with the first slot selected and only
				// once, because kill blocks repeats.
				if (coliderMan.Raycast(object8, out hit8, 100) && Inventory.buttonInv1 == true && WhiteIn.kill == false) {//если крюк взят, то при одновременном нажатии на манекен манекен "умирает", 1я глобальная статическая перменная включает спрайт смерти на полное пустое ротно место манекена
					//вызывающая функцию смерти манекена, вторая пермеенная обнуляет инвентарь
					WhiteIn.killman = true;
					Inventory.buttonInv1 = false;
					WhiteIn.killtext = true;
					crestHit.crestInventory = false;
					AudioSource audio1 = GameObject.Find("deathman").GetComponent<AudioSource>();
					audio1.Play();//проигрывание невнятного звука смерти

				}
			}
		}
		//далее происходит смена местами спрайтов манекена.
		//так как есть 3 спрайта, то используется глобальная статичная переменная, состоящая из 4 числовых состояний
		//3 из них запускают перестановку мест спрайтов в зависимости от численного состояния глобальной переменной
		if (WhiteIn.manchange == 1) {
			GameObject man1 = GameObject.FindWithTag("ManDark");
			// States 1 to 3 reposition the ManDark object every frame while the state holds. Scale
			// grows 0.8, 1.2, 1.6.
			man1.transform.position = new Vector3(3.19f, 0.29f, -1.4f);
			man1.transform.localScale = new Vector3(0.8f, 0.8f);
		}
		
		if (WhiteIn.manchange == 2) {
			GameObject man2 = GameObject.FindWithTag("ManDark");
			man2.transform.position = new Vector3(-0.99f, -0.67f, -1.4f);
			man2.transform.localScale = new Vector3(1.2f, 1.2f);
		}
		
		if (WhiteIn.manchange == 3) {
			GameObject man5 = GameObject.FindWithTag("ManDark");
			man5.transform.position = new Vector3(2.84f, -1.58f, -1.4f);
			man5.transform.localScale = new Vector3(1.6f, 1.6f);
		}

		if (WhiteIn.manchange == 4) {
			GameObject man4 = GameObject.FindWithTag("ManDark");
			Destroy (man4);//удаление видимых спрайтов манекена
			StartCoroutine("Fade");//плавные анимации манекена, который бежит и смерти после нажатия
			// Moving to 5 in the same frame makes the destroy, the run and the scream happen once.
			// ManDark is gone after this, so states 1 to 3 must not come back.
			WhiteIn.manchange = 5;//перемнная состояния 5- это стартовые условия обработки смерти манекенов
			AudioSource audio = GetComponent<AudioSource>();
			audio.Play();//проигрывание сдавленого, невнятного крика
			deadScane2.dead = true;//отключение возможности нажимать на манекен, что бы не было иллюзий, что он умирает не один раз


		}
		
		if (WhiteIn.manchange == 6) {
			coliderMan.enabled = false;//обработка смерти манекена
			mansprite.enabled = false;
			render.enabled = true;
			// Moving to 7 keeps this block one-shot; Death later sets 8.
			WhiteIn.manchange = 7;
			StartCoroutine("Death");

		}
	}

	IEnumerator Fade() {//функция - бег манекена
		GameObject manScreamer = GameObject.FindWithTag("ManScreamer");
		// 30 steps of 0.3336 from -10.14 put the last position at -10.14 + 29 × 0.3336 ≈ -0.47.
		// The tiny wait means about one step per frame.
		float manS_speed = -10.14f;
		for (int i = 0; i < 30; i++) {
			manScreamer.transform.position = new Vector3(0, manS_speed, -1.4f);
			manS_speed += 0.3336f;
			yield return new WaitForSeconds (0.00005f);
		}
	}

	IEnumerator Death() {//функция смерти
		// Alpha falls by 0.05 every 0.15 s, about 3 s. Alpha is set to 0 afterwards because float
		// steps can stop just above 0.
		for(float i = 1f; i > 0f; i -= 0.05f)
		{
			render.color = new Color(1f, 1f, 1f, i);
			yield return new WaitForSeconds (0.15f);
		}
		render.color = new Color(1f, 1f, 1f, 0f);
		WhiteIn.manchange = 8;//переключение переменной состояния, что бы ничего не менялось пока плакаты не обработаны
	}
}
