/*
 * Handles picking up a reel by clicking it. A click counts only while crestHit.trigerCrest1 is set
 * and no buttonInv flag is set, and the scalpelInv and svabrInv flags then choose bobinaNum. Each
 * pickup sets static flags, turns off this object's collider and starts Fade. Fade blocks further
 * pickups while the sprite rises and fades, then clears bobinaText after a pause. While the
 * scalpel has not been taken, its collider is off for the whole sequence.
 */
using UnityEngine;
using System.Collections;

public class TakeBobina : MonoBehaviour {

	GameObject scalpel;
	BoxCollider scalpelCol;
	public static bool bobinaText;
	public static bool bobinaDel;

	void Start () {

		scalpel = GameObject.Find ("scalpel");
		scalpelCol = scalpel.GetComponent<BoxCollider> ();

		// bobinaDel is static, so once the reel is picked up, the object is destroyed again every
		// time the scene loads.
		if (bobinaDel == true) {

			Destroy(gameObject);

		}
	}


	void Update () {
		
		// This collider is fetched every frame, and every Raycast below uses it, so disabling it
		// stops any further pickup clicks.
		SphereCollider bobina = GetComponent<SphereCollider> ();

		if (Input.GetMouseButtonDown (0)) {

			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;

			// The four branches differ only in scalpelInv and svabrInv, so they never overlap:
			// svabr alone gives bobinaNum 2, scalpel alone 2, neither 1, and both 3.
			if ((bobina.Raycast(ray,out hit,100.0f)) && crestHit.trigerCrest1 && Inventory.scalpelInv == false && Inventory.svabrInv == true 
				&& Inventory.buttonInv1 == false && Inventory.buttonInv2 == false && Inventory.buttonInv3 == false && Inventory.buttonInv4 == false) {

				bobinaDel = true;
				Inventory.bobinaNum = 2;
				bobinaText = true;

				bobina.enabled = false;
				Inventory.bobinaInv = true;

				StartCoroutine("Fade");

				// Stops the scalpel from being clicked during the fade. Fade turns its collider
				// back on under the same check.
				if (TakeScalpel.scalpelDel == false) {

					scalpelCol.enabled = false;
				}
			}
		}
		if (Input.GetMouseButtonDown (0)) {
			
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			
			if ((bobina.Raycast(ray,out hit,100.0f)) && crestHit.trigerCrest1 && Inventory.scalpelInv == true && Inventory.svabrInv == false 
			    && Inventory.buttonInv1 == false && Inventory.buttonInv2 == false && Inventory.buttonInv3 == false && Inventory.buttonInv4 == false) {

				bobinaDel = true;
				Inventory.bobinaNum = 2;
				bobinaText = true;

				bobina.enabled = false;
				Inventory.bobinaInv = true;

				StartCoroutine("Fade");

				if (TakeScalpel.scalpelDel == false) {

				scalpelCol.enabled = false;
				}
			}
		}
		if (Input.GetMouseButtonDown (0)) {
			
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			
			if ((bobina.Raycast(ray,out hit,100.0f)) && crestHit.trigerCrest1 && Inventory.scalpelInv == false && Inventory.svabrInv == false 
			    && Inventory.buttonInv1 == false && Inventory.buttonInv2 == false && Inventory.buttonInv3 == false && Inventory.buttonInv4 == false) {

				bobinaDel = true;
				Inventory.bobinaNum = 1;
				bobinaText = true;

				bobina.enabled = false;
				Inventory.bobinaInv = true;

				StartCoroutine("Fade");

				if (TakeScalpel.scalpelDel == false) {
				
				scalpelCol.enabled = false;
				}
			}
		}


		if (Input.GetMouseButtonDown (0)) {
			
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			
			if ((bobina.Raycast(ray,out hit,100.0f)) && crestHit.trigerCrest1 && Inventory.scalpelInv == true && Inventory.svabrInv == true 
			    && Inventory.buttonInv1 == false && Inventory.buttonInv2 == false && Inventory.buttonInv3 == false && Inventory.buttonInv4 == false) {

				bobinaDel = true;
				Inventory.bobinaNum = 3;
				bobinaText = true;

				bobina.enabled = false;
				Inventory.bobinaInv = true;

				StartCoroutine("Fade");

				if (TakeScalpel.scalpelDel == false) {
				
				scalpelCol.enabled = false;
				}
			}
		}





	}

	/// <summary>
	/// Fade runs straight through to its first yield, so trigerCrest1 is already false before
	/// Update finishes the frame.
	/// </summary>
	IEnumerator Fade() {

		crestHit.trigerCrest1 = false;
		AudioSource audio = GetComponent<AudioSource>();
		audio.Play ();

		SpriteRenderer bobinaren = GetComponent<SpriteRenderer> ();
		Transform bobinatran = GetComponent<Transform> ();

		bobinaren.color = new Color(1f, 1f, 1f, 1.0f);
		float down= -2.12f;
		float fade = 1f;

		// Alpha drops by 0.05 every 0.04 s, so the loop takes about 20 steps or 0.8 s. Meanwhile y
		// rises by 0.023 per step, from -2.12 to roughly -1.66.
		while (fade >0f) {
		
			bobinaren.color = new Color(1f, 1f, 1f, fade);
			yield return new WaitForSeconds (0.04f);
			bobinatran.position = new Vector3 (-1.46f, down,-0.63f);
			down += 0.023f;
			fade -= .05f;

		}

		// Restores the flag that was cleared at the start, so other clicks that depend on it work
		// again.
		crestHit.trigerCrest1 = true;

		// bobinaText stays true for about 2.5 s after the fade ends.
		yield return new WaitForSeconds (2.5f);
		bobinaText = false;
		if (TakeScalpel.scalpelDel == false) {
			scalpelCol.enabled = true;
		}
	}
}
