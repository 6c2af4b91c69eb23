/*
 * Handles clicks on this object's box collider in two stages keyed on PlayBobina.key2found. Before
 * it is set, a click raises tolkanSlivText for four seconds. After it, while no key is held and
 * OpenDinner.openDoorDinner is false, a click reveals the keyDinner sprite, records its inventory
 * slot and crossfades the background to blurred overlays through Poster. Clicking the revealed key
 * takes it and runs PosterOff, which fades back and clears key2found. Start dereferences every
 * Find result, so each named object must exist in the scene.
 */
using UnityEngine;
using System.Collections;

public class tolkanSliv : MonoBehaviour 
{
	public static bool tolkanSlivText;

	GameObject keyDinner;
	GameObject BackBlur;
	GameObject Back;
	GameObject CloseBlur;
	GameObject OpenBlur;
	GameObject HeadBlur;
	GameObject TakeKey;

	BoxCollider tolkan;
	BoxCollider keyDinnerCol;

	SpriteRenderer keyDinnerRen;
	SpriteRenderer renderBlur;
	SpriteRenderer renderBlurOff;
	SpriteRenderer CloseBlurRen;
	SpriteRenderer OpenBlurRen;
	SpriteRenderer HeadBlurRen;

	AudioSource keyDinnerAud;
	AudioSource TakeKeyAud;
	
	void Start () 
	{
		keyDinner = GameObject.Find ("keyDinner");
		BackBlur = GameObject.Find("bathroom2");
		Back = GameObject.Find ("bathroom1" );
		CloseBlur = GameObject.Find("closeBlur");
		OpenBlur = GameObject.Find("openBlur");
		HeadBlur = GameObject.Find ( "nic_headBlur" );
		TakeKey = GameObject.Find ( "TakeKey" );
		
		tolkanSlivText = false;
		
		tolkan = GetComponent< BoxCollider >();
		keyDinnerCol = keyDinner.GetComponent< BoxCollider >();
		
		keyDinnerRen = keyDinner.GetComponent< SpriteRenderer >();
		renderBlur = BackBlur.GetComponent< SpriteRenderer >();
		renderBlurOff = Back.GetComponent< SpriteRenderer >();
		CloseBlurRen = CloseBlur.GetComponent< SpriteRenderer >();
		OpenBlurRen = OpenBlur.GetComponent< SpriteRenderer >();
		HeadBlurRen = HeadBlur.GetComponent< SpriteRenderer >();

		keyDinnerAud = keyDinner.GetComponent< AudioSource >();
		TakeKeyAud = TakeKey.GetComponent< AudioSource >();
	}
	
