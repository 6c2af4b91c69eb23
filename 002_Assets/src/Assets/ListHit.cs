/*
 * Clicking the wall note fades it out and slides the enlarged note up into view, setting static
 * flags that other scripts read; clicking the enlarged note slides it back down. The static
 * dellist carries into later scenes, so Start removes both notes once one has been taken.
 * HookHit.Fade clears textlist and Fade here clears HookHit.texthook, so each switches off the
 * other's text flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ListHit : MonoBehaviour {//класс обработки записки, осн принципы описаны в классе обработки крюка
	public static bool textlist;
	public static bool dellist;
	public static bool trigerList;
	public BoxCollider listcolid;//обработка записки
	public BoxCollider listcolid2;//обработка записки в траве
	
	void Start() {
		GameObject listObj = GameObject.FindWithTag("List");
		listcolid = GetComponent<BoxCollider>();
		listcolid2 = listObj.GetComponent<BoxCollider>();
		
		// dellist is static and stays set once Fade reaches it, so every later Start destroys both
		// notes.
		if (dellist == true) {//если убрана одна записка на 2х, другая удаляется в какдой последующей сцене, которую проходит игрок
			Destroy (listObj);
			GameObject Small = GameObject.FindWithTag("smallList");
			Destroy (Small);
		}
	}
	
	IEnumerator Fade() {
		trigerList = false;
		SpriteRenderer renderer = GetComponent<SpriteRenderer>();
		renderer.color = new Color(1f, 1f, 1f, 1f);
		this.gameObject.GetComponent<Renderer>().enabled = true;
		// Alpha drops 0.05 every 0.04 s, about 20 steps.
		for (float i = 1f; i > 0f; i -= 0.05f) {
			renderer.color = new Color(1f, 1f, 1f, i);
			yield return new WaitForSeconds (0.04f);
		}//фейд записки на стене и вывод увеличенного увеличенной записки
		GameObject listObj = GameObject.FindWithTag("List");
		float list_speed = -8.52f;
		// 80 steps of 0.1133 move y from -8.52 to about 0.54; Fade2 starts from 0.43 instead.
		for (int i = 0; i < 80; i++) {
			listObj.transform.position = new Vector3(0, list_speed, -0.5f);
			list_speed += 0.1133f;
			yield return new WaitForSeconds (0.005f);
		}
		HookHit.texthook = false;
		textlist = true;
		dellist = true;
		// The enlarged note is enabled only after its slide ends, so it cannot be clicked
		// mid-animation.
		listcolid2.enabled = true;//включение обработки увеличенной записки
		yield return new WaitForSeconds (1.55f);
		trigerList = true;
	}
	
	IEnumerator Fade2() {//уезд записки вниз
		GameObject listObj = GameObject.FindWithTag("List");
		float list_speed = 0.43f;
		for (int i = 0; i < 80; i++) {
			listObj.transform.position = new Vector3(0, list_speed, -0.5f);
			list_speed -= 0.1133f;
			yield return new WaitForSeconds (0.005f);
		}
		yield return new WaitForSeconds (0.55f);
	}
	
	void Update() {
		if (Input.GetMouseButtonDown (0)) {
			RaycastHit hit2;
			Ray object2;
			object2 = UnityEngine.Camera.main.ScreenPointToRay (Input.mousePosition);
			if (listcolid.Raycast (object2, out hit2, 100)) {
				listcolid.enabled = false;
				StartCoroutine("Fade");
			}
		}
		
		if (Input.GetMouseButtonDown (0)) {
			RaycastHit hit3;
			Ray object4;
			object4 = UnityEngine.Camera.main.ScreenPointToRay (Input.mousePosition);
			// Both checks see the same click.
			if (listcolid2.Raycast (object4, out hit3, 100)) {
				listcolid2.enabled = false;
				StartCoroutine("Fade2");
			}
		}
	}
}
