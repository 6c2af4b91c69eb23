/*
 * Handles picking up the svabr object by mouse click, gated on crestHit.trigerCrest1 and on no
 * inventory button being selected. Start removes the object if it was already taken or
 * ManFall.manfall is set. Update raycasts each click against this object's own collider and uses
 * the scalpel, bobina and keyDinner flags to choose the value written to Inventory.svabrNum. The
 * Time coroutine then plays a sound, fades and raises the sprite, and enables the vedro collider,
 * so vedro becomes clickable only after this pickup.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TakeSvabr : MonoBehaviour {

	/// <summary>
	/// Looked up by name in Start only to reach its collider; the object must exist in the scene or
	/// Start throws.
	/// </summary>
	private GameObject vedro;

	private BoxCollider svabrCol;

	/// <summary>
	/// Collider of vedro, switched on at the end of Time.
	/// </summary>
	private BoxCollider vedrCol;

	
	private void Start () 
	{
		vedro = GameObject.Find("vedro");
		svabrCol = GetComponent<BoxCollider>();

		vedrCol = vedro.GetComponent<BoxCollider>();
		// Inventory flags are static, so they survive scene reloads; the object is removed rather
		// than hidden, so a second pickup is impossible.
		if (Inventory.svabrInv == true ||ManFall.manfall == true)
		{
			Destroy(gameObject);
		}


	}
	void Update() 
	{

		if (Inventory.svabrInv == true)
		{
			
			svabrCol.enabled = false;
			
			
		}

		{
			// Six blocks each test the same click, but their conditions are mutually exclusive and
			// together cover all eight scalpel/bobina/keyDinner combinations, so at most one
			// succeeds per click.
			if (Input.GetMouseButtonDown(0))
			{
			
				RaycastHit hit = new RaycastHit();
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				if(svabrCol.Raycast (ray, out hit, 100.0f))
				{
					// svabrNum comes out as one plus the number of held items, with keyDinner
					// counted only when bobina is absent. Example: scalpel and bobina held gives
					// 3, whatever keyDinner is.
					if (crestHit.trigerCrest1 && Inventory.scalpelInv 
						&& Inventory.bobinaInv &&
						Inventory.buttonInv1 == false && Inventory.buttonInv2 == false
						&& Inventory.buttonInv3 == false&& Inventory.buttonInv4 == false)
					{
					svabrCol.enabled = false;
					TextHallway.svabraText = true;
					TextHallway.hallwayText = 3;
					// The coroutine runs synchronously up to its first yield, so trigerCrest1 is
					// already false before the later blocks test it in this same frame.
					StartCoroutine("Time");		
					Inventory.svabrNum = 3;
					Inventory.svabrInv = true;
					}
				}
			}
		}

		{
			if (Input.GetMouseButtonDown(0))
			{
			
				RaycastHit hit1 = new RaycastHit();
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				if(svabrCol.Raycast (ray, out hit1, 100.0f))
				{
					if (crestHit.trigerCrest1 && !Inventory.scalpelInv
						&& Inventory.bobinaInv &&
						Inventory.buttonInv1 == false && Inventory.buttonInv2 == false
						&& Inventory.buttonInv3 == false&& Inventory.buttonInv4 == false)
					{
					svabrCol.enabled = false;
					TextHallway.svabraText = true;
					TextHallway.hallwayText = 3;
					StartCoroutine("Time");
					
					Inventory.svabrNum = 2;
					Inventory.svabrInv = true;
					}
				}
			}
		}

		{
			if (Input.GetMouseButtonDown(0))
			{
			
				RaycastHit hit2 = new RaycastHit();
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				if(svabrCol.Raycast (ray, out hit2, 100.0f))
				{
					if (crestHit.trigerCrest1 && Inventory.scalpelInv
						&&Inventory.bobinaInv == false && Inventory.keyDinnerInv == false 
						&& Inventory.buttonInv1 == false && Inventory.buttonInv2 == false
						&& Inventory.buttonInv3 == false&& Inventory.buttonInv4 == false)
					{
					svabrCol.enabled = false;
					TextHallway.svabraText = true;
						StartCoroutine("Time");
						TextHallway.hallwayText = 3;
					Inventory.svabrNum = 2;
					Inventory.svabrInv = true;
					}
				}
			}
		}

		{
			if (Input.GetMouseButtonDown(0))
			{
			
				RaycastHit hit3 = new RaycastHit();
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				if(svabrCol.Raycast (ray, out hit3, 100.0f))
				{
					// Example: scalpel and keyDinner held, bobina not held, gives svabrNum 3.
					if (crestHit.trigerCrest1 && Inventory.scalpelInv
						&&Inventory.bobinaInv == false && Inventory.keyDinnerInv == true 
						&& Inventory.buttonInv1 == false && Inventory.buttonInv2 == false
						&& Inventory.buttonInv3 == false&& Inventory.buttonInv4 == false)
					{
					svabrCol.enabled = false;
					TextHallway.svabraText = true;
						StartCoroutine("Time");
						Inventory.svabrNum = 3;
						TextHallway.hallwayText = 3;
					Inventory.svabrInv = true;
					}
				}
			}
		}

		{
			if (Input.GetMouseButtonDown(0))
			{
			
				RaycastHit hit4 = new RaycastHit();
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				if(svabrCol.Raycast (ray, out hit4, 100.0f))
				{
					if (crestHit.trigerCrest1 && !Inventory.scalpelInv
						&&Inventory.bobinaInv == false && Inventory.keyDinnerInv == true 
						&& Inventory.buttonInv1 == false && Inventory.buttonInv2 == false
						&& Inventory.buttonInv3 == false&& Inventory.buttonInv4 == false)
					{
					svabrCol.enabled = false;
					TextHallway.svabraText = true;
						StartCoroutine("Time");
						Inventory.svabrNum = 2;
						TextHallway.hallwayText = 3;
					Inventory.svabrInv = true;
					}
				}
			}
		}

		{
			if (Input.GetMouseButtonDown(0))
			{
			
				RaycastHit hit5 = new RaycastHit();
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				if(svabrCol.Raycast (ray, out hit5, 100.0f))
				{
					// None of the three items held, so svabrNum is 1.
					if (crestHit.trigerCrest1 && !Inventory.scalpelInv
						&&Inventory.bobinaInv == false && Inventory.keyDinnerInv == false 
						&& Inventory.buttonInv1 == false && Inventory.buttonInv2 == false
						&& Inventory.buttonInv3 == false&& Inventory.buttonInv4 == false)
					{
					svabrCol.enabled = false;
					TextHallway.svabraText = true;
						StartCoroutine("Time");
						TextHallway.hallwayText = 3;
						Inventory.svabrNum = 1;
					Inventory.svabrInv = true;
					}
				}
			}
		}
		
	}

	/// <summary>
	/// Clears trigerCrest1 for the length of the fade, which keeps the pickup conditions above from
	/// matching again until it ends.
	/// </summary>
	private IEnumerator Time()
	{
		crestHit.trigerCrest1 = false;
		AudioSource audio = GetComponent<AudioSource>();
		audio.Play ();
		SpriteRenderer svabrren = GetComponent<SpriteRenderer>();
		Transform svabrtran = GetComponent<Transform>();
		svabrren.color = new Color(1f,1f,1f,1.0f);

		float upSvabr = 0.31f;
		float Svabroff = 1.0f;
		// Alpha starts at 1.0 and drops by 0.05 per step, so there are about 20 steps of 0.04 s
		// (roughly 0.8 s). Over those steps y climbs from 0.31 by 0.023 each, about 0.46 in total.
		while (Svabroff > 0f)
		{
			svabrren.color = new Color(1f,1f,1f, Svabroff);
			yield return new WaitForSeconds(0.04f);
			svabrtran.position = new Vector3(0.779f, upSvabr, -0.63f);
			upSvabr += 0.023f;
			Svabroff -= 0.05f;
		}
		// Restores the crest flag and enables vedro's collider only once the fade has finished.
		crestHit.trigerCrest1 = true;
		vedrCol.enabled = true;
		// Keeps the pickup message on screen for 2.5 s after the fade.
		yield return new WaitForSeconds(2.5f);
		TextHallway.svabraText = false;
	}
}
