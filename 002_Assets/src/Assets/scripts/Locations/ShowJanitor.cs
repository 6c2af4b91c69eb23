/*
 * Runs one room's puzzle: the room stays dark until the flashlight slot is selected, and while it
 * is lit, clicks on the hat, diary, note, poster and lever move through a chain of steps. Progress
 * lives in static fields, which keep their values when the scene loads again, so Start reads them
 * back to rebuild sprites and colliders. Update switches the lit state, then tests each click
 * against the colliders in a fixed order. Coroutines play the animations and restore JanText and
 * colliders after delays.
 */
using UnityEngine;
using System.Collections;

public class ShowJanitor : MonoBehaviour
{
	GameObject JanPoster;
	GameObject JanBlur;
	GameObject Hat;
	GameObject Diary3;
	GameObject List;
	GameObject List2;
	GameObject LeverOn;
	GameObject LeverOff;
	GameObject Inv;
	GameObject Creep;
	
	/// <summary>
	/// Counts successful poster clicks; at 3 the poster is hidden and the lever takes its place,
	/// and poster clicks are ignored from 4 on.
	/// </summary>
	public static int numPoster;
	
	BoxCollider JanPosterCol;
	BoxCollider HatCol;
	BoxCollider Diary3Col;
	BoxCollider ListCol;
	BoxCollider LeverOnCol;
	BoxCollider InvCol;
	BoxCollider shkat2Col;
	
	SpriteRenderer JanBlurRen;
	SpriteRenderer HatRen;
	SpriteRenderer Diary3Ren;
	SpriteRenderer ListRen;
	SpriteRenderer ListRen2;
	SpriteRenderer LeverOnRen;
	SpriteRenderer LeverOffRen;
	SpriteRenderer CreepRen;
	
	Transform HatTran;
	
	AudioSource Diary3Aud;
	AudioSource PosterAud;
	AudioSource LeverOnAud;
	
	Animator Diary3Anim;
	Animator creepAnim;
	
	public static bool hattriger;
	public static bool LeverOpen;
	
	public static bool levertriger;
	
	/// <summary>
	/// Latch for the lit state, so each branch in Update runs once per change of the selected slot
	/// rather than every frame.
	/// </summary>
	bool triger;
	
	public static int creeplook;
	/// <summary>
	/// Text index set by most actions; BackText and LeverText fall back to 4 while the lever is
	/// unpulled and to 12 after it is pulled.
	/// </summary>
	public static int JanText = 0;

	SpriteRenderer DarkRen;
	SpriteRenderer PosterRen;

