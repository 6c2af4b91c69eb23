/*
 * Runs a two-click doll scare. Start caches the curtain and screamer objects, then shows the doll
 * and plays its sound depending on Inventory.bobinaKol. In Update, a first click on the doll
 * starts Show, which flashes the curtain and turns the collider back on. A second click stops the
 * reel audio that matches bobinaKol and lang, then starts Show2, which moves the screamer into
 * view and sets deadScane2.dead. dollaud is static, so it keeps its value when the scene is loaded
 * again.
 */
using UnityEngine;
using System.Collections;

public class ShowDoll : MonoBehaviour {

	GameObject Shtora;
	GameObject Screamer;
	SpriteRenderer ShtoraRen;
	AudioSource ShtoraAud;
	AudioSource ScreamerAud;

	SpriteRenderer dollRen;
	BoxCollider dollCol;
	Animator ScreamerAnim;

	public static bool dollaud;
	public static bool hidedoll;

	/// <summary>
	/// Click stage: 0 before any click, 1 after the first, 2 once the scare has started. Each
	/// branch disables the collider before advancing the stage.
	/// </summary>
	int dolltriger = 0;

	void Start () {
	

		Shtora = GameObject.Find ("click_baby");
		Screamer = GameObject.Find ("flyscr"); 

		ShtoraRen = Shtora.GetComponent<SpriteRenderer> (); 
		ShtoraAud = Shtora.GetComponent<AudioSource> ();

		ScreamerAud = Screamer.GetComponent<AudioSource> ();

		dollRen = GetComponent<SpriteRenderer>();
		dollCol = GetComponent<BoxCollider>();
		ScreamerAnim = Screamer.GetComponent<Animator> ();
		// The screamer animation stays off until the second click enables and plays it.
		ScreamerAnim.enabled = false;

		// With bobinaKol 1 the doll is shown and clickable, and with 2 its sprite is hidden. Any
		// other value leaves the renderer and collider as they were set in the scene.
		if (Inventory.bobinaKol == 1) {

			dollRen.enabled = true;
			dollCol.enabled = true;

			// Because this flag is static, the sound and cartinText 4 happen only once per run,
			// even if the scene is loaded again.
			if (dollaud == false) {
			
				AudioSource dollAud = GetComponent<AudioSource>();
				dollAud.Play ();
				dollaud = true;
				cartinaPush.cartinText = 4;
			}
		}
		if (Inventory.bobinaKol == 2) {

			dollRen.enabled = false;

		}

	}
	
	// Update is called once per frame
	void Update () {
	
		if (Input.GetMouseButtonDown (0)) {  
		
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
		
			// The ray is tested only against the doll's own collider, up to 100 units away.
			if (dollCol.Raycast(ray,out hit,100.0f) && (dolltriger == 0)){
			
				dollCol.enabled = false;
				dolltriger++;
			
				cartinaPush.cartinText = 5;
				StartCoroutine ("Show");
			
		
			}

			// This branch can fire only after Show has turned the collider back on following the
			// first click.
			if (dollCol.Raycast(ray,out hit,100.0f) && (dolltriger == 1)){

				dollCol.enabled = false;
				dolltriger++;

				ScreamerAnim.enabled = true;
				ScreamerAnim.Play (0);
				ScreamerAnim.speed = 2f;

				// Stops the reel audio for the current bobinaKol (1 to 4) and lang (1 or 2). Any
				// other value stops nothing.
				if (Inventory.bobinaKol == 1) {

					if (Inventory.lang == 1) {
						
						AudioSource bobinaAudio = GameObject.Find ("bobinaAnim/bobina1Rus").GetComponent<AudioSource>();
						bobinaAudio.Stop();
						
					}

					if (Inventory.lang == 2) {
						
						AudioSource bobinaAudio = GameObject.Find ("bobinaAnim/bobina1Eng").GetComponent<AudioSource>();
						bobinaAudio.Stop();
						
					}
				}

				if (Inventory.bobinaKol == 2) {

					
					if (Inventory.lang == 1) {
						
						AudioSource bobinaAudio = GameObject.Find ("bobinaAnim/bobina2Rus").GetComponent<AudioSource>();
						bobinaAudio.Stop();
						
					}
					
					if (Inventory.lang == 2) {
						
						AudioSource bobinaAudio = GameObject.Find ("bobinaAnim/bobina2Eng").GetComponent<AudioSource>();
						bobinaAudio.Stop();
						
					}
				}


				if (Inventory.bobinaKol == 3) {

					if (Inventory.lang == 1) {
						
						AudioSource bobinaAudio = GameObject.Find ("bobinaAnim/bobina3Rus").GetComponent<AudioSource>();
						bobinaAudio.Stop();
						
					}
					
					if (Inventory.lang == 2) {
						
						AudioSource bobinaAudio = GameObject.Find ("bobinaAnim/bobina3Eng").GetComponent<AudioSource>();
						bobinaAudio.Stop();
						
					}
				}

				if (Inventory.bobinaKol == 4) {

					if (Inventory.lang == 1) {
						
						AudioSource bobinaAudio = GameObject.Find ("bobinaAnim/bobina4Rus").GetComponent<AudioSource>();
						bobinaAudio.Stop();
						
					}
					
					if (Inventory.lang == 2) {
						
						AudioSource bobinaAudio = GameObject.Find ("bobinaAnim/bobina4Eng").GetComponent<AudioSource>();
						bobinaAudio.Stop();
						
					}
				}

				  
				StartCoroutine("Show2");

			}

		}
	
	}


	/// <summary>
	/// Timeline after the first click: the curtain sound plays and the sprite flashes for 0.05 s.
	/// The collider comes back 0.7 s later, and cartinText becomes 10 after another 3 s, about 3.75
	/// s in all.
	/// </summary>
	IEnumerator Show() {
		
		ShtoraAud.Play ();
		ShtoraRen.enabled = true;
		yield return new WaitForSeconds (0.05f);
		ShtoraRen.enabled = false;
		yield return new WaitForSeconds (0.7f);
		dollCol.enabled = true;
		yield return new WaitForSeconds (3f);
		cartinaPush.cartinText = 10;
	}
	IEnumerator Show2() {
		
		// The screamer animation runs for half a second at double speed before the screamer is
		// moved to the front and its sound plays.
		yield return new WaitForSeconds (0.5f);
		Screamer.transform.position = new Vector3 (0.0f, 0.0f, -0.495f);
		SpriteRenderer dollRen = GetComponent<SpriteRenderer>();
		dollRen.enabled = false;
		deadScane2.dead = true;
		ScreamerAud.Play ();
		
	}


}
