/*
 * Lets the player put the crest back. While the crest is held, a click on this collider plays a
 * sound, hides both item buttons and starts Fade, which fades the crest in while lowering it. Fade
 * clears crestTriger2 for its duration. At the end it re-enables crestHit's collider through
 * colidervkl, raises scane2text and scane3text for the caption scripts, and clears
 * Inventory.invmama.
 */
using UnityEngine;
using System.Collections;

public class CrestHitColider : MonoBehaviour {
	public GameObject Crest;
	public static bool colidervkl;
	public static bool crestTriger2 = true;
	public static bool scane2text;
	public static bool scane3text;

	void Start () {
		// Each scene load moves the object tagged CrestColider1 to a fixed spot.
		GameObject crestColid = GameObject.FindWithTag ("CrestColider1"); 
		crestColid.transform.position = new Vector3 (-3f, 0.91f, 0f);
	}

	IEnumerator Fade()
	{
		// While this is false, further put-back clicks and ButCrest's leave button are ignored.
		crestTriger2=false; 
		GameObject crestObj = GameObject.FindWithTag ("Crest");

		// When crestVisible is set the animation is skipped and only the final flags change.
		if (!crestHit.crestVisible) {
		SpriteRenderer inviscrest = crestObj.GetComponent < SpriteRenderer >(); 
		inviscrest.enabled = true; 
		float crestYt = 0.877f; 
		inviscrest.color = new Color( 1f, 1f, 1f, 0f ); 
		
		// About 20 steps of 0.04 s, roughly 0.8 s: alpha climbs by 0.05 a step, and y drops by
		// 0.023 from 0.877 to about 0.417.
		float t = 0f; 
		while (t < 1f) 
		{ 
			inviscrest.color = new Color( 1f, 1f, 1f,  t); 
			yield return new WaitForSeconds( 0.04f ); 
		
			crestObj.transform.position = new Vector3 ( -1.19f, crestYt, 0f); 
			crestYt = crestYt - 0.023f; 
		
		t = t+0.05f; 
		
		} 
		} 

		crestTriger2=true;
		colidervkl=true;
		scane2text = true;
		scane3text = true;
		Inventory.invmama = false;
	}
	  
	void Update () 
	{ 
		Collider colid = GetComponent<Collider>();
		
		if (crestHit.crestInventory) { 
			if (Input.GetMouseButtonDown(0)) { 
			RaycastHit hit5; 
			Ray ray5 = Camera.main.ScreenPointToRay(Input.mousePosition); 
			// Also requires crestHit.trigerCrest1, so nothing happens while the pick-up fade is
			// still running.
			if ( colid.Raycast(ray5, out hit5, 100) && crestTriger2 && crestHit.trigerCrest1) 
			{	
				AudioSource audio3 = GetComponent<AudioSource>(); 
				audio3.Play(); 
				crestHit.crestVisible = false;
				StartCoroutine("Fade");
				crestHit.crestInventory =false; 
				Inventory.buttonInv1=false;
					Inventory.buttonInv2=false;
				}
			}
		} 
	}
}
