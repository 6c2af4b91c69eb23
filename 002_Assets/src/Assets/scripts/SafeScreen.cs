/*
 * Runs the close-up safe view of a point-and-click scene. A click on the room's safe swaps to the
 * closed-safe sprite. A click on the open-safe collider, once OpenLock.lockOpen is set, shows the
 * open safe with a key and a bobbin. Clicking those items writes into the static Inventory fields.
 * Start caches objects found by name, and Update raycasts the mouse ray against each collider on a
 * left click, gated on cartinaPush.cartdown. Coroutines switch on the colliders of the next stage
 * only after a delay or a fade.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SafeScreen : MonoBehaviour {

	GameObject safe;
	GameObject safeClose;
	GameObject safeOpen;
	GameObject doll;
	GameObject key;
	GameObject safeBlur;
	GameObject keyLook;
	GameObject player;
	GameObject locksafe;
	GameObject triangle;
	GameObject Right;
	GameObject Bobina;

	SpriteRenderer roomren;
	SpriteRenderer safeOpenren;
	SpriteRenderer safeCloseren;
	SpriteRenderer dollRen;
	SpriteRenderer keyRen;
	SpriteRenderer safeBlurRen;
	SpriteRenderer keyLookRen;
	SpriteRenderer locksafeRen;
	SpriteRenderer triangleRen;
	SpriteRenderer BobinaRen;

	BoxCollider safeColid;
	BoxCollider safeCloseCol;
	BoxCollider safeOpenCol;
	BoxCollider dollCol;
	BoxCollider keyCol;
	BoxCollider keyLookCol;
	BoxCollider playerCol;
	BoxCollider locksafeCol;
	BoxCollider triangleCol;
	BoxCollider RightCol;
	BoxCollider BobinaCol;

	AudioSource keyLookAud;
	AudioSource keyAud;

	Transform BobinaTran;

	/// <summary>
	/// GameObject.Find returns null for missing or inactive objects, so every name below must match
	/// an active object when the scene starts, or the GetComponent calls throw.
	/// </summary>
	void Start() {

		safe = GameObject.Find ("201");
		safeClose = GameObject.Find ("safe1");
		safeOpen = GameObject.Find ("safe2");
		doll = GameObject.Find ("doll");
		key = GameObject.Find ("key");
		safeBlur = GameObject.Find ("safeBlur");
		keyLook = GameObject.Find ("keyLook");
		player = GameObject.Find ("bobinaplayer");
		locksafe = GameObject.Find ("lock");
		triangle = GameObject.Find ("triangle");
        Right = GameObject.Find("Right");
		Bobina = GameObject.Find ("safe_bobin");

		safeColid = safe.GetComponent<BoxCollider> ();
		safeCloseCol = safeClose.GetComponent<BoxCollider> ();
		safeOpenCol = safeOpen.GetComponent<BoxCollider> ();
		dollCol = doll.GetComponent<BoxCollider> ();
		keyCol = key.GetComponent<BoxCollider> ();
		keyLookCol = keyLook.GetComponent<BoxCollider> ();
		playerCol = player.GetComponent<BoxCollider> ();
		triangleCol = triangle.GetComponent<BoxCollider> ();
		RightCol = Right.GetComponent<BoxCollider> ();
		BobinaCol = Bobina.GetComponent<BoxCollider> ();

		roomren = safe.GetComponent<SpriteRenderer> ();
		safeOpenren = safeOpen.GetComponent<SpriteRenderer> ();
		safeCloseren = safeClose.GetComponent<SpriteRenderer> ();
		dollRen = doll.GetComponent<SpriteRenderer> ();
		keyRen = key.GetComponent<SpriteRenderer> ();
		safeBlurRen = safeBlur.GetComponent<SpriteRenderer> ();
		keyLookRen = keyLook.GetComponent<SpriteRenderer> ();
		locksafeRen = locksafe.GetComponent<SpriteRenderer> ();
		triangleRen = triangle.GetComponent<SpriteRenderer> ();
		BobinaRen = Bobina.GetComponent<SpriteRenderer> ();

		keyLookAud = keyLook.GetComponent<AudioSource> ();
		keyAud = key.GetComponent<AudioSource> ();

		BobinaTran = Bobina.GetComponent<Transform> ();
	}
		


	// Update is called once per frame
	void Update () {

		// The ray is built every frame but only used inside the click branches; each hit test is
		// limited to 100 units.
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;

		if (Input.GetMouseButtonDown (0)) {

			// Entering the close-up hides the room and doll and disables the room safe and player
			// colliders; Time2 turns the safe colliders back on 0.5 s later.
			if ((safeColid.Raycast (ray, out hit, 100.0f)) && (cartinaPush.cartdown)) {

				dollRen.enabled = false;
				dollCol.enabled = false;
				roomren.enabled = false;
				safeCloseren.enabled = true;
				safeColid.enabled = false; 
				playerCol.enabled = false;
				locksafeRen.enabled = true;
				triangleRen.enabled = true;
				Inventory.hideText = true;
				StartCoroutine ("Time2");
			}
		
			// Requiring safeOpenren to be off makes the open step run once per visit. The key
			// appears only if it is not held and the janitor door is still shut; the bobbin
			// appears while it is not held and bobinaKol is below 4.
			if ((safeOpenCol.Raycast (ray, out hit, 100.0f)) && (cartinaPush.cartdown) && (safeOpenren.enabled == false) && (OpenLock.lockOpen == true)) {

				AudioSource safeOpenAud = GetComponent<AudioSource>();
				safeOpenAud.Play ();
				RightCol.enabled = false;
				triangleCol.enabled = false;
				locksafeRen.enabled = false;
				triangleRen.enabled = false;
				safeCloseren.enabled = false;
				safeOpenren.enabled = true;
				
				if ((Inventory.keyJanitorInv == false)&&(OpenJanitor.openDoorJanitor == false)) {

					keyRen.enabled = true;

				}

				if ((Inventory.bobinaInv == false)&&(Inventory.bobinaKol < 4)) {

					BobinaRen.enabled = true;

				}

				StartCoroutine ("Time3");

			}
			
			// Both safe colliders stay off while the key close-up is shown, until PosterOff
			// re-enables them.
			if ((keyCol.Raycast (ray, out hit, 100.0f)) && (cartinaPush.cartdown)) {

				safeCloseCol.enabled = false;
				safeOpenCol.enabled = false;
				keyCol.enabled = false;
				keyRen.enabled = false;
				keyLookRen.enabled = true;
				BobinaRen.enabled = false;
				keyAud.Play ();
				StartCoroutine ("Poster");	
			}

			// The blocks below run in order and a later match overwrites an earlier one. For
			// example, with flashlight, key and gun held, the flashlight branch can set 3 and then
			// the last block sets 4. With only the gun held, the result is 2.
			if ((BobinaCol.Raycast (ray, out hit, 100.0f)) && (cartinaPush.cartdown)) {

				BobinaCol.enabled = false;
				StartCoroutine ("TakeBobina");
				keyLookAud.Play ();
			
				Inventory.bobinaInv = true;

				if (Inventory.flashlightInv == false) {
					
					if ((Inventory.keyJanitorInv == true)||(Inventory.sodaNum>0)) {
						
						if (Inventory.gunInv == false) {

							Inventory.bobinaNum = 2;
						
						}
						if (Inventory.gunInv == true) {

							Inventory.bobinaNum = 3;
						}
					}

				}

				if (Inventory.flashlightInv == true && Inventory.keyJanitorInv == false && Inventory.gunInv == false) {
					
					Inventory.bobinaNum = 2;

				}

				if (Inventory.flashlightInv == true) {
					
					if ((Inventory.keyJanitorInv == true)||(Inventory.sodaNum>0)) {
						
						if (Inventory.gunInv == false) {

							Inventory.bobinaNum = 3;
						}
					}

				}

				if (Inventory.flashlightInv == false) {
					
					if ((Inventory.keyJanitorInv == false)&&(Inventory.sodaNum==0)) {
						
						if (Inventory.gunInv == false) {

							Inventory.bobinaNum = 1;
						}

					}
				}

				if (Inventory.flashlightInv == false) {
					
					if ((Inventory.keyJanitorInv == false)&&(Inventory.sodaNum==0)) {
						
						if (Inventory.gunInv == true) {

							Inventory.bobinaNum = 2;

						}
					}

				}

				if (Inventory.flashlightInv == true) {
					
					if ((Inventory.keyJanitorInv == false)||(Inventory.sodaNum==0)) {
						
						if (Inventory.gunInv == true) {

							Inventory.bobinaNum = 3;
						}

					}
				}
				if (Inventory.flashlightInv == true) {
					
					if ((Inventory.keyJanitorInv == true)||(Inventory.sodaNum>0)) {
						
						if (Inventory.gunInv == true) {
							
							Inventory.bobinaNum = 4;

						}
					}
				}

			}
		

			// The final block overrides the earlier ones. With flashlight held, bobinaKol 3 and
			// the bobbin held, 2 is set first and then replaced by 3.
			if ((keyLookCol.Raycast (ray, out hit, 100.0f)) && (cartinaPush.cartdown)) {

				keyLookCol.enabled = false;
				keyLookRen.enabled = false;
				Inventory.keyJanitorInv = true;


				if ((Inventory.flashlightInv == true)&&(Inventory.bobinaKol == 3)) {

					Inventory.keyJanitorNum = 2;

				}
				if ((Inventory.flashlightInv == false)&&(Inventory.bobinaKol == 3)&&(Inventory.bobinaInv == false)) {

					Inventory.keyJanitorNum = 1;

				}
				if ((Inventory.flashlightInv == false)&&(Inventory.bobinaKol == 3)&&(Inventory.bobinaInv == true)) {

					Inventory.keyJanitorNum = 2;
				}
				if ((Inventory.flashlightInv == true)&&(Inventory.bobinaInv == true)) {
					Inventory.keyJanitorNum = 3;
				}

				keyLookAud.Play ();
				StartCoroutine ("PosterOff");

			}
	
		}

		// Leaving the close-up counts only when the click misses the open-safe collider but hits
		// the closed one.
		if ((Input.GetMouseButtonDown (0))) {
			
			if (safeOpenCol.Raycast (ray, out hit, 100.0f) == false) {
			
				if ((safeCloseCol.Raycast (ray, out hit, 100.0f)) && (cartinaPush.cartdown)) {

					// The doll returns only when bobinaKol is 1 or 2 and the ShowDoll flags allow
					// it.
					if ((Inventory.bobinaKol==1) || (Inventory.bobinaKol==2)) {

						if ((ShowDoll.hidedoll == false) && (ShowDoll.dollaud == true)) {

							dollRen.enabled = true;
							dollCol.enabled = true;

						}

					}
					roomren.enabled = true;
					safeCloseren.enabled = false;
					safeOpenren.enabled = false;
					keyRen.enabled = false;
					BobinaRen.enabled = false;
					locksafeRen.enabled = false;
					triangleRen.enabled = false;
					safeCloseCol.enabled = false;
					safeOpenCol.enabled = false;
					StartCoroutine ("Time");
					Inventory.hideText = false;
			

				}
			}
		}

	}


	/// <summary>
	/// Restores the room safe and player colliders 0.5 s after leaving, while Right and triangle
	/// stay off.
	/// </summary>
	IEnumerator Time() {
		yield return new WaitForSeconds (0.5f);
		safeColid.enabled = true;
		playerCol.enabled = true;
		RightCol.enabled = false;
		triangleCol.enabled = false; 
	}

	IEnumerator Time2() {
		yield return new WaitForSeconds (0.5f);
		safeOpenCol.enabled = true;
		safeCloseCol.enabled = true;
		RightCol.enabled = true;
		triangleCol.enabled = true; 
	}

	/// <summary>
	/// The key and bobbin colliders follow the same conditions that decided whether their sprites
	/// were shown in Update.
	/// </summary>
	IEnumerator Time3() {
		yield return new WaitForSeconds (0.5f);
		if (Inventory.keyJanitorInv == false) {

			keyCol.enabled = true;

		}
		if ((Inventory.bobinaInv == false)&&(Inventory.bobinaKol<4)) {

			BobinaCol.enabled = true;

		}

		RightCol.enabled = false;
		triangleCol.enabled = false; 
	}

	/// <summary>
	/// The crestHit.trigerCrest1 flag is cleared for the whole animation and set again at the end.
	/// </summary>
	IEnumerator TakeBobina() {

		crestHit.trigerCrest1 = false;
		BobinaRen.color = new Color(1f, 1f, 1f, 1.0f);
		float down= -0.9f;
		float fade = 1f;

		// Each step lowers alpha by 0.05 and raises the y position by 0.023 from -0.9, with 0.04 s
		// between steps. That is roughly 21 steps or about 0.84 s until fade drops past -0.05.
		while (fade >-0.05) {

			BobinaRen.color = new Color(1f, 1f, 1f, fade);
			yield return new WaitForSeconds (0.04f);
			BobinaTran.position = new Vector3 (-0.84f, down,-0.8f);
			down += 0.023f;
			fade -= .05f;

		}

		crestHit.trigerCrest1 = true;

	}

	IEnumerator Poster() {
		
		float fadein = 0f;
		
		// There are 21 steps taking alpha from 0 to 1 in 0.05 increments. A 0.0005 s wait is
		// shorter than a frame, so this advances about one step per frame.
		for (int i = 21; i > 0; i--) {
			
			yield return new WaitForSeconds (0.0005f);
			safeBlurRen.color = new Color (1f, 1f, 1f, fadein);
			fadein = fadein + 0.05f;
			// The keyLook collider is enabled during the fade-in, so the close-up can be dismissed
			// before the fade-in finishes.
			keyLookCol.enabled = true;
		}
	}

	IEnumerator PosterOff() {

		// Bobbin visibility is re-evaluated before and after the fade because the bobbin may have
		// been taken meanwhile.
		BobinaRen.enabled = (Inventory.bobinaInv == false)&&(Inventory.bobinaKol < 4);
		float fadein = 1f;

		for(int i = 21; i>0; i--) 
		{
			
			yield return new WaitForSeconds (0.0005f);
			safeBlurRen.color = new Color(1f, 1f, 1f, fadein);
			fadein = fadein - 0.05f;
		}

		BobinaRen.enabled = (Inventory.bobinaInv == false)&&(Inventory.bobinaKol < 4);

		// The safe colliders disabled when the key was clicked are switched back on only after the
		// blur has faded out.
		safeCloseCol.enabled = true;
		safeOpenCol.enabled = true;

	}

}
