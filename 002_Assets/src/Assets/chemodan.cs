/*
 * Drives a clickable case with two four-digit combination locks and a five-page sequence that
 * plays once the case is open. Start caches sprite renderers and box colliders by hierarchy path.
 * Update casts one ray from the mouse each frame and, on a left click, routes it to whichever
 * enabled collider it hits. Switching renderers and colliders on and off moves between close_chem,
 * this object's sprite, each lock panel and open_chem. Short coroutines re-enable colliders after
 * a delay and cross-fade two overlays. Lock progress is read from static fields of Number1 to
 * Number8 and kept in the static Lock1Open and Lock2Open, which Start checks so an already opened
 * case appears open again.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Expects to sit on an object with its own BoxCollider, SpriteRenderer and AudioSource. The
/// collider and renderer become bigChemCol and bigChemRen, and the AudioSource plays when either
/// lock's four guesses are all true.
/// </summary>
public class chemodan : MonoBehaviour {
	/// <summary>
	/// Scene objects found by name in Start. Their colliders decide which clicks Update reacts to,
	/// and their renderers show or hide each view.
	/// </summary>
	GameObject LeftLock;
	GameObject RightLock;
	GameObject smallChem;
	GameObject Blur;
	GameObject BlurOff;
	GameObject OpenBox;
	BoxCollider LeftLockCol;
	BoxCollider RightLockCol;
	BoxCollider smallChemCol;
	BoxCollider bigChemCol;
	BoxCollider BlurCol;
	BoxCollider BlurOffCol;
	BoxCollider OpenBoxCol;
	SpriteRenderer LeftLockRen;
	SpriteRenderer RightLockRen;
	SpriteRenderer BlurRen;
	SpriteRenderer BlurOffRen;
	SpriteRenderer bigChemRen;
	SpriteRenderer OpenBoxRen;
	/// <summary>
	/// Static, so both flags are shared by every instance and keep their values when the scene
	/// loads again. Lock1Open is set from the guesses of Number5 to Number8, and Lock2Open from
	/// Number1 to Number4.
	/// </summary>
	public static bool Lock1Open;
	public static bool Lock2Open;
	//Scen
	int scenNum;
	/// <summary>
	/// Per-instance guard, never cleared once set, so the opening of the case is applied only once
	/// even though the static lock flags stay true.
	/// </summary>
	bool openchembool;

	/// <summary>
	/// The eight digit wheels: num1 to num4 are children of lockLeft and num5 to num8 children of
	/// lockRight, as the paths in Start show.
	/// </summary>
	GameObject num1;
	GameObject num2;
	GameObject num3;
	GameObject num4;
	GameObject num5;
	GameObject num6;
	GameObject num7;
	GameObject num8;
	/// <summary>
	/// Wheel colliders are on only while their lock panel is in use. The close coroutines also test
	/// num1Col and num5Col to tell whether the other panel's wheels are active.
	/// </summary>
	BoxCollider num1Col;
	BoxCollider num2Col;
	BoxCollider num3Col;
	BoxCollider num4Col;
	BoxCollider num5Col;
	BoxCollider num6Col;
	BoxCollider num7Col;
	BoxCollider num8Col;
	/// <summary>
	/// numDRenW is the sprite for digit D on wheel W, one child per digit 0 to 9 under each wheel.
	/// While a panel is open, the sprite matching that wheel's Number value is the one shown.
	/// </summary>
	SpriteRenderer num1Ren1;
	SpriteRenderer num2Ren1;
	SpriteRenderer num3Ren1;
	SpriteRenderer num4Ren1;
	SpriteRenderer num5Ren1;
	SpriteRenderer num6Ren1;
	SpriteRenderer num7Ren1;
	SpriteRenderer num8Ren1;
	SpriteRenderer num9Ren1;
	SpriteRenderer num0Ren1;

	SpriteRenderer num1Ren2;
	SpriteRenderer num2Ren2;
	SpriteRenderer num3Ren2;
	SpriteRenderer num4Ren2;
	SpriteRenderer num5Ren2;
	SpriteRenderer num6Ren2;
	SpriteRenderer num7Ren2;
	SpriteRenderer num8Ren2;
	SpriteRenderer num9Ren2;
	SpriteRenderer num0Ren2;

	SpriteRenderer num1Ren3;
	SpriteRenderer num2Ren3;
	SpriteRenderer num3Ren3;
	SpriteRenderer num4Ren3;
	SpriteRenderer num5Ren3;
	SpriteRenderer num6Ren3;
	SpriteRenderer num7Ren3;
	SpriteRenderer num8Ren3;
	SpriteRenderer num9Ren3;
	SpriteRenderer num0Ren3;

	SpriteRenderer num1Ren4;
	SpriteRenderer num2Ren4;
	SpriteRenderer num3Ren4;
	SpriteRenderer num4Ren4;
	SpriteRenderer num5Ren4;
	SpriteRenderer num6Ren4;
	SpriteRenderer num7Ren4;
	SpriteRenderer num8Ren4;
	SpriteRenderer num9Ren4;
	SpriteRenderer num0Ren4;

	SpriteRenderer num1Ren5;
	SpriteRenderer num2Ren5;
	SpriteRenderer num3Ren5;
	SpriteRenderer num4Ren5;
	SpriteRenderer num5Ren5;
	SpriteRenderer num6Ren5;
	SpriteRenderer num7Ren5;
	SpriteRenderer num8Ren5;
	SpriteRenderer num9Ren5;
	SpriteRenderer num0Ren5;

	SpriteRenderer num1Ren6;
	SpriteRenderer num2Ren6;
	SpriteRenderer num3Ren6;
	SpriteRenderer num4Ren6;
	SpriteRenderer num5Ren6;
	SpriteRenderer num6Ren6;
	SpriteRenderer num7Ren6;
	SpriteRenderer num8Ren6;
	SpriteRenderer num9Ren6;
	SpriteRenderer num0Ren6;

	SpriteRenderer num1Ren7;
	SpriteRenderer num2Ren7;
	SpriteRenderer num3Ren7;
	SpriteRenderer num4Ren7;
	SpriteRenderer num5Ren7;
	SpriteRenderer num6Ren7;
	SpriteRenderer num7Ren7;
	SpriteRenderer num8Ren7;
	SpriteRenderer num9Ren7;
	SpriteRenderer num0Ren7;

	SpriteRenderer num1Ren8;
	SpriteRenderer num2Ren8;
	SpriteRenderer num3Ren8;
	SpriteRenderer num4Ren8;
	SpriteRenderer num5Ren8;
	SpriteRenderer num6Ren8;
	SpriteRenderer num7Ren8;
	SpriteRenderer num8Ren8;
	SpriteRenderer num9Ren8;
	SpriteRenderer num0Ren8;
	/// <summary>
	/// Pages of the sequence: Scen1 to Scen5 for Inventory.lang 1 and Scen1e to Scen5e for lang 2.
	/// Scen2Col comes from the Scenariy/2 object and is the one click target that advances every
	/// page.
	/// </summary>
	SpriteRenderer Scen1;
	SpriteRenderer Scen2;
	BoxCollider Scen2Col;
	SpriteRenderer Scen3;
	SpriteRenderer Scen4;
	SpriteRenderer Scen5;
	SpriteRenderer Scen1e;
	SpriteRenderer Scen2e;
	SpriteRenderer Scen3e;
	SpriteRenderer Scen4e;
	SpriteRenderer Scen5e;
	// Use this for initialization
	void Start () {
		scenNum = 0;
		// Every lookup uses GameObject.Find, which returns null for a missing or inactive object,
		// so each named object must exist and be active when Start runs. Otherwise GetComponent is
		// called on null and throws.
		Scen1 = GameObject.Find ("Scenariy/1").GetComponent<SpriteRenderer> ();
		Scen2 = GameObject.Find ("Scenariy/2").GetComponent<SpriteRenderer> ();
		Scen2Col = GameObject.Find ("Scenariy/2").GetComponent<BoxCollider> ();
		Scen3 = GameObject.Find ("Scenariy/3").GetComponent<SpriteRenderer> ();
		Scen4 = GameObject.Find ("Scenariy/4").GetComponent<SpriteRenderer> ();
		Scen5 = GameObject.Find ("Scenariy/5").GetComponent<SpriteRenderer> ();
		Scen1e = GameObject.Find ("Scenariy/1e").GetComponent<SpriteRenderer> ();
		Scen2e = GameObject.Find ("Scenariy/2e").GetComponent<SpriteRenderer> ();
		Scen3e = GameObject.Find ("Scenariy/3e").GetComponent<SpriteRenderer> ();
		Scen4e = GameObject.Find ("Scenariy/4e").GetComponent<SpriteRenderer> ();
		Scen5e = GameObject.Find ("Scenariy/5e").GetComponent<SpriteRenderer> ();
		LeftLock = GameObject.Find ("lockLeft");
		RightLock = GameObject.Find ("lockRight");
		smallChem = GameObject.Find ("close_chem");
		Blur = GameObject.Find ("kolodec_blur");
		// A bare name is matched at any depth, unlike the slash paths used elsewhere in Start.
		BlurOff = GameObject.Find ("5");
		OpenBox = GameObject.Find ("open_chem");
		LeftLockCol = LeftLock.GetComponent<BoxCollider> ();
		RightLockCol = RightLock.GetComponent<BoxCollider> ();
		smallChemCol = smallChem.GetComponent<BoxCollider> ();
		// bigChemCol and bigChemRen come from this object itself rather than from a found one.
		bigChemCol = GetComponent<BoxCollider> ();
		BlurCol = Blur.GetComponent<BoxCollider> ();
		BlurOffCol = BlurOff.GetComponent<BoxCollider> ();
		OpenBoxCol = OpenBox.GetComponent<BoxCollider> ();
		LeftLockRen = LeftLock.GetComponent<SpriteRenderer> ();
		RightLockRen = RightLock.GetComponent<SpriteRenderer> ();
		BlurRen = Blur.GetComponent<SpriteRenderer> ();
		BlurOffRen = BlurOff.GetComponent<SpriteRenderer> ();
		bigChemRen = GetComponent<SpriteRenderer> ();
		OpenBoxRen = OpenBox.GetComponent<SpriteRenderer> ();
		print (Lock2Open);
		print (Lock1Open);
		print (openchembool);
		// Because the lock flags are static, a scene loaded after both locks were opened skips the
		// lock flow. close_chem's collider is switched off and open_chem is shown at once.
		// openchembool is set so Update's opening block does not run again and repeat the fade.
		if (Lock2Open && Lock1Open && !openchembool) {
			openchembool = true;
			smallChemCol.enabled = false;
			OpenBoxCol.enabled = true;
			OpenBoxRen.enabled = true;
		}
		num1 = GameObject.Find ("lockLeft/num1");
		num2 = GameObject.Find ("lockLeft/num2");
		num3 = GameObject.Find ("lockLeft/num3");
		num4 = GameObject.Find ("lockLeft/num4");
		num5 = GameObject.Find ("lockRight/num5");
		num6 = GameObject.Find ("lockRight/num6");
		num7 = GameObject.Find ("lockRight/num7");
		num8 = GameObject.Find ("lockRight/num8");

		num1Col = num1.GetComponent<BoxCollider> ();
		num2Col = num2.GetComponent<BoxCollider> ();
		num3Col = num3.GetComponent<BoxCollider> ();
		num4Col = num4.GetComponent<BoxCollider> ();
		num5Col = num5.GetComponent<BoxCollider> ();
		num6Col = num6.GetComponent<BoxCollider> ();
		num7Col = num7.GetComponent<BoxCollider> ();
		num8Col = num8.GetComponent<BoxCollider> ();

		// Ten digit sprites per wheel, found by child name, so lockLeft/num1/num3 is the 3 on
		// wheel 1.
		num1Ren1 = GameObject.Find ("lockLeft/num1/num1").GetComponent<SpriteRenderer> ();
		num2Ren1 = GameObject.Find ("lockLeft/num1/num2").GetComponent<SpriteRenderer> ();
		num3Ren1 = GameObject.Find ("lockLeft/num1/num3").GetComponent<SpriteRenderer> ();
		num4Ren1 = GameObject.Find ("lockLeft/num1/num4").GetComponent<SpriteRenderer> ();
		num5Ren1 = GameObject.Find ("lockLeft/num1/num5").GetComponent<SpriteRenderer> ();
		num6Ren1 = GameObject.Find ("lockLeft/num1/num6").GetComponent<SpriteRenderer> ();
		num7Ren1 = GameObject.Find ("lockLeft/num1/num7").GetComponent<SpriteRenderer> ();
		num8Ren1 = GameObject.Find ("lockLeft/num1/num8").GetComponent<SpriteRenderer> ();
		num9Ren1 = GameObject.Find ("lockLeft/num1/num9").GetComponent<SpriteRenderer> ();
		num0Ren1 = GameObject.Find ("lockLeft/num1/num0").GetComponent<SpriteRenderer> ();

		num1Ren2 = GameObject.Find ("lockLeft/num2/num1").GetComponent<SpriteRenderer> ();
		num2Ren2 = GameObject.Find ("lockLeft/num2/num2").GetComponent<SpriteRenderer> ();
		num3Ren2 = GameObject.Find ("lockLeft/num2/num3").GetComponent<SpriteRenderer> ();
		num4Ren2 = GameObject.Find ("lockLeft/num2/num4").GetComponent<SpriteRenderer> ();
		num5Ren2 = GameObject.Find ("lockLeft/num2/num5").GetComponent<SpriteRenderer> ();
		num6Ren2 = GameObject.Find ("lockLeft/num2/num6").GetComponent<SpriteRenderer> ();
		num7Ren2 = GameObject.Find ("lockLeft/num2/num7").GetComponent<SpriteRenderer> ();
		num8Ren2 = GameObject.Find ("lockLeft/num2/num8").GetComponent<SpriteRenderer> ();
		num9Ren2 = GameObject.Find ("lockLeft/num2/num9").GetComponent<SpriteRenderer> ();
		num0Ren2 = GameObject.Find ("lockLeft/num2/num0").GetComponent<SpriteRenderer> ();

		num1Ren3 = GameObject.Find ("lockLeft/num3/num1").GetComponent<SpriteRenderer> ();
		num2Ren3 = GameObject.Find ("lockLeft/num3/num2").GetComponent<SpriteRenderer> ();
		num3Ren3 = GameObject.Find ("lockLeft/num3/num3").GetComponent<SpriteRenderer> ();
		num4Ren3 = GameObject.Find ("lockLeft/num3/num4").GetComponent<SpriteRenderer> ();
		num5Ren3 = GameObject.Find ("lockLeft/num3/num5").GetComponent<SpriteRenderer> ();
		num6Ren3 = GameObject.Find ("lockLeft/num3/num6").GetComponent<SpriteRenderer> ();
		num7Ren3 = GameObject.Find ("lockLeft/num3/num7").GetComponent<SpriteRenderer> ();
		num8Ren3 = GameObject.Find ("lockLeft/num3/num8").GetComponent<SpriteRenderer> ();
		num9Ren3 = GameObject.Find ("lockLeft/num3/num9").GetComponent<SpriteRenderer> ();
		num0Ren3 = GameObject.Find ("lockLeft/num3/num0").GetComponent<SpriteRenderer> ();

		num1Ren4 = GameObject.Find ("lockLeft/num4/num1").GetComponent<SpriteRenderer> ();
		num2Ren4 = GameObject.Find ("lockLeft/num4/num2").GetComponent<SpriteRenderer> ();
		num3Ren4 = GameObject.Find ("lockLeft/num4/num3").GetComponent<SpriteRenderer> ();
		num4Ren4 = GameObject.Find ("lockLeft/num4/num4").GetComponent<SpriteRenderer> ();
		num5Ren4 = GameObject.Find ("lockLeft/num4/num5").GetComponent<SpriteRenderer> ();
		num6Ren4 = GameObject.Find ("lockLeft/num4/num6").GetComponent<SpriteRenderer> ();
		num7Ren4 = GameObject.Find ("lockLeft/num4/num7").GetComponent<SpriteRenderer> ();
		num8Ren4 = GameObject.Find ("lockLeft/num4/num8").GetComponent<SpriteRenderer> ();
		num9Ren4 = GameObject.Find ("lockLeft/num4/num9").GetComponent<SpriteRenderer> ();
		num0Ren4 = GameObject.Find ("lockLeft/num4/num0").GetComponent<SpriteRenderer> ();

		num1Ren5 = GameObject.Find ("lockRight/num5/num1").GetComponent<SpriteRenderer> ();
		num2Ren5 = GameObject.Find ("lockRight/num5/num2").GetComponent<SpriteRenderer> ();
		num3Ren5 = GameObject.Find ("lockRight/num5/num3").GetComponent<SpriteRenderer> ();
		num4Ren5 = GameObject.Find ("lockRight/num5/num4").GetComponent<SpriteRenderer> ();
		num5Ren5 = GameObject.Find ("lockRight/num5/num5").GetComponent<SpriteRenderer> ();
		num6Ren5 = GameObject.Find ("lockRight/num5/num6").GetComponent<SpriteRenderer> ();
		num7Ren5 = GameObject.Find ("lockRight/num5/num7").GetComponent<SpriteRenderer> ();
		num8Ren5 = GameObject.Find ("lockRight/num5/num8").GetComponent<SpriteRenderer> ();
		num9Ren5 = GameObject.Find ("lockRight/num5/num9").GetComponent<SpriteRenderer> ();
		num0Ren5 = GameObject.Find ("lockRight/num5/num0").GetComponent<SpriteRenderer> ();

		num1Ren6 = GameObject.Find ("lockRight/num6/num1").GetComponent<SpriteRenderer> ();
		num2Ren6 = GameObject.Find ("lockRight/num6/num2").GetComponent<SpriteRenderer> ();
		num3Ren6 = GameObject.Find ("lockRight/num6/num3").GetComponent<SpriteRenderer> ();
		num4Ren6 = GameObject.Find ("lockRight/num6/num4").GetComponent<SpriteRenderer> ();
		num5Ren6 = GameObject.Find ("lockRight/num6/num5").GetComponent<SpriteRenderer> ();
		num6Ren6 = GameObject.Find ("lockRight/num6/num6").GetComponent<SpriteRenderer> ();
		num7Ren6 = GameObject.Find ("lockRight/num6/num7").GetComponent<SpriteRenderer> ();
		num8Ren6 = GameObject.Find ("lockRight/num6/num8").GetComponent<SpriteRenderer> ();
		num9Ren6 = GameObject.Find ("lockRight/num6/num9").GetComponent<SpriteRenderer> ();
		num0Ren6 = GameObject.Find ("lockRight/num6/num0").GetComponent<SpriteRenderer> ();

		num1Ren7 = GameObject.Find ("lockRight/num7/num1").GetComponent<SpriteRenderer> ();
		num2Ren7 = GameObject.Find ("lockRight/num7/num2").GetComponent<SpriteRenderer> ();
		num3Ren7 = GameObject.Find ("lockRight/num7/num3").GetComponent<SpriteRenderer> ();
		num4Ren7 = GameObject.Find ("lockRight/num7/num4").GetComponent<SpriteRenderer> ();
		num5Ren7 = GameObject.Find ("lockRight/num7/num5").GetComponent<SpriteRenderer> ();
		num6Ren7 = GameObject.Find ("lockRight/num7/num6").GetComponent<SpriteRenderer> ();
		num7Ren7 = GameObject.Find ("lockRight/num7/num7").GetComponent<SpriteRenderer> ();
		num8Ren7 = GameObject.Find ("lockRight/num7/num8").GetComponent<SpriteRenderer> ();
		num9Ren7 = GameObject.Find ("lockRight/num7/num9").GetComponent<SpriteRenderer> ();
		num0Ren7 = GameObject.Find ("lockRight/num7/num0").GetComponent<SpriteRenderer> ();

		num1Ren8 = GameObject.Find ("lockRight/num8/num1").GetComponent<SpriteRenderer> ();
		num2Ren8 = GameObject.Find ("lockRight/num8/num2").GetComponent<SpriteRenderer> ();
		num3Ren8 = GameObject.Find ("lockRight/num8/num3").GetComponent<SpriteRenderer> ();
		num4Ren8 = GameObject.Find ("lockRight/num8/num4").GetComponent<SpriteRenderer> ();
		num5Ren8 = GameObject.Find ("lockRight/num8/num5").GetComponent<SpriteRenderer> ();
		num6Ren8 = GameObject.Find ("lockRight/num8/num6").GetComponent<SpriteRenderer> ();
		num7Ren8 = GameObject.Find ("lockRight/num8/num7").GetComponent<SpriteRenderer> ();
		num8Ren8 = GameObject.Find ("lockRight/num8/num8").GetComponent<SpriteRenderer> ();
		num9Ren8 = GameObject.Find ("lockRight/num8/num9").GetComponent<SpriteRenderer> ();
		num0Ren8 = GameObject.Find ("lockRight/num8/num0").GetComponent<SpriteRenderer> ();
	}
	/// <summary>
	/// Cross-fades the overlays over 21 steps: BlurOff falls from alpha 1 and Blur rises from 0 in
	/// steps of 0.05, reaching about 0 and 1 at b = 20. The 0.0005 s wait is shorter than a frame,
	/// so each step takes about one frame. BlurOffCol is enabled only after the loop, so the view
	/// cannot be dismissed mid-fade.
	/// </summary>
	IEnumerator BlurEffect(){
		float j=1;
		float i=0;
		for (int b = 0; b < 21; b=b+1) {
			BlurOffRen.color = new Color (1, 1, 1, j);
			j -= 0.05f;
			yield return new WaitForSeconds (0.0005f);
			BlurRen.color = new Color (1,1,1,i);
			i += 0.05f;
		}
		BlurOffCol.enabled = true;
	}
	/// <summary>
	/// Reverse of BlurEffect: BlurOff fades in from 0 while Blur fades out from 1 over the same 21
	/// steps. Afterwards close_chem's collider comes back only if a lock is still closed, so once
	/// both are open the closed case stays unclickable.
	/// </summary>
	IEnumerator BlurEffectOff(){
		float j=0;
		float i=1;
		for (int b = 0; b < 21; b=b+1) {
			BlurOffRen.color = new Color (1, 1, 1, j);
			j += 0.05f;
			yield return new WaitForSeconds (0.0005f);
			BlurRen.color = new Color (1, 1, 1, i);
			i -= 0.05f;
		}
		if (!Lock2Open || !Lock1Open) {
			smallChemCol.enabled = true;
		}
	}
	/// <summary>
	/// Waits half a second before making the left panel and its four wheels clickable, so the
	/// panel's collider stays off just after it appears.
	/// </summary>
	IEnumerator TimeLeftOn()
	{
		yield return new WaitForSeconds(0.5f);
		LeftLockCol.enabled = true;
		num1Col.enabled = true;
		num2Col.enabled = true;
		num3Col.enabled = true;
		num4Col.enabled = true;
	}
	/// <summary>
	/// Runs 0.1 s after the left panel closes. It re-enables this object's collider so the left
	/// panel can be reopened, and turns off the left wheels. BlurOffCol returns only when num5Col
	/// is off, meaning the right panel's wheels are not active.
	/// </summary>
	IEnumerator TimeLeftOff()
	{
		yield return new WaitForSeconds(0.1f);
		bigChemCol.enabled = true;
		if (!num5Col.enabled) {
			BlurOffCol.enabled = true;
		}
		num1Col.enabled = false;
		num2Col.enabled = false;
		num3Col.enabled = false;
		num4Col.enabled = false;
	}
	/// <summary>
	/// Right-panel counterpart of TimeLeftOn for the right lock and wheels 5 to 8.
	/// </summary>
	IEnumerator TimeRightOn()
	{
		yield return new WaitForSeconds(0.5f);
		RightLockCol.enabled = true;
		num5Col.enabled = true;
		num6Col.enabled = true;
		num7Col.enabled = true;
		num8Col.enabled = true;
	}
	/// <summary>
	/// Right-panel counterpart of TimeLeftOff. It re-enables BlurCol, the right panel's opener, and
	/// restores BlurOffCol only when the left wheels are off.
	/// </summary>
	IEnumerator TimeRightOff()
	{
		yield return new WaitForSeconds(0.1f);
		BlurCol.enabled = true;
		if (!num1Col.enabled) {
			BlurOffCol.enabled = true;
		}
		num5Col.enabled = false;
		num6Col.enabled = false;
		num7Col.enabled = false;
		num8Col.enabled = false;
	}
	IEnumerator Time3()
	{
		yield return new WaitForSeconds(0.5f);
		Scen2Col.enabled = true;
	}
	/// <summary>
	/// Makes open_chem clickable again half a second after the last page closes, so the sequence
	/// can be replayed.
	/// </summary>
	IEnumerator Time4()
	{
		yield return new WaitForSeconds(0.5f);
		OpenBoxCol.enabled = true;
	}
	// Update is called once per frame
	void Update () {
		//Открытие кодового замка
		RaycastHit seft;
		// One ray per frame from the main camera through the mouse. Every Raycast below tests this
		// same ray against a single collider with a range of 100 units.
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

		// Handles the close_chem, open_chem, page and dismiss targets, but only for clicks that
		// hit neither this object's collider nor BlurCol. Those two open a lock panel in the next
		// block instead.
		if (Input.GetMouseButtonDown (0) && !bigChemCol.Raycast (ray, out seft, 100) && !BlurCol.Raycast (ray, out seft, 100)) {
			// Clicking close_chem shows this object's sprite, enables both lock-opening colliders
			// and fades the overlays in. It also turns close_chem off until BlurEffectOff restores
			// it.
			if (smallChemCol.Raycast (ray, out seft, 100)) {
				StartCoroutine("BlurEffect");
				smallChemCol.enabled = false;
				bigChemRen.enabled = true;
				bigChemCol.enabled = true;
				BlurCol.enabled = true;
			}
			// Clicking open_chem starts the sequence at page 1 in the current language and sets
			// Inventory.hideText. open_chem stays off until Time4 restores it after the last page.
			if (OpenBoxCol.Raycast (ray, out seft, 100)) {
				StartCoroutine ("Time3");
				OpenBoxCol.enabled = false;
				if (Inventory.lang == 1) {
					Scen1.enabled = true;
				} 
				if  (Inventory.lang == 2) {
					Scen1e.enabled = true;
				}
				Inventory.hideText=true;
				scenNum=1;
			}
			// Each click plays the Scenariy audio and raises scenNum by one, hiding the previous
			// page and showing the next. Trace: open_chem sets scenNum to 1, and five clicks take
			// it through 2, 3, 4 and 5 to 6. At 6, page 5 is hidden, scenNum returns to 0,
			// hideText is cleared and Time4 re-arms open_chem.
			if (Scen2Col.Raycast (ray, out seft, 100)) {
				Scen2Col.enabled = false;
				AudioSource source = GameObject.Find ("Scenariy").GetComponent<AudioSource> ();
				source.Play ();

				scenNum += 1;
				// Only lang 1 and 2 have pages. With any other value scenNum still advances and
				// the collider is re-armed, but no page changes.
				if (Inventory.lang == 1) {
					if (scenNum == 1) {
						Scen1.enabled = true;
					}
					if (scenNum == 2) {
						Scen1.enabled = false;
						Scen2.enabled = true;
					}
					if (scenNum == 3) {
						Scen2.enabled = false;
						Scen3.enabled = true;
					}
					if (scenNum == 4) {
						Scen3.enabled = false;
						Scen4.enabled = true;
					}
					if (scenNum == 5) {
						Scen4.enabled = false;
						Scen5.enabled = true;
					}
				}
				if  (Inventory.lang == 2) {
					if (scenNum == 1) {
						Scen1e.enabled = true;
					}
					if (scenNum == 2) {
						Scen1e.enabled = false;
						Scen2e.enabled = true;
					}
					if (scenNum == 3) {
						Scen2e.enabled = false;
						Scen3e.enabled = true;
					}
					if (scenNum == 4) {
						Scen3e.enabled = false;
						Scen4e.enabled = true;
					}
					if (scenNum == 5) {
						Scen4e.enabled = false;
						Scen5e.enabled = true;
					}
				}
				// Below 6 another page follows, so the collider is re-armed. At 6 it stays off,
				// and open_chem takes over after Time4.
				if (scenNum < 6) {
					StartCoroutine ("Time3");
				} 
				if (scenNum == 6) {
					scenNum = 0;
					if (Inventory.lang == 1) {
						Scen5.enabled = false;
					}
					if  (Inventory.lang == 2) {
						Scen5e.enabled = false;
					}
					Inventory.hideText = false;
					StartCoroutine ("Time4");
				}
			}
			// Dismissing hides this object's sprite and turns off both lock openers and the
			// dismiss collider itself, then fades the overlays back. BlurEffectOff re-enables
			// close_chem at its end if a lock is still closed.
			if (BlurOffCol.Raycast (ray, out seft, 100)) {
				StartCoroutine("BlurEffectOff");
				bigChemRen.enabled = false;
				bigChemCol.enabled = false;
				BlurCol.enabled = false;
				BlurOffCol.enabled = false;
			}
		}
		// A click on this object's collider opens the left panel with wheels 1 to 4, and a click
		// on BlurCol opens the right panel with wheels 5 to 8.
		if (Input.GetMouseButtonDown (0)) {
			if (bigChemCol.Raycast (ray, out seft, 100)) {
				// The opener stays off while the panel is up until TimeLeftOff restores it.
				// BlurOffCol is turned off so the view cannot be dismissed with a panel open. Each
				// wheel shows the sprite for its current value; for example, Number1.num1 = 7
				// enables num7Ren1, and a value outside 0 to 9 shows none.
				bigChemCol.enabled = false;
				LeftLockRen.enabled = true;
				StartCoroutine("TimeLeftOn");
				if (Number1.num1==0){num0Ren1.enabled = true;}
				if (Number1.num1==1){num1Ren1.enabled = true;}
				if (Number1.num1==2){num2Ren1.enabled = true;}
				if (Number1.num1==3){num3Ren1.enabled = true;}
				if (Number1.num1==4){num4Ren1.enabled = true;}
				if (Number1.num1==5){num5Ren1.enabled = true;}
				if (Number1.num1==6){num6Ren1.enabled = true;}
				if (Number1.num1==7){num7Ren1.enabled = true;}
				if (Number1.num1==8){num8Ren1.enabled = true;}
				if (Number1.num1==9){num9Ren1.enabled = true;}
				if (Number2.num2==0){num0Ren2.enabled = true;}
				if (Number2.num2==1){num1Ren2.enabled = true;}
				if (Number2.num2==2){num2Ren2.enabled = true;}
				if (Number2.num2==3){num3Ren2.enabled = true;}
				if (Number2.num2==4){num4Ren2.enabled = true;}
				if (Number2.num2==5){num5Ren2.enabled = true;}
				if (Number2.num2==6){num6Ren2.enabled = true;}
				if (Number2.num2==7){num7Ren2.enabled = true;}
				if (Number2.num2==8){num8Ren2.enabled = true;}
				if (Number2.num2==9){num9Ren2.enabled = true;}
				if (Number3.num3==0){num0Ren3.enabled = true;}
				if (Number3.num3==1){num1Ren3.enabled = true;}
				if (Number3.num3==2){num2Ren3.enabled = true;}
				if (Number3.num3==3){num3Ren3.enabled = true;}
				if (Number3.num3==4){num4Ren3.enabled = true;}
				if (Number3.num3==5){num5Ren3.enabled = true;}
				if (Number3.num3==6){num6Ren3.enabled = true;}
				if (Number3.num3==7){num7Ren3.enabled = true;}
				if (Number3.num3==8){num8Ren3.enabled = true;}
				if (Number3.num3==9){num9Ren3.enabled = true;}
				if (Number4.num4==0){num0Ren4.enabled = true;}
				if (Number4.num4==1){num1Ren4.enabled = true;}
				if (Number4.num4==2){num2Ren4.enabled = true;}
				if (Number4.num4==3){num3Ren4.enabled = true;}
				if (Number4.num4==4){num4Ren4.enabled = true;}
				if (Number4.num4==5){num5Ren4.enabled = true;}
				if (Number4.num4==6){num6Ren4.enabled = true;}
				if (Number4.num4==7){num7Ren4.enabled = true;}
				if (Number4.num4==8){num8Ren4.enabled = true;}
				if (Number4.num4==9){num9Ren4.enabled = true;}
				BlurOffCol.enabled = false;
			}
			// Same as the left panel, for wheels 5 to 8 read from Number5 to Number8. Here BlurCol
			// is the opener and TimeRightOff restores it.
			if (BlurCol.Raycast (ray, out seft, 100)) {
				BlurCol.enabled = false;
				StartCoroutine("TimeRightOn");
				RightLockRen.enabled = true;
				if (Number5.num5==0){num0Ren5.enabled = true;}
				if (Number5.num5==1){num1Ren5.enabled = true;}
				if (Number5.num5==2){num2Ren5.enabled = true;}
				if (Number5.num5==3){num3Ren5.enabled = true;}
				if (Number5.num5==4){num4Ren5.enabled = true;}
				if (Number5.num5==5){num5Ren5.enabled = true;}
				if (Number5.num5==6){num6Ren5.enabled = true;}
				if (Number5.num5==7){num7Ren5.enabled = true;}
				if (Number5.num5==8){num8Ren5.enabled = true;}
				if (Number5.num5==9){num9Ren5.enabled = true;}
				if (Number6.num6==0){num0Ren6.enabled = true;}
				if (Number6.num6==1){num1Ren6.enabled = true;}
				if (Number6.num6==2){num2Ren6.enabled = true;}
				if (Number6.num6==3){num3Ren6.enabled = true;}
				if (Number6.num6==4){num4Ren6.enabled = true;}
				if (Number6.num6==5){num5Ren6.enabled = true;}
				if (Number6.num6==6){num6Ren6.enabled = true;}
				if (Number6.num6==7){num7Ren6.enabled = true;}
				if (Number6.num6==8){num8Ren6.enabled = true;}
				if (Number6.num6==9){num9Ren6.enabled = true;}
				if (Number7.num7==0){num0Ren7.enabled = true;}
				if (Number7.num7==1){num1Ren7.enabled = true;}
				if (Number7.num7==2){num2Ren7.enabled = true;}
				if (Number7.num7==3){num3Ren7.enabled = true;}
				if (Number7.num7==4){num4Ren7.enabled = true;}
				if (Number7.num7==5){num5Ren7.enabled = true;}
				if (Number7.num7==6){num6Ren7.enabled = true;}
				if (Number7.num7==7){num7Ren7.enabled = true;}
				if (Number7.num7==8){num8Ren7.enabled = true;}
				if (Number7.num7==9){num9Ren7.enabled = true;}
				if (Number8.num8==0){num0Ren8.enabled = true;}
				if (Number8.num8==1){num1Ren8.enabled = true;}
				if (Number8.num8==2){num2Ren8.enabled = true;}
				if (Number8.num8==3){num3Ren8.enabled = true;}
				if (Number8.num8==4){num4Ren8.enabled = true;}
				if (Number8.num8==5){num5Ren8.enabled = true;}
				if (Number8.num8==6){num6Ren8.enabled = true;}
				if (Number8.num8==7){num7Ren8.enabled = true;}
				if (Number8.num8==8){num8Ren8.enabled = true;}
				if (Number8.num8==9){num9Ren8.enabled = true;}
				BlurOffCol.enabled = false;
			}
		}
		// Closes the left panel on a click that lands on the panel's collider but on none of its
		// four wheel colliders, so clicks on a wheel do not close it.
		if (Input.GetMouseButtonDown (0) && !num1Col.Raycast(ray, out seft, 100) && !num2Col.Raycast (ray, out seft, 100) && !num3Col.Raycast (ray, out seft, 100) && !num4Col.Raycast (ray, out seft, 100) && LeftLockCol.Raycast (ray, out seft, 100)) {
			print ("left");
			LeftLockCol.enabled = false;
			LeftLockRen.enabled = false;
			StartCoroutine("TimeLeftOff");

			// Hides the sprite matching each wheel's value at the time of closing. The sprites are
			// chosen by current value, not remembered from when the panel opened.
			if (Number1.num1==0){num0Ren1.enabled = false;}
			if (Number1.num1==1){num1Ren1.enabled = false;}
			if (Number1.num1==2){num2Ren1.enabled = false;}
			if (Number1.num1==3){num3Ren1.enabled = false;}
			if (Number1.num1==4){num4Ren1.enabled = false;}
			if (Number1.num1==5){num5Ren1.enabled = false;}
			if (Number1.num1==6){num6Ren1.enabled = false;}
			if (Number1.num1==7){num7Ren1.enabled = false;}
			if (Number1.num1==8){num8Ren1.enabled = false;}
			if (Number1.num1==9){num9Ren1.enabled = false;}
			if (Number2.num2==0){num0Ren2.enabled = false;}
			if (Number2.num2==1){num1Ren2.enabled = false;}
			if (Number2.num2==2){num2Ren2.enabled = false;}
			if (Number2.num2==3){num3Ren2.enabled = false;}
			if (Number2.num2==4){num4Ren2.enabled = false;}
			if (Number2.num2==5){num5Ren2.enabled = false;}
			if (Number2.num2==6){num6Ren2.enabled = false;}
			if (Number2.num2==7){num7Ren2.enabled = false;}
			if (Number2.num2==8){num8Ren2.enabled = false;}
			if (Number2.num2==9){num9Ren2.enabled = false;}
			if (Number3.num3==0){num0Ren3.enabled = false;}
			if (Number3.num3==1){num1Ren3.enabled = false;}
			if (Number3.num3==2){num2Ren3.enabled = false;}
			if (Number3.num3==3){num3Ren3.enabled = false;}
			if (Number3.num3==4){num4Ren3.enabled = false;}
			if (Number3.num3==5){num5Ren3.enabled = false;}
			if (Number3.num3==6){num6Ren3.enabled = false;}
			if (Number3.num3==7){num7Ren3.enabled = false;}
			if (Number3.num3==8){num8Ren3.enabled = false;}
			if (Number3.num3==9){num9Ren3.enabled = false;}
			if (Number4.num4==0){num0Ren4.enabled = false;}
			if (Number4.num4==1){num1Ren4.enabled = false;}
			if (Number4.num4==2){num2Ren4.enabled = false;}
			if (Number4.num4==3){num3Ren4.enabled = false;}
			if (Number4.num4==4){num4Ren4.enabled = false;}
			if (Number4.num4==5){num5Ren4.enabled = false;}
			if (Number4.num4==6){num6Ren4.enabled = false;}
			if (Number4.num4==7){num7Ren4.enabled = false;}
			if (Number4.num4==8){num8Ren4.enabled = false;}
			if (Number4.num4==9){num9Ren4.enabled = false;}
		}
		// Right-panel counterpart of the close above, for wheels 5 to 8 and their sprites.
		if (Input.GetMouseButtonDown (0) && !num5Col.Raycast(ray,out seft,100) && !num6Col.Raycast(ray, out seft,100) && !num7Col.Raycast(ray, out seft,100) && !num8Col.Raycast(ray, out seft,100) && RightLockCol.Raycast( ray, out seft,100)) {
			print ("right");
			RightLockCol.enabled = false;
			StartCoroutine("TimeRightOff");
			RightLockRen.enabled = false;

			if (Number5.num5==0){num0Ren5.enabled = false;}
			if (Number5.num5==1){num1Ren5.enabled = false;}
			if (Number5.num5==2){num2Ren5.enabled = false;}
			if (Number5.num5==3){num3Ren5.enabled = false;}
			if (Number5.num5==4){num4Ren5.enabled = false;}
			if (Number5.num5==5){num5Ren5.enabled = false;}
			if (Number5.num5==6){num6Ren5.enabled = false;}
			if (Number5.num5==7){num7Ren5.enabled = false;}
			if (Number5.num5==8){num8Ren5.enabled = false;}
			if (Number5.num5==9){num9Ren5.enabled = false;}
			if (Number6.num6==0){num0Ren6.enabled = false;}
			if (Number6.num6==1){num1Ren6.enabled = false;}
			if (Number6.num6==2){num2Ren6.enabled = false;}
			if (Number6.num6==3){num3Ren6.enabled = false;}
			if (Number6.num6==4){num4Ren6.enabled = false;}
			if (Number6.num6==5){num5Ren6.enabled = false;}
			if (Number6.num6==6){num6Ren6.enabled = false;}
			if (Number6.num6==7){num7Ren6.enabled = false;}
			if (Number6.num6==8){num8Ren6.enabled = false;}
			if (Number6.num6==9){num9Ren6.enabled = false;}
			if (Number7.num7==0){num0Ren7.enabled = false;}
			if (Number7.num7==1){num1Ren7.enabled = false;}
			if (Number7.num7==2){num2Ren7.enabled = false;}
			if (Number7.num7==3){num3Ren7.enabled = false;}
			if (Number7.num7==4){num4Ren7.enabled = false;}
			if (Number7.num7==5){num5Ren7.enabled = false;}
			if (Number7.num7==6){num6Ren7.enabled = false;}
			if (Number7.num7==7){num7Ren7.enabled = false;}
			if (Number7.num7==8){num8Ren7.enabled = false;}
			if (Number7.num7==9){num9Ren7.enabled = false;}
			if (Number8.num8==0){num0Ren8.enabled = false;}
			if (Number8.num8==1){num1Ren8.enabled = false;}
			if (Number8.num8==2){num2Ren8.enabled = false;}
			if (Number8.num8==3){num3Ren8.enabled = false;}
			if (Number8.num8==4){num4Ren8.enabled = false;}
			if (Number8.num8==5){num5Ren8.enabled = false;}
			if (Number8.num8==6){num6Ren8.enabled = false;}
			if (Number8.num8==7){num7Ren8.enabled = false;}
			if (Number8.num8==8){num8Ren8.enabled = false;}
			if (Number8.num8==9){num9Ren8.enabled = false;}
		}
		// When all four right-wheel guesses are true, this object's sound plays and Lock1Open is
		// set. Clearing Number5.num5Gues makes the test false on the next frame, so the sound
		// plays once per completed guess.
		if (Number5.num5Gues && Number6.num6Gues && Number7.num7Gues && Number8.num8Gues) {
			AudioSource source = GetComponent<AudioSource> ();
			source.Play ();
			Number5.num5Gues = false;
			Lock1Open = true;
		}
		// Same for the left wheels: it sets Lock2Open and clears Number1.num1Gues so this also
		// fires once.
		if (Number1.num1Gues && Number2.num2Gues && Number3.num3Gues && Number4.num4Gues) {
			AudioSource source = GetComponent<AudioSource> ();
			source.Play ();
			Number1.num1Gues = false;
			Lock2Open = true;
		}

		// Runs on the first frame both flags are true, possibly the same frame the second flag was
		// set. It fades the overlays back and hides every digit sprite and both panels. It also
		// turns off every wheel, opener, dismiss and close_chem collider and shows open_chem.
		// BlurEffectOff then finds both locks open and leaves close_chem off.
		if (Lock2Open && Lock1Open && !openchembool) {
			openchembool = true;
			StartCoroutine("BlurEffectOff");
			num1Ren1.enabled = false;
			num2Ren1.enabled = false;
			num3Ren1.enabled = false;
			num4Ren1.enabled = false;
			num5Ren1.enabled = false;
			num6Ren1.enabled = false;
			num7Ren1.enabled = false;
			num8Ren1.enabled = false;
			num9Ren1.enabled = false;
			num0Ren1.enabled = false;

			num1Ren2.enabled = false;
			num2Ren2.enabled = false;
			num3Ren2.enabled = false;
			num4Ren2.enabled = false;
			num5Ren2.enabled = false;
			num6Ren2.enabled = false;
			num7Ren2.enabled = false;
			num8Ren2.enabled = false;
			num9Ren2.enabled = false;
			num0Ren2.enabled = false;

			num1Ren3.enabled = false;
			num2Ren3.enabled = false;
			num3Ren3.enabled = false;
			num4Ren3.enabled = false;
			num5Ren3.enabled = false;
			num6Ren3.enabled = false;
			num7Ren3.enabled = false;
			num8Ren3.enabled = false;
			num9Ren3.enabled = false;
			num0Ren3.enabled = false;

			num1Ren4.enabled = false;
			num2Ren4.enabled = false;
			num3Ren4.enabled = false;
			num4Ren4.enabled = false;
			num5Ren4.enabled = false;
			num6Ren4.enabled = false;
			num7Ren4.enabled = false;
			num8Ren4.enabled = false;
			num9Ren4.enabled = false;
			num0Ren4.enabled = false;

			num1Ren5.enabled = false;
			num2Ren5.enabled = false;
			num3Ren5.enabled = false;
			num4Ren5.enabled = false;
			num5Ren5.enabled = false;
			num6Ren5.enabled = false;
			num7Ren5.enabled = false;
			num8Ren5.enabled = false;
			num9Ren5.enabled = false;
			num0Ren5.enabled = false;

			num1Ren6.enabled = false;
			num2Ren6.enabled = false;
			num3Ren6.enabled = false;
			num4Ren6.enabled = false;
			num5Ren6.enabled = false;
			num6Ren6.enabled = false;
			num7Ren6.enabled = false;
			num8Ren6.enabled = false;
			num9Ren6.enabled = false;
			num0Ren6.enabled = false;

			num1Ren7.enabled = false;
			num2Ren7.enabled = false;
			num3Ren7.enabled = false;
			num4Ren7.enabled = false;
			num5Ren7.enabled = false;
			num6Ren7.enabled = false;
			num7Ren7.enabled = false;
			num8Ren7.enabled = false;
			num9Ren7.enabled = false;
			num0Ren7.enabled = false;

			num1Ren8.enabled = false;
			num2Ren8.enabled = false;
			num3Ren8.enabled = false;
			num4Ren8.enabled = false;
			num5Ren8.enabled = false;
			num6Ren8.enabled = false;
			num7Ren8.enabled = false;
			num8Ren8.enabled = false;
			num9Ren8.enabled = false;
			num0Ren8.enabled = false;

			// Wheel colliders are turned off directly because the close coroutines, which normally
			// do this, are not started on this path.
			num5Col.enabled = false;
			num6Col.enabled = false;
			num7Col.enabled = false;
			num8Col.enabled = false;

			num1Col.enabled = false;
			num2Col.enabled = false;
			num3Col.enabled = false;
			num4Col.enabled = false;


			RightLockRen.enabled = false;
			LeftLockRen.enabled = false;
			bigChemRen.enabled = false;
			bigChemCol.enabled = false;
			BlurCol.enabled = false;
			BlurOffCol.enabled = false;
			LeftLockCol.enabled = false;
			RightLockCol.enabled = false;
			smallChemCol.enabled = false;
			// open_chem becomes clickable at once, without the Time4 delay used after the
			// sequence.
			OpenBoxRen.enabled = true;
			OpenBoxCol.enabled = true;
		}
	}
}
