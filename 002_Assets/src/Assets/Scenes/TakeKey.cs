/*
 * Lets the player take the key by clicking its collider, using inventory flags that are shared as
 * statics with other scripts. Before that check, if both the hook and the hang items are held and
 * no combined item exists yet, clicking any of three comb colliders makes the combined item and
 * clears the selection. Taking the key plays a sound, disables the collider and runs Fade to slide
 * the hand-held key away.
 */
using UnityEngine;
using System.Collections;

public class TakeKey : MonoBehaviour {
	public static bool hangkey;
	public static bool hookkey;
	public static bool keyTriger;
	public BoxCollider keycolid;

	void Start () {
		keycolid = GetComponent<BoxCollider> ();
		if (Inventory.keyinv) {
			keycolid.enabled = false;
		}
	}

	/// <summary>
	/// Lowers HandKey from y -0.65 by 0.02 per step until it passes -2.57, about 96 steps.
	/// keyTriger is false while it moves and true once it stops.
	/// </summary>
	IEnumerator Fade () {
		keyTriger = false;
		GameObject HandKey = GameObject.FindWithTag ("HandKey");
		float keyY = -0.65f;
		while (keyY > -2.57f) {
			HandKey.transform.position = new Vector3 (-0.49f, keyY, -0.5f);
			keyY -= 0.02f;
			yield return new WaitForSeconds (0.0005f);
		}
		keyTriger = true;
	}

	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (HookHit.hookInventory && HangHit.hangInventory && !Inventory.combinv) {
				foreach (string tag in new string[] {"CombColider", "CombColider2", "CombColider3"}) {
					GameObject comb = GameObject.FindWithTag (tag);
					if (comb != null && comb.GetComponent<BoxCollider> ().Raycast (ray, out hit, 100)) {
						Inventory.combinv = true;
						HangHit.hangInventory = false;
						Inventory.buttonInv1 = false;
						Inventory.buttonInv2 = false;
						Inventory.buttonInv3 = false;
						Destroy (comb);
					}
				}
			}
			if (keycolid.Raycast (ray, out hit, 100) && !HandShow.handshow) {
				// Taking the key needs the combined item selected: slot 2 when crestInventory is
				// set, otherwise slot 1. Without the combined item, a selected hook or hang only
				// raises its flag.
				if (Inventory.combinv && (crestHit.crestInventory ? Inventory.buttonInv2 : Inventory.buttonInv1)) {
					AudioSource audio = GetComponent<AudioSource> ();
					audio.Play ();
					keycolid.enabled = false;
					Inventory.keyinv = true;
					Inventory.buttonInv1 = false;
					Inventory.buttonInv2 = false;
					StartCoroutine ("Fade");
				}
				else if (Inventory.hooktriger && !Inventory.combinv) {
					hookkey = true;
				}
				else if (Inventory.hangtriger && !Inventory.combinv) {
					hangkey = true;
				}
			}
		}
	}
}
