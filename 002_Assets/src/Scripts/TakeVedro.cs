/*
 * Opens a note from vedro when it is clicked and closes it on a second click on the note. Start
 * decides from static progress flags whether vedro can be clicked. Update raycasts clicks against
 * vedro and the note's collider. Poster and PosterOff cross-fade the corridor1 and corridor2
 * sprites to blur or unblur the background.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TakeVedro : MonoBehaviour {
	
	private BoxCollider vedrCol;

	private BoxCollider listOffCol;
	
	private GameObject listObj;

	private GameObject listObj2;

	private GameObject BackBlur;

	private GameObject Back;
	
	private SpriteRenderer renderBlur;

	private SpriteRenderer renderBlurOff;

	private SpriteRenderer renderList;

	private SpriteRenderer renderList2;

	void Start () {
		vedrCol = GetComponent<BoxCollider>();

		listObj = GameObject.Find("diary_2");

		listObj2 = GameObject.Find("diary_22");

		BackBlur = GameObject.Find("corridor2");

		Back = GameObject.Find("corridor1");

		listOffCol = listObj.GetComponent<BoxCollider>();

		renderList = listObj.GetComponent<SpriteRenderer>();

		renderList2 = listObj2.GetComponent<SpriteRenderer>();

		renderBlur = BackBlur.GetComponent<SpriteRenderer>();

		renderBlurOff = Back.GetComponent<SpriteRenderer>();

		// The diary2 check runs second, so a note already taken overrides the enabling above.
		if (Inventory.svabrInv == true || ManFall.manfall == true)
		{
			vedrCol.enabled = true;
		}
		if (ButDiary.diary2 == true)
		{
			vedrCol.enabled = false;
		}



	}
	void Update () 
	{


		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit hit = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if(vedrCol.Raycast (ray, out hit, 100.0f))
			{
				
				// Ignored while any inventory button is selected, so clicking with an item picked
				// does nothing here.
				if(Inventory.buttonInv1 == false && Inventory.buttonInv2 == false
				   && Inventory.buttonInv3 == false&& Inventory.buttonInv4 == false)
				{
					vedrCol.enabled = false;
					TextHallway.vedroText = true;
					Inventory.hideText = true;
					// Only the sprite for the current language is shown: diary_2 for lang 1,
					// diary_22 for lang 2.
					if(Inventory.lang ==1)
					{
						renderList.enabled = true;
					}
					if(Inventory.lang ==2)
					{
						renderList2.enabled = true;
					}
					// hideText stays true until the note is closed, which hides TextHallway's
					// captions while the note is open.
					StartCoroutine("Poster");
					Inventory.diaryNum = 2;
					ButDiary.diary2 = true;
					Inventory.diaryinv = true;
					AudioSource audio = GetComponent<AudioSource>();
					audio.Play ();
				}
			}
			// The note's collider is enabled only by Poster, so this close branch can only fire
			// once the opening fade has started.
			if(listOffCol.Raycast (ray, out hit, 100.0f))
			{

				if(Inventory.buttonInv1 == false && Inventory.buttonInv2 == false
				   && Inventory.buttonInv3 == false&& Inventory.buttonInv4 == false)
				{
					if(Inventory.lang ==1)
					{
						renderList.enabled = false;
					}
					if(Inventory.lang ==2)
					{
						renderList2.enabled = false;
					}
					listOffCol.enabled = false;
					Inventory.hideText = false;
					StartCoroutine("PosterOff");
					AudioSource audio = GetComponent<AudioSource>();
					audio.Play ();
				}
			}

		}
		
	}


	private IEnumerator Poster()
	{
		float RenNorm = 1.0f;
		float RenBlur = 0f;
		int i = 0;
		// Twenty-one steps of 0.05 take corridor1's alpha from 1 to about 0 and corridor2's from 0
		// to about 1. The 0.0005 s wait is shorter than a frame, so each step takes about one
		// frame.
		while (i < 21)
		{
			renderBlurOff.color = new Color(1f,1f,1f, RenNorm);
			RenNorm -= 0.05f;
			yield return new WaitForSeconds(0.0005f);
			renderBlur.color = new Color(1f,1f,1f, RenBlur);
			RenBlur += 0.05f;
			listOffCol.enabled = true;
			i++;
		}
	}
	/// <summary>
	/// Mirror of Poster: it brings corridor1 back and fades corridor2 out over the same 21 steps.
	/// </summary>
	private IEnumerator PosterOff()
	{
		float RenNorm = 0;
		float RenBlur = 1.0f;
		int i = 0;
		while (i < 21)
		{
			renderBlurOff.color = new Color(1f,1f,1f, RenNorm);
			RenNorm += 0.05f;
			yield return new WaitForSeconds(0.0005f);
			renderBlur.color = new Color(1f,1f,1f, RenBlur);
			RenBlur -= 0.05f;
			i++;
		}
	}

}
