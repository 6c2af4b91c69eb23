/*
 * Handles a click on "wood2" while the held item is "Revolver": it disables the collider, then
 * either broadcasts DeathWoods or, when revolverArmed is 0, plays the empty-revolver sound and
 * broadcasts DeathDemien one second later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using UnityEngine.Analytics;

public class butWoodsTouch : MonoBehaviour {
	void OnMouseDown() {
		if(gameObject.name == "wood2" && inven.invObjName == "Revolver") {
			if(ButHall.revolverArmed == 0) {
				// Turning the collider off stops further clicks from starting the coroutine again.
				GetComponent<BoxCollider2D>().enabled = false;
				GameObject.Find("revoEmpty").GetComponent<AudioSource>().Play();
						StartCoroutine("DeathDemien");
			}
			else {
				GetComponent<BoxCollider2D>().enabled = false;
				GameObject.Find("Script").BroadcastMessage("DeathWoods", SendMessageOptions.DontRequireReceiver);
			}
		}
	}
		IEnumerator DeathDemien() {
		yield return new WaitForSeconds(1f);
		// DontRequireReceiver means nothing fails if no script under "Script" handles DeathDemien.
		GameObject.Find("Script").BroadcastMessage("DeathDemien", SendMessageOptions.DontRequireReceiver);
	}
}