	void Start () {
		JanPoster = GameObject.Find ("janitors2");
		JanBlur = GameObject.Find ("janitors_blur");
		Hat = GameObject.Find ("hat");
		Diary3 = GameObject.Find ("Diary3");
		List = GameObject.Find ("List");
		List2 = GameObject.Find ("List2");
		LeverOn = GameObject.Find ("lever_on");
		LeverOff = GameObject.Find ("lever_off");
		Inv = GameObject.Find ("Inventory");
		Creep = GameObject.Find ("bed");
		DarkRen = GameObject.Find ("dark").GetComponent<SpriteRenderer>();
		PosterRen = GameObject.Find ("picture").GetComponent<SpriteRenderer>();
		shkat2Col = GameObject.Find ("shkatoolka2").GetComponent<BoxCollider> ();
		
		HatCol = Hat.GetComponent<BoxCollider> ();
		Diary3Col = Diary3.GetComponent<BoxCollider> ();
		ListCol = List.GetComponent<BoxCollider> ();
		JanPosterCol = JanPoster.GetComponent<BoxCollider> ();
		LeverOnCol = LeverOn.GetComponent<BoxCollider> ();
		InvCol = Inv.GetComponent<BoxCollider> ();
		
		JanBlurRen = JanBlur.GetComponent<SpriteRenderer> ();
		HatRen = Hat.GetComponent<SpriteRenderer> ();
		Diary3Ren = Diary3.GetComponent<SpriteRenderer> ();
		ListRen = List.GetComponent<SpriteRenderer> ();
		ListRen2 = List2.GetComponent<SpriteRenderer> ();
		LeverOnRen = LeverOn.GetComponent<SpriteRenderer> ();
		LeverOffRen = LeverOff.GetComponent<SpriteRenderer> ();
		CreepRen = Creep.GetComponent<SpriteRenderer> ();
		
		HatTran = Hat.GetComponent<Transform> ();
		
		Diary3Aud = Diary3.GetComponent<AudioSource> ();
		PosterAud = JanPoster.GetComponent<AudioSource> ();
		LeverOnAud = LeverOn.GetComponent<AudioSource> ();
		
		Diary3Anim = Diary3.GetComponent<Animator> ();
		creepAnim = Creep.GetComponent<Animator>();
		
		// Restores progress from statics: a taken hat goes straight to a clickable diary, with the
		// animator at speed 50 so its clip runs through almost at once.
		if (hattriger == false) {
			Diary3Anim.enabled = false;
		}
		if (hattriger == true) {
			HatCol.enabled = false;
			Diary3Anim.speed = 50;
			Diary3Col.enabled = true;
		}

		if (ButDiary.diary3 == true) {
			Diary3Ren.enabled = false;
			Diary3Col.enabled = false;
			HatCol.enabled = false;
		}
		// The pulled-lever check comes after this one, so when both hold it overrides the lever
		// sprites.
		if (numPoster == 3) {
			LeverOffRen.enabled = true;
			LeverOnRen.enabled = false;
			LeverOnCol.enabled = true;
		}
		if (levertriger == true) {
			JanText = 12;
			LeverOnRen.enabled = true;
			LeverOnCol.enabled = false;
		}
		
		// Clearing the first two slots while triger is false leaves the room dark at load, and the
		// creep stays hidden until Update shows it.
		Inventory.buttonInv1 = false;
		Inventory.buttonInv2 = false;
		creepAnim.enabled = false;
		CreepRen.enabled = false;
	}
	
