/*
 * Runs the diary screen. Start collects the three diary pages in both languages along with the
 * diary and Bobina buttons, stops the house ambience, and picks the Back button sprite for
 * Inventory.lang. The static flags diary1 to diary3 decide which diary buttons Start enables. Each
 * DiaryNMet toggles one page in the current language, hides the other two, and keeps the Bobina
 * buttons hidden while any page is open. ExitBut plays a sound, sets BlackIn.blackin and starts
 * Exit, which loads the scene numbered Inventory.levelnumber half a second later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ButDiary : MonoBehaviour {
	/// <summary>
	/// Static and cleared by Exit just before leaving. Nothing in this class sets it to true.
	/// </summary>
	public static bool openDiary = false;
	/// <summary>
	/// These are static, so they keep their values across scene loads. Start only ever enables the
	/// matching buttons and never disables them.
	/// </summary>
	public static bool diary1,diary2,diary3;
	Image diary1Img,diary2Img,diary3Img;
	/// <summary>
	/// These fields are public, but Start overwrites them with objects found by name, so any values
	/// assigned in the Inspector are replaced.
	/// </summary>
	public GameObject diary1Obj,diary2Obj,diary3Obj,diary1Obj2,diary2Obj2,diary3Obj2;
	Image Bobina1Img,Bobina2Img,Bobina3Img,Bobina4Img;
	public SpriteRenderer renderdiary1,renderdiary2,renderdiary3,renderdiary12,renderdiary22,renderdiary32;

	void Start () {
		diary1Obj = GameObject.Find ("diary1");
		diary2Obj = GameObject.Find ("diary2");
		diary3Obj = GameObject.Find ("diary3");
		diary1Obj2 = GameObject.Find ("diary12");
		diary2Obj2 = GameObject.Find ("diary22");
		diary3Obj2 = GameObject.Find ("diary32");
		diary1Img = GameObject.Find ("Diary1But").GetComponent<Image> ();
		diary2Img = GameObject.Find ("Diary2But").GetComponent<Image> ();
		diary3Img = GameObject.Find ("Diary3But").GetComponent<Image> ();
		Bobina1Img = GameObject.Find ("Bobina1But").GetComponent<Image> ();
		Bobina2Img = GameObject.Find ("Bobina2But").GetComponent<Image> ();
		Bobina3Img = GameObject.Find ("Bobina3But").GetComponent<Image> ();
		Bobina4Img = GameObject.Find ("Bobina4But").GetComponent<Image> ();
		renderdiary1 = diary1Obj.GetComponent<SpriteRenderer>();
		renderdiary2 = diary2Obj.GetComponent<SpriteRenderer>();
		renderdiary3 = diary3Obj.GetComponent<SpriteRenderer>();
		renderdiary12 = diary1Obj2.GetComponent<SpriteRenderer>();
		renderdiary22 = diary2Obj2.GetComponent<SpriteRenderer>();
		renderdiary32 = diary3Obj2.GetComponent<SpriteRenderer>();
		// The ambience stops as soon as the diary opens. HouseAmbient must exist in this scene,
		// because Find would return null and the GetComponent call would then throw.
		AudioSource audioHouse = GameObject.Find ("HouseAmbient").GetComponent<AudioSource> ();
		audioHouse.Stop ();
		if (Inventory.lang == 1) {
			Image backImg = GameObject.Find ("BackBut").GetComponent<Image> ();
			backImg.sprite = Resources.Load<Sprite> ("backRus");
		}
		if (Inventory.lang == 2) {
			Image backImg = GameObject.Find ("BackBut").GetComponent<Image> ();
			backImg.sprite = Resources.Load<Sprite> ("backEng");
		}	
		//доступ у дневников без проигрыша мелодии
		if (diary1) {
			diary1Img.enabled=true;
		}
		if (diary2) {
			diary2Img.enabled=true;
		}
		if (diary3) {
			diary3Img.enabled=true;
		}
	}

	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// The half-second wait lets the diary_back sound and the BlackIn effect run before the scene
	/// changes. LoadLevel with an int loads the scene by build index.
	/// </summary>
	IEnumerator Exit ()
	{
		yield return new WaitForSeconds(0.5f);
		openDiary = false;
		Application.LoadLevel (Inventory.levelnumber);
	}


	public void Diary1Met()
	{	
		//Возможность выключить дневника руской версии 
		if (Inventory.lang == 1) {
			// This page is toggled while the other two are forced off. Pressing the same button
			// twice closes the page, and pressing a different button switches pages.
			renderdiary1.enabled = !renderdiary1.enabled;
			renderdiary2.enabled = false;
			renderdiary3.enabled = false;
		}
		//Возможность выключить дневника английской версии
		if (Inventory.lang == 2) {
			renderdiary12.enabled = !renderdiary12.enabled;
			renderdiary22.enabled = false;
			renderdiary32.enabled = false;
		}
		//Активация/Деактивация картин для проигрщыша музыки
		if (Inventory.bobinaKol == 1) {
			Bobina1Img.enabled = !(Bobina1Img.enabled);
		}
		if (Inventory.bobinaKol == 2) {
			Bobina1Img.enabled = !(Bobina1Img.enabled);
			Bobina2Img.enabled = !(Bobina2Img.enabled);
		}
		if (Inventory.bobinaKol == 3) {
			Bobina1Img.enabled = !(Bobina1Img.enabled);
			Bobina2Img.enabled = !(Bobina2Img.enabled);
			Bobina3Img.enabled = !(Bobina3Img.enabled);
		}
		if (Inventory.bobinaKol == 4) {
			Bobina1Img.enabled = !(Bobina1Img.enabled);
			Bobina2Img.enabled = !(Bobina2Img.enabled);
			Bobina3Img.enabled = !(Bobina3Img.enabled);
			Bobina4Img.enabled = !(Bobina4Img.enabled);
		}
		//Скрывает картины при смене дневника 
		if (Inventory.lang == 1 && renderdiary1.enabled)
		{
			// When switching from another page to this one, the toggle above turns the hidden
			// buttons back on. This override is what keeps them hidden while the new page shows.
			Bobina1Img.enabled = false;
			Bobina2Img.enabled = false;
			Bobina3Img.enabled  = false;
			Bobina4Img.enabled = false;
		}
		if (Inventory.lang == 2 && renderdiary12.enabled)
		{
			Bobina1Img.enabled = false;
			Bobina2Img.enabled = false;
			Bobina3Img.enabled  = false;
			Bobina4Img.enabled = false;
		}
	}
	
	/// <summary>
	/// Same logic as Diary1Met, applied to the second page in each language.
	/// </summary>
	public void Diary2Met()
	{ 
		//Возможность выключить дневника руской версии 
		if (Inventory.lang == 1) {
			renderdiary2.enabled = !renderdiary2.enabled;
			renderdiary1.enabled = false;
			renderdiary3.enabled = false;
		}
		//Возможность выключить дневника английской версии
		if (Inventory.lang == 2) {
			renderdiary22.enabled = !renderdiary22.enabled;
			renderdiary12.enabled = false;
			renderdiary32.enabled = false;
		}
		//Активация/Деактивация картин для проигрщыша музыки
		if (Inventory.bobinaKol == 1) {
			Bobina1Img.enabled = !(Bobina1Img.enabled);
		}
		if (Inventory.bobinaKol == 2) {
			Bobina1Img.enabled = !(Bobina1Img.enabled);
			Bobina2Img.enabled = !(Bobina2Img.enabled);
		}
		if (Inventory.bobinaKol == 3) {
			Bobina1Img.enabled = !(Bobina1Img.enabled);
			Bobina2Img.enabled = !(Bobina2Img.enabled);
			Bobina3Img.enabled = !(Bobina3Img.enabled);
		}
		if (Inventory.bobinaKol == 4) {
			Bobina1Img.enabled = !(Bobina1Img.enabled);
			Bobina2Img.enabled = !(Bobina2Img.enabled);
			Bobina3Img.enabled = !(Bobina3Img.enabled);
			Bobina4Img.enabled = !(Bobina4Img.enabled);
		}
		//Скрывает картины при смене дневника 
		if (Inventory.lang == 1 && renderdiary2.enabled)
		{
			Bobina1Img.enabled = false;
			Bobina2Img.enabled = false;
			Bobina3Img.enabled  = false;
			Bobina4Img.enabled = false;
		}
		if (Inventory.lang == 2 && renderdiary22.enabled)
		{
			Bobina1Img.enabled = false;
			Bobina2Img.enabled = false;
			Bobina3Img.enabled  = false;
			Bobina4Img.enabled = false;
		}
	}
	/// <summary>
	/// Same logic as Diary1Met, applied to the third page in each language.
	/// </summary>
	public void Diary3Met()
	{ 
		//Возможность выключить дневника руской версии 
		if (Inventory.lang == 1) {
			renderdiary3.enabled = !renderdiary3.enabled;
			renderdiary1.enabled = false;
			renderdiary2.enabled = false;
		}
		//Возможность выключить дневника английской версии
		if (Inventory.lang == 2) {
			renderdiary32.enabled = !renderdiary32.enabled;
			renderdiary12.enabled = false;
			renderdiary22.enabled = false;
		}
		//Активация/Деактивация картин для проигрщыша музыки
		if (Inventory.bobinaKol == 1) {
			Bobina1Img.enabled = !(Bobina1Img.enabled);
		}
		if (Inventory.bobinaKol == 2) {
			Bobina1Img.enabled = !(Bobina1Img.enabled);
			Bobina2Img.enabled = !(Bobina2Img.enabled);
		}
		if (Inventory.bobinaKol == 3) {
			Bobina1Img.enabled = !(Bobina1Img.enabled);
			Bobina2Img.enabled = !(Bobina2Img.enabled);
			Bobina3Img.enabled = !(Bobina3Img.enabled);
		}
		if (Inventory.bobinaKol == 4) {
			Bobina1Img.enabled = !(Bobina1Img.enabled);
			Bobina2Img.enabled = !(Bobina2Img.enabled);
			Bobina3Img.enabled = !(Bobina3Img.enabled);
			Bobina4Img.enabled = !(Bobina4Img.enabled);
		}
		//Скрывает картины при смене дневника 
		if (Inventory.lang == 1 && renderdiary3.enabled)
		{
			Bobina1Img.enabled = false;
			Bobina2Img.enabled = false;
			Bobina3Img.enabled  = false;
			Bobina4Img.enabled = false;
		}
		if (Inventory.lang == 2 && renderdiary32.enabled)
		{
			Bobina1Img.enabled = false;
			Bobina2Img.enabled = false;
			Bobina3Img.enabled  = false;
			Bobina4Img.enabled = false;
		}
	}
	//Выход
	public void ExitBut()
	{
		// diary_back is looked up on every press. Its sound plays during the wait in Exit.
		AudioSource audioScroll = GameObject.Find ("diary_back").GetComponent<AudioSource> ();
		audioScroll.Play ();
		BlackIn.blackin = true;
		StartCoroutine ("Exit");
	}
}
