/*
 * Runs a timed forest encounter. After startup it reveals a figure in two stages, then handles a
 * left click on the front figure's collider in one of two ways. If a qualifying weapon slot is
 * selected and the gun is active, it plays the shot effects and starts Fade and WoodFly, which
 * fade in a white overlay, show story lines and load the next scene. If the gun is inactive, it
 * starts DeahtWoods, which ends by setting deadScane2.dead. Narration text and the ambience source
 * depend on Inventory.lang being 1 or 2.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Woods : MonoBehaviour
{
	private Color flash;
	private SpriteRenderer noiseRen;
	private SpriteRenderer WoodBackRen;
	private SpriteRenderer WoodFrontRen;
	private SpriteRenderer WoodDeadRen;
	private Text text1;
	private Text text2;
	private Text text3;
	private Image FonRen;
	private Animator DeathAnim;
	private BoxCollider WoodFrontCol;
	/// <summary>
	/// Cleared in Start and set by ShowWoods once the front figure and its collider are enabled; it
	/// is static so other scripts can read it.
	/// </summary>
	public static bool showBut;
	/// <summary>
	/// Set at the top of DeahtWoods so later inactive-gun clicks cannot start a second copy; this
	/// class never clears it.
	/// </summary>
	private bool trigercor;

	/// <summary>
	/// Each lookup uses GameObject.Find, so every named object must exist and be active at startup,
	/// or the GetComponent call on the null result throws.
	/// </summary>
	private void Start ()
	{

		noiseRen = GameObject.Find ("noise").GetComponent<SpriteRenderer> ();
		WoodBackRen = GameObject.Find ("wood1").GetComponent<SpriteRenderer> ();
		WoodFrontRen = GameObject.Find ("wood2").GetComponent<SpriteRenderer> ();
		WoodDeadRen = GameObject.Find ("DeathAnim").GetComponent<SpriteRenderer> ();
		Image Fon1 = GameObject.Find ("MenuBut").GetComponent<Image> ();
		UnityEngine.UI.Button buttonS = GameObject.Find ("MenuBut").GetComponent<UnityEngine.UI.Button> ();
		DeathAnim = GameObject.Find ("DeathAnim").GetComponent<Animator> ();
		text1 = GameObject.Find ("Text1").GetComponent<Text> ();
		text2 = GameObject.Find ("Text2").GetComponent<Text> ();
		text3 = GameObject.Find ("Text3").GetComponent<Text> ();
		WoodFrontCol = GameObject.Find ("wood2").GetComponent<BoxCollider> ();
		FonRen = GameObject.Find ("Fon").GetComponent<Image> ();
		buttonS.enabled = false;
		Fon1.enabled = false;
		// Coroutines here are started by name, so each string must match its method name exactly;
		// the compiler does not check it.
		StartCoroutine ("ShowWoods");
		showBut = false;
	}



	private void Update ()
	{
		if (Input.GetMouseButtonDown (0)) {
			
			RaycastHit hit1;
			Ray ray1 = Camera.main.ScreenPointToRay (Input.mousePosition);
			// The ray is tested only against the front figure's collider, up to 100 units. The
			// weapon test passes when gunNum is 2, 3 or 4 and that slot's buttonInv flag is set.
			// gunActive then selects this branch or the next one, so one click runs at most one.
			// Example: gunNum 3, buttonInv3 true and gunActive true takes this branch.
			if (WoodFrontCol.Raycast (ray1, out hit1, 100) && Inventory.gunActive == true && (Inventory.gunNum == 2 && Inventory.buttonInv2 || Inventory.gunNum == 3 && Inventory.buttonInv3 || Inventory.gunNum == 4 && Inventory.buttonInv4)) {
				AudioSource audio = GameObject.Find ("wood2").GetComponent<AudioSource> ();
				audio.Play ();
				AudioSource auddeath = GameObject.Find ("woods_death").GetComponent<AudioSource> ();
				auddeath.Play ();
				// Stops the ambience that ShowWoods started: wood1's source for language 1,
				// noise's source for language 2.
				if (Inventory.lang == 1) {
					AudioSource audio1 = GameObject.Find ("wood1").GetComponent<AudioSource> ();
					audio1.Stop ();
				}
				if (Inventory.lang == 2) {
					AudioSource audio1 = GameObject.Find ("noise").GetComponent<AudioSource> ();
					audio1.Stop ();
				}
				WhiteIn.whitein = true;
				// Swaps the front sprite and collider for the death animation object, which
				// WoodFly then scales down.
				WoodFrontRen.enabled = false;
				WoodFrontCol.enabled = false;
				WoodDeadRen.enabled = true;
				DeathAnim.enabled = true;
				Inventory.hideText = true;
				Inventory.showInventory = false;
				ButWoods.lastdeath = true;
				StartCoroutine ("Fade");
				StartCoroutine ("WoodFly");
			}

			if (WoodFrontCol.Raycast (ray1, out hit1, 100) && Inventory.gunActive == false && (Inventory.gunNum == 2 && Inventory.buttonInv2 || Inventory.gunNum == 3 && Inventory.buttonInv3 || Inventory.gunNum == 4 && Inventory.buttonInv4)) {
				AudioSource audio2 = GameObject.Find ("DeathAnim").GetComponent<AudioSource> ();
				audio2.Play ();
				WoodFrontCol.enabled = false;
				// The flag is set inside the coroutine, not here, so a repeat click before the
				// coroutine runs could still pass this check.
				if (trigercor == false) { 
					StartCoroutine ("DeahtWoods");
				}
			}

		}
	}

	/// <summary>
	/// The timeline runs from the coroutine's start: after 2 s the shot sprite replaces the figure,
	/// and after 2 s more the overlay fades in. Three narration lines follow 10 s apart, and the
	/// text then fades out.
	/// </summary>
	private IEnumerator DeahtWoods ()
	{
		trigercor = true;
		yield return new WaitForSeconds (2);
		SpriteRenderer wod1 = GameObject.Find ("wood2").GetComponent<SpriteRenderer> ();
		AudioSource wodaud = GameObject.Find ("woods_shot").GetComponent<AudioSource> ();
		SpriteRenderer wod2 = GameObject.Find ("woods_shot").GetComponent<SpriteRenderer> ();
		wodaud.Play ();
		wod1.enabled = false;
		wod2.enabled = true;
		ButWoods.lastdeath = true;
		Image FonRen = GameObject.Find ("Fon").GetComponent<Image> ();
		Text text3 = GameObject.Find ("Text3").GetComponent<Text> ();
		TextWoods.WoodsText = 3;
		yield return new WaitForSeconds (2);
		// The alpha is written before each 0.03 step, giving 0, 0.03, … 1.02 over 35 steps of 0.05
		// s, about 1.75 s.
		float playerflash = 0f;
		for (int i = 0; i < 35; i++) {
			FonRen.color = new Color (1f, 1f, 1f, playerflash);
			playerflash += 0.03f;
			yield return new WaitForSeconds (0.05f);
		}
		Inventory.hideText = true;
		if (Inventory.lang == 1) {
			text3.text = "Вы чувствуете, что вас тащат куда то, и с силой забрасывают наверх.";
			text3.enabled = true;
			yield return new WaitForSeconds (10);
			text3.text = "Ощущение резкой вони не дает вам потерять сознание, но и сил чтобы открыть глаза у вас уже нет.";
			yield return new WaitForSeconds (10);
			text3.text = "Звук топора, вздымающегося над вами прозвучал как приговор.. Резкая боль.. и пустота...";
		}
		if (Inventory.lang == 2) {
			text3.text = "You feel someone drags you through the floor. He lift you up and throw somewhere.";
			text3.enabled = true;
			yield return new WaitForSeconds (10);
			text3.text = "Your body is numb, you're trying to stay conscious.";
			yield return new WaitForSeconds (10);
			text3.text = "The sound of an axe blade ,being dragged, wakes you up. You hear a swing. Sharp pain... and silence...";
		}
		yield return new WaitForSeconds (1);
		// The alpha drops from 1 by 0.02 every 0.1 s until it passes -0.05. That is about 53 steps
		// or 5.3 s, so the last value written is slightly below zero.
		for (float i = 1; i > -0.05; i -= 0.02f) {
			yield return new WaitForSeconds (0.1f);
			text3.color = new Color (1f, 1f, 1f, i);
		}
		// This is raised roughly 32 s after the coroutine starts (2 + 2 + 1.75 + 10 + 10 + 1 +
		// 5.3).
		deadScane2.dead = true;
		yield return new WaitForSeconds (10);
			
	}

	private IEnumerator WoodFly ()
	{
		// The scale starts at 1.8 and drops by 0.2 every 0.3 s while it stays above 1. Float
		// subtraction decides whether a value near 1.0 is written.
		for (float i =1.8f; i>1.0f; i-=0.2f) {
			WoodDeadRen.transform.localScale = new Vector3 (i, i, 1);
			yield return new WaitForSeconds (0.3f);
		}
	}
	/// <summary>
	/// Timeline from Start: at 5 s the back figure appears with a 0.3 s noise flash. At about 55.3
	/// s a second flash swaps in the front figure, enables its collider and sets showBut.
	/// </summary>
	private IEnumerator ShowWoods ()
	{
		yield return new WaitForSeconds (5);
		noiseRen.enabled = true;
		WoodBackRen.enabled = true;
		// Any lang other than 1 or 2 plays no ambience here and shows no narration in the other
		// coroutines.
		if (Inventory.lang == 1) {
		AudioSource audio4 = GameObject.Find ("wood1").GetComponent<AudioSource> ();
		audio4.Play ();
		}
		if (Inventory.lang == 2) {
			AudioSource audio4 = GameObject.Find ("noise").GetComponent<AudioSource> ();
			audio4.Play ();
		}
		TextWoods.WoodsText = 1;
		yield return new WaitForSeconds (0.3f);
		noiseRen.enabled = false;
		yield return new WaitForSeconds (50);
		noiseRen.enabled = true;
		WoodFrontCol.enabled = true;
		WoodBackRen.enabled = false;
		WoodFrontRen.enabled = true;
		showBut = true;
		yield return new WaitForSeconds (0.3f);
		noiseRen.enabled = false;
	}

	private IEnumerator Fade ()
	{
		yield return new WaitForSeconds (2);
		
		float playerflash1 = 0f;
		// The alpha is written before each step, giving 0, 0.05, … 1.0 over 21 steps of 0.05 s, so
		// the overlay ends fully opaque after about 1 s.
		for (int i = 0; i < 21; i++) {
			FonRen.color = new Color (1f, 1f, 1f, playerflash1);
			playerflash1 += 0.05f;
			yield return new WaitForSeconds (0.05f);
		}
		
		// The ambience object may be absent, so it is checked for null before its source is
		// stopped.
		GameObject forest = GameObject.Find ("forest_ambience");
		if( forest != null){
		AudioSource audio3 = GameObject.Find ("forest_ambience").GetComponent<AudioSource> ();
		audio3.Stop ();
		}
		
		text1.enabled = true;
		if (Inventory.lang == 1) {
			text1.text = "Вы стреляете в Вудса, он издает демонический крик и вы чувствуете как земля уходит у вас из под ног.";	
		}
		if (Inventory.lang == 2) {			
			text1.text = "You shoot Mr.Woods he utters a demonic outcry. You feel the floor is shaking.";	
		}
		// Each text coroutine waits, then fades its Text from alpha 1. Until that first step the
		// Text keeps its previous alpha, so reused text3 lines stay invisible after a finished
		// fade.
		StartCoroutine ("Text1");
		
		yield return new WaitForSeconds (10);
		text1.enabled = false;
		text2.enabled = true;
		if (Inventory.lang == 1) {
			text2.text = "Вы понимаете что невидимая сила, словно взрывом, выбросила вас в окно, вы падаете на листья и тут же бросаетесь бежать.";	
		}
		if (Inventory.lang == 2) {
			text2.text = "You realise that invisible force, like explosion throws you out of the window. You fall down on a leafs and rush away from the house.";	
		}
		StartCoroutine ("Text2");
		
		yield return new WaitForSeconds (10 + 2);
		text2.enabled = false;
		text3.enabled = true;
		if (Inventory.lang == 1) {
			text3.text = "Ваш рассудок помутнен, вы бежите не замечая мира вокруг. Собирая последние силы рвете мышцы в агонии убегая все дальше и дальше.";	
		}
		if (Inventory.lang == 2) {
			text3.text = "Your mind is blinded, you run through the woods, without even seeing. You gather up all your will and tearing your muscles in attempt to escape this nightmare.";	
		}
		StartCoroutine ("Text3");
		
		// Text3 runs for about 9.3 s (4 s delay plus the fade), so with 12 s gaps each run ends
		// before the next one starts.
		yield return new WaitForSeconds (10 + 2);
		{
			StartCoroutine ("Text3");
			if (Inventory.lang == 1) {
				text3.text = "Тьма заполоняет ваш разум, вы уже начинаете cмиряться с неминуемым концом";	
			}
			if (Inventory.lang == 2) {
				text3.text = "Darkness filling your mind. You resign your terrible fate, this is the end for you.";	
			}
		
		}
		yield return new WaitForSeconds (10 + 2);
		// Text4 runs for about 7.3 s, so the 8 to 10 s gaps below keep its runs from overlapping.
		StartCoroutine ("Text4");
		if (Inventory.lang == 1) {
			text3.text = "Вас пробуждает звук приближающегося автомобиля. Визг тормозов приводит вас в сознание.";	
		}
		if (Inventory.lang == 2) {
			text3.text = "You hear a weak car noise. It is getting closer. The sound of brakes wakes you up.";	
		}
		yield return new WaitForSeconds (10);
		StartCoroutine ("Text4");
		if (Inventory.lang == 1) {
			text3.text = "Мужчина торопливо выходит из машины и спешит к вам. Его голос эхом отражается у вас в голове.";	
		}
		if (Inventory.lang == 2) {
			text3.text = "A man comes to you with haste, he helps you to get up and lead to his car.";	
		}
		yield return new WaitForSeconds (8);
		StartCoroutine ("Text4");
		if (Inventory.lang == 1) {
			text3.text = "Вы подаете ему руку и собрав последние силы поднимаетесь с земли и напрявляетесь к машине.";	
		}
		if (Inventory.lang == 2) {
			text3.text = "You take his hand, and using your last energy, move your feet to the car..";	
		}
		yield return new WaitForSeconds (8);
		StartCoroutine ("Text4");
		if (Inventory.lang == 1) {
			text3.text = "Мужчина аккуратно сажает вас на заднее сидение и поспешно уходит к водительскому месту.";	
		}
		if (Inventory.lang == 2) {
			text3.text = "A man carefully leaves you at the backseat, and goes to a driver seat.";	
		}
		yield return new WaitForSeconds (8);
		StartCoroutine ("Text4");
		if (Inventory.lang == 1) {
			text3.text = "Вам не верится что кошмар окончен.";	
		}
		if (Inventory.lang == 2) {
			text3.text = "You can't believe it's all over.";	
		}
		yield return new WaitForSeconds (2);
		// Application.LoadLevel loads by scene name; the scene must be in the build's scene list.
		Application.LoadLevel ("Scane22");
	}
	private IEnumerator Text1 ()
	{
		yield return new WaitForSeconds (4);
		for (float i = 1; i > -0.05; i -= 0.02f) {
			yield return new WaitForSeconds (0.1f);
			text1.color = new Color (1f, 1f, 1f, i);
	
		}
	}
	private IEnumerator Text2 ()
	{
		yield return new WaitForSeconds (4);
		for (float i = 1; i > -0.05; i -= 0.02f) {
			yield return new WaitForSeconds (0.1f);
			text2.color = new Color (1f, 1f, 1f, i);
	
		}
	}
	private IEnumerator Text3 ()
	{
		yield return new WaitForSeconds (4);
		for (float i = 1; i > -0.05; i -= 0.02f) {
			yield return new WaitForSeconds (0.1f);
			text3.color = new Color (1f, 1f, 1f, i);
	
		}
	}
	/// <summary>
	/// Same fade as Text3, but with a 2 s delay instead of 4 s, and it also targets text3.
	/// </summary>
	private IEnumerator Text4 ()
	{
		yield return new WaitForSeconds (2);
		for (float i = 1; i > -0.05; i -= 0.02f) {
			yield return new WaitForSeconds (0.1f);
			text3.color = new Color (1f, 1f, 1f, i);
	
		}
	}
}