	void Update () {
		
		// Light turns on when the slot holding the flashlight (flashLightNum 1 or 2) becomes
		// selected; only slots 1 and 2 can switch the light here.
		if ((Inventory.buttonInv1 == true && Inventory.flashLightNum == 1 && triger == false) || 
		    (Inventory.buttonInv2 == true && Inventory.flashLightNum == 2 && triger == false)) {

			triger = true;
			// Raising creeplook past 4 keeps this from firing again on the next light-on.
			if (creeplook == 4) {
				creeplook += 1;
				CreepRen.enabled = true;
				creepAnim.enabled = true;
				creepAnim.Play(0);
				
				AudioSource CreepSource = GameObject.Find("bed").GetComponent<AudioSource>();
				CreepSource.Play();
				StartCoroutine ("CreepShow");
			}
			if (JanText == 0 && levertriger == false) {
				JanText = 4;
			}
			DarkRen.enabled = false;
			if (numPoster == 3) {
				PosterRen.enabled = false;
				// Lever is clickable only until it is pulled; the pair of sprites then shows off
				// or on to match.
				LeverOnCol.enabled = levertriger == false;
				if (LeverOnCol.enabled == true) {
					LeverOffRen.enabled = true;
					LeverOnRen.enabled = false;
				}
				if (levertriger == true) {
					LeverOffRen.enabled = false;
					LeverOnRen.enabled = true;
				}
				JanPosterCol.enabled = false;
			}
			if (numPoster != 3) {
				PosterRen.enabled = true;
				JanPosterCol.enabled = true;
			}
			shkat2Col.enabled = true;
			if (hattriger == false) {
				HatCol.enabled = true;
			}
			if (Inventory.hideText == false && ButDiary.diary3 == false) {
				Diary3Ren.enabled = true;
			}
		}
		// Mirror of the light-on branch: darkness returns, every clickable collider here is
		// disabled, and JanText resets unless the lever was pulled.
		if ((Inventory.buttonInv1 == false && Inventory.flashLightNum == 1 && triger == true) || 
		    (Inventory.buttonInv2 == false && Inventory.flashLightNum == 2 && triger == true)) {

			triger = false;
			if (levertriger == false) {
				JanText = 0;
			}
			DarkRen.enabled = true;
			shkat2Col.enabled = false;
			HatCol.enabled = false;
			LeverOnCol.enabled = false;
			JanPosterCol.enabled = false;
		}
		
		if (Input.GetMouseButtonDown(0)) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// Hat, diary and poster accept a click only when the flashlight slot is the one
			// selected among slots 1–4; a flashlight in slot 3 also counts here, though the
			// light-on branch checks only slots 1 and 2.
			if (HatCol.Raycast(ray, out hit, 100f))
			{
				if ((Inventory.buttonInv1 == true && Inventory.flashLightNum == 1
				     && Inventory.buttonInv2 == false && Inventory.buttonInv3 == false && Inventory.buttonInv4 == false)
				    || (Inventory.buttonInv2 == true && Inventory.flashLightNum == 2
				    && Inventory.buttonInv3 == false && Inventory.buttonInv4 == false && Inventory.buttonInv1 == false)
				    || (Inventory.buttonInv3 == true && Inventory.flashLightNum == 3
				    && Inventory.buttonInv1 == false && Inventory.buttonInv2 == false && Inventory.buttonInv4 == false)){
					
					hattriger = true;
					HatCol.enabled = false;
					JanText = 2;
					StartCoroutine ("BackText");
					// Both coroutines run side by side: BackText restores text and colliders, and
					// Diary3Start animates the hat.
					StartCoroutine ("Diary3Start");
				}
			}
			
			if (Diary3Col.Raycast(ray, out hit, 100f))
			{
				if ((Inventory.buttonInv1 == true && Inventory.flashLightNum == 1
				     && Inventory.buttonInv2 == false && Inventory.buttonInv3 == false && Inventory.buttonInv4 == false)
					|| (Inventory.buttonInv2 == true && Inventory.flashLightNum == 2
				    && Inventory.buttonInv3 == false && Inventory.buttonInv4 == false && Inventory.buttonInv1 == false)
					|| (Inventory.buttonInv3 == true && Inventory.flashLightNum == 3
					&& Inventory.buttonInv1 == false && Inventory.buttonInv2 == false && Inventory.buttonInv4 == false)){
					
					Diary3Col.enabled = false;
					Diary3Ren.enabled = false;
					HatRen.enabled = false;
					Inventory.hideText = true;
					// Only lang values 1 and 2 show a note; with any other value none is shown,
					// yet Poster still enables the note collider.
					if (Inventory.lang == 1) {
						ListRen.enabled = true;
					}
					if (Inventory.lang == 2) {
						ListRen2.enabled = true;
					}
					StartCoroutine ("Poster");
					Inventory.diaryNum = 3;
					ButDiary.diary3 = true;
					Inventory.diaryinv = true;
					Diary3Aud.Play();
				}
			}
			
			if (ListCol.Raycast(ray, out hit, 100f))
			{
				if (Inventory.lang == 1) {
					ListRen.enabled = false;
				}
				if (Inventory.lang == 2) {
					ListRen2.enabled = false;
				}
				ListCol.enabled = false;
				HatRen.enabled = true;
				Inventory.hideText = false;
				StartCoroutine ("PosterOff");
				Diary3Aud.Play();
			}
			
			// The InvCol test keeps clicks on the inventory from also counting as poster clicks
			// where the two overlap on screen.
			if (JanPosterCol.Raycast(ray, out hit, 100f) && numPoster < 4 && InvCol.Raycast(ray, out hit, 100f) == false) {
				if ((Inventory.buttonInv1 == true && Inventory.flashLightNum == 1
				     && Inventory.buttonInv2 == false && Inventory.buttonInv3 == false && Inventory.buttonInv4 == false)
				    || (Inventory.buttonInv2 == true && Inventory.flashLightNum == 2
				    && Inventory.buttonInv3 == false && Inventory.buttonInv4 == false && Inventory.buttonInv1 == false)
				    || (Inventory.buttonInv3 == true && Inventory.flashLightNum == 3
				    && Inventory.buttonInv1 == false && Inventory.buttonInv2 == false && Inventory.buttonInv4 == false)){
					
					// Without takeListHore the click only shows text 5 and numPoster stays
					// unchanged. Example: the third valid click raises numPoster from 2 to 3,
					// hides the poster and shows the lever-off sprite.
					if (LookHore.takeListHore == true) {
						JanPosterCol.enabled = false;
						numPoster += 1;
						if (numPoster == 1) {
							JanText = 6;
						}
						if (numPoster == 2) {
							JanText = 7;
						}
						if (numPoster == 3) {
							JanText = 14;
							PosterAud.Play();
							PosterRen.enabled = false;
							LeverOffRen.enabled = true;
						}
						// Two seconds later BackText re-enables the poster collider, or the
						// lever's once numPoster is 3.
						StartCoroutine ("BackText");
					}
					if (LookHore.takeListHore == false) {
						JanText = 5;
						StartCoroutine ("BackText");
					}
				}
			}
			
			if (LeverOnCol.Raycast(ray, out hit, 100f))
			{
				// True when the one of slots 1 and 2 that does not hold the flashlight is
				// unselected, so a plain click works the lever, while a click with soda selected
				// is left to the checks below.
				if ((Inventory.buttonInv1 == false && Inventory.flashLightNum == 2) || (Inventory.buttonInv2 == false && Inventory.flashLightNum == 1)){
					if (Inventory.buttonInv3 == false && Inventory.buttonInv4 == false
					    && InvCol.Raycast(ray, out hit, 100f) == false) {
						// Pulling works only after LeverOpen; otherwise the click shows text 8 and
						// plays a sound. LeverText is stopped first so an older pending timer
						// cannot reset the text early.
						if (LeverOpen == true) {
							LeverOffRen.enabled = false;
							LeverOnRen.enabled = true;
							LeverOnCol.enabled = false;
							levertriger = true;
							LeverOnAud.Play();
							JanText = 11;
							
							AudioSource PSource = GameObject.Find("picture").GetComponent<AudioSource>();
							PSource.Play();
							
							StopCoroutine ("LeverText");
							StartCoroutine ("LeverText");
						}
						if (LeverOpen == false) {
							JanText = 8;
							AudioSource LeverSource = GameObject.Find("lever_off").GetComponent<AudioSource>();
							LeverSource.Play();
							StopCoroutine ("LeverText");
							StartCoroutine ("LeverText");
						}
					}
				}
			}
			// Using soda needs slot 1 selected as well as the soda's slot. Dry soda only shows
			// text, while the wet soda below sets LeverOpen; that block comes after the pull
			// check, so the same click cannot also pull the lever.
			if (LeverOnCol.Raycast(ray, out hit, 100f) && InvCol.Raycast(ray, out hit, 100f) == false && LeverOpen == false && Inventory.sodaInv == true) {
				if ((Inventory.buttonInv2 == true && Inventory.sodaNum == 2 && Inventory.buttonInv1 == true)
				    || (Inventory.buttonInv3 == true && Inventory.sodaNum == 3 && Inventory.buttonInv1 == true)
				    || (Inventory.buttonInv4 == true && Inventory.sodaNum == 4 && Inventory.buttonInv1 == true)){
					JanText = 9;
					
					StopCoroutine ("LeverText");
					StartCoroutine ("LeverText");
				}
			}
			if (LeverOnCol.Raycast(ray, out hit, 100f) && InvCol.Raycast(ray, out hit, 100f) == false && LeverOpen == false && Inventory.sodaWetInv == true) {
				if ((Inventory.buttonInv2 == true && Inventory.sodaNum == 2 && Inventory.buttonInv1 == true)
				    || (Inventory.buttonInv3 == true && Inventory.sodaNum == 3 && Inventory.buttonInv1 == true)
				    || (Inventory.buttonInv4 == true && Inventory.sodaNum == 4 && Inventory.buttonInv1 == true)){
					JanText = 10;
					LeverOpen = true;
					
					AudioSource MoveSource = GameObject.Find("janitors_icon").GetComponent<AudioSource>();
					MoveSource.Play();
					
					// Removing the soda moves the slot numbers of items after it down by one. With
					// soda in slot 2, gunNum always drops and bobinaNum drops if held; with soda
					// in slot 3, only an item in slot 4 moves, e.g. gunNum 4 becomes 3.
					if( Inventory.sodaNum == 2){
						Inventory.gunNum -= 1;
						if (Inventory.bobinaInv == true) {
							Inventory.bobinaNum -= 1;
						}
					}
					if( Inventory.sodaNum == 3 && Inventory.bobinaNum == 4){
						Inventory.bobinaNum -= 1;
					}
					if( Inventory.sodaNum == 3 && Inventory.gunNum == 4){
						Inventory.gunNum -= 1;
					}
					Inventory.sodaWetInv = false;
					// Deselects the used slots, but slot 2 stays selected when it holds the
					// flashlight, so the room stays lit.
					if(Inventory.flashLightNum != 2){
						Inventory.buttonInv2 = false;
					}
					Inventory.buttonInv3 = false;
					Inventory.buttonInv4 = false;
					StopCoroutine ("LeverText");
					StartCoroutine ("LeverText");
				}
			}
		}
	}
	
	/// <summary>
	/// Wiggles the hat +20, −40 and +20 degrees (net zero) in 2-degree steps, one step per short
	/// wait, then after 1.5 s makes the diary clickable; the outer while loop runs once.
	/// </summary>
	IEnumerator Diary3Start(){
		AudioSource audio = GetComponent<AudioSource>();
		audio.Play();
		Diary3Anim.enabled = true;
		Diary3Anim.Play(0);
		
		int t = 0;
		while(t < 1){
			for(int i = 0; i < 10; i++){
				HatTran.Rotate(0,0,+2);
				yield return new WaitForSeconds(0.005f);
			}
			for(int i = 0; i < 20; i++){
				HatTran.Rotate(0,0,-2);
				yield return new WaitForSeconds(0.005f);
			}
			for(int i = 0; i < 10; i++){
				HatTran.Rotate(0,0,+2);
				yield return new WaitForSeconds(0.005f);
			}
			t += 1;
		}
		yield return new WaitForSeconds(1.5f);
		Diary3Col.enabled = true;
	}
	
	/// <summary>
	/// Fades the blur sprite in: alpha goes 0, 0.05 … 1.0 over 21 steps; each wait is shorter than
	/// a frame, so each step takes about one frame.
	/// </summary>
	IEnumerator Poster(){
		float c = 0f; 
		for(int i = 0; i < 21; i++){
			yield return new WaitForSeconds(0.0005f);
			JanBlurRen.color = new Color(1,1,1, c);
			c += 0.05f;
			ListCol.enabled = true;
		}
	}
	
	/// <summary>
	/// Reverse of Poster: alpha steps from 1 down to about 0 over 21 frames.
	/// </summary>
	IEnumerator PosterOff(){
		float c = 1f; 
		for(int i = 0; i < 21; i++){
			yield return new WaitForSeconds(0.0005f);
			JanBlurRen.color = new Color(1,1,1, c);
			c -= 0.05f;
		}
	}
	
	/// <summary>
	/// Two seconds after a hat or poster click the matching collider is clickable again, and four
	/// seconds after that JanText falls back to 4 unless the lever is pulled; it is not stopped
	/// before it starts again, so overlapping runs each apply.
	/// </summary>
	IEnumerator BackText(){
		yield return new WaitForSeconds (2f);
		if (numPoster != 3) {
			JanPosterCol.enabled = true;
		}
		if (numPoster == 3) {
			LeverOnCol.enabled = true;
		}
		yield return new WaitForSeconds (4f);
		if (levertriger == false) {
			JanText = 4;
		}
	}
	
	/// <summary>
	/// Six seconds after a lever action JanText returns to 4, or to 12 once the lever is pulled.
	/// </summary>
	IEnumerator LeverText(){
		yield return new WaitForSeconds (6f);
		if (levertriger == false) {
			JanText = 4;
		}
		else {
			JanText = 12;
		}
	}
	
	/// <summary>
	/// Clearing slots 1 and 2 after 3.5 s also turns the light off on the next Update when the
	/// flashlight is in one of them.
	/// </summary>
	IEnumerator CreepShow(){
		yield return new WaitForSeconds (3.5f);
		CreepRen.enabled = false;
		Inventory.buttonInv1 = false;
		Inventory.buttonInv2 = false;
	}
}
