using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class HookHit : MonoBehaviour {
	public static int hookNum;
	public static bool hookInventory;//объявление статических глобальных перемнных
	public static bool texthook;
	public static bool hookdel;
	public static bool trigerHook;
	public static bool hook2;
	public static bool hook3;
	public BoxCollider hookcolid;
	
	
	void Start() {
		hookcolid = GetComponent<BoxCollider>();
		if (hookdel == true) {//если крюк был убран удаляется нажатием в другой сцене, изображение на стене удаляется
			GameObject Hang = GameObject.FindWithTag("Hang");
			Destroy (Hang);
		}
	}
	
	IEnumerator Fade() {//функция анимации исчезновения мясницкого крюка
		trigerHook = false;
		ListHit.textlist = false;
		texthook = true;
		GameObject hookObj = GameObject.FindWithTag("Hang");
		SpriteRenderer renderer = hookObj.GetComponent<SpriteRenderer>();
		renderer.color = new Color(1f, 1f, 1f, 1f);
		float hook_speed = -1.1599f;
		for(float i = 1f; i > 0f; i -= 0.05f)
		{
			renderer.color = new Color(1f, 1f, 1f, i);
			yield return new WaitForSeconds (0.04f);
			hookObj.transform.position = new Vector3(-2.0699f,hook_speed, -0.35f);
			hook_speed += 0.023f;
		}
		hookdel = true;//глобальная статическая перменная для обработки при входе в другую сцену
		yield return new WaitForSeconds (0.55f);
		Destroy (hookObj);
		trigerHook = true;//триггерная перменная для обработки текста файла с описанием происходящего
	}
	
	void Update() {
		if (Input.GetMouseButtonDown (0)) {
			RaycastHit hit;
			Ray ray;
			ray = UnityEngine.Camera.main.ScreenPointToRay (Input.mousePosition);
			if (hookcolid.Raycast (ray, out hit, 100)) {
				AudioSource audio = GetComponent<AudioSource>();
				audio.Play();
				hookcolid.enabled = false;
				if (HangHit.hangInventory == true) {//при убранном висильнике проверяется правильная послед оних действий для себороса инвентаря
					hook3 = true;
					print ("hook3");
				} else {
					hook2 = true;
					print ("hook2");
				}
				StartCoroutine("Fade");//функция фейда
				hookInventory = true;//глобальная статическая перменная о том, что крюк убран- и задействоана в инвенторе
			}
		}
	}
}