	void Update () 
	{
		if (Input.GetMouseButtonDown(0)) 
		{
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			// The !tolkanSlivText check ignores repeat clicks until Text clears the flag four
			// seconds later.
			if (tolkan.Raycast(ray, out hit, 100.0f) && !tolkanSlivText && !PlayBobina.key2found ) 
			{
				TextBathroom.TextBath = 0;
				tolkanSlivText = true;
				AudioSource audio = GetComponent<AudioSource>();
				audio.Play();
				StartCoroutine("Text");
			}
			
			// These four branches differ only in which of scalpel and svabr are held, and set
			// keyDinnerNum to one plus that count: none gives 1, either one gives 2, both give 3.
			if (tolkan.Raycast(ray, out hit, 100.0f) && PlayBobina.key2found && !Inventory.keyDinnerInv && !Inventory.scalpelInv && !Inventory.svabrInv && !OpenDinner.openDoorDinner ) 
			{
				Inventory.keyDinnerInv = true;
				Inventory.keyDinnerNum = 1;
				keyDinnerRen.enabled = true;
				Inventory.hideText = true;
				StartCoroutine( "Poster" );
			}

			if (tolkan.Raycast(ray, out hit, 100.0f) && PlayBobina.key2found && !Inventory.keyDinnerInv && !Inventory.scalpelInv && Inventory.svabrInv && !OpenDinner.openDoorDinner ) 
			{
				Inventory.keyDinnerInv = true;
				Inventory.keyDinnerNum = 2;
				keyDinnerRen.enabled = true;
				Inventory.hideText = true;
				StartCoroutine( "Poster" );
			}

			if (tolkan.Raycast(ray, out hit, 100.0f) && PlayBobina.key2found && !Inventory.keyDinnerInv && Inventory.scalpelInv && !Inventory.svabrInv && !OpenDinner.openDoorDinner ) 
			{
				Inventory.keyDinnerInv = true;
				Inventory.keyDinnerNum = 2;
				keyDinnerRen.enabled = true;
				Inventory.hideText = true;
				StartCoroutine( "Poster" );
			}


			if (tolkan.Raycast(ray, out hit, 100.0f) && PlayBobina.key2found && !Inventory.keyDinnerInv && Inventory.scalpelInv && Inventory.svabrInv && !OpenDinner.openDoorDinner ) 
			{
				Inventory.keyDinnerInv = true;
				Inventory.keyDinnerNum = 3;
				keyDinnerRen.enabled = true;
				Inventory.hideText = true;
				StartCoroutine( "Poster" );
			}
			
			// Disabling the collider blocks further pickups until Poster runs again and re-enables
			// it.
			if (keyDinnerCol.Raycast(ray, out hit, 100.0f)) 
			{
				keyDinnerCol.enabled = false;
				Inventory.keyDinnerInv = true;
				keyDinnerRen.enabled = false;
				Inventory.hideText = false;
				StartCoroutine( "PosterOff" );
				keyDinnerAud.Play();
			}
		}
	}
	
	IEnumerator Text()
	{
		yield return new WaitForSeconds(4.0f);
		tolkanSlivText = false;
	}
	
	IEnumerator Poster()
	{
		TakeKeyAud.Play();
		// a takes the sharp background from 1 down to 0 and b the blurred overlays from 0 up to 1
		// in 0.05 steps; i=0 sets 1 and 0, i=20 sets 0 and 1.
		float a = 1.0f;
		float b = 0.0f;
		for (int i = 0; i < 21; i++) 
		{
			renderBlurOff.color = new Color (1.0f, 1.0f, 1.0f, a);
			a -= 0.05f;
			yield return new WaitForSeconds(0.0005f);
			renderBlur.color = new Color(1.0f, 1.0f, 1.0f, b);
			
			// shtorOpen is read on every step, so which overlays fade follows its current value.
			if ( aOpen.shtorOpen )
			{
				OpenBlurRen.color = new Color(1.0f, 1.0f, 1.0f, b);
				HeadBlurRen.color = new Color(1.0f, 1.0f, 1.0f, b);
			}
			
			if ( !aOpen.shtorOpen )
			{
				CloseBlurRen.color = new Color(1.0f, 1.0f, 1.0f, b);
			}
			
			b += 0.05f;
			keyDinnerCol.enabled = true;
		}
	}
	
	IEnumerator PosterOff()
	{
		// Mirrors Poster: background alpha rises from 0 to 1 while the overlays fall from 1 to 0
		// over 21 steps of about one frame each.
		float a = 0.0f;
		float b = 1.0f;
		for (int i = 0; i < 21; i++) 
		{
			renderBlurOff.color = new Color (1.0f, 1.0f, 1.0f, a);
			a += 0.05f;
			yield return new WaitForSeconds(0.0005f);
			renderBlur.color = new Color(1.0f, 1.0f, 1.0f, b);
			
			if ( aOpen.shtorOpen )
			{
				OpenBlurRen.color = new Color(1.0f, 1.0f, 1.0f, b);
				HeadBlurRen.color = new Color(1.0f, 1.0f, 1.0f, b);
			}
			
			if ( !aOpen.shtorOpen )
			{
				CloseBlurRen.color = new Color(1.0f, 1.0f, 1.0f, b);
			}
			
			b -= 0.05f;
			// Clearing key2found makes the reveal branches in Update unreachable and lets the text
			// branch respond again.
			PlayBobina.key2found = false;
		}
	}
}
