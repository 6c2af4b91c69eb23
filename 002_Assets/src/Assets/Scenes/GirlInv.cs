/*
 * Handles a click on the woman. Start caches her two animation sprites and hides her while
 * Inventory.invmama is set. A click sets Inventory.hideText to suppress the scene's buttons and
 * captions, hides her, plays the first animation with its sound, and starts Time. Time fades out
 * the crying, runs the second animation, sets deadScane2.dead, plays the screamer sound and slides
 * the screamer object up into view.
 */
using UnityEngine;
using System.Collections;

public class GirlInv : MonoBehaviour {
	
	private GameObject delcry;
	private AudioSource audio5;
	private BoxCollider girlCol;
	private SpriteRenderer AnimRen;
	private SpriteRenderer AnimRen2;
	private Animator Animat;
	private Animator Animat2;
	
	void Start () {
		girlCol = GetComponent<BoxCollider>(); 
		AnimRen = GameObject.Find("woman_scr").GetComponent< SpriteRenderer >(); 
		Animat = GameObject.Find("woman_scr").GetComponent< Animator >();
		AnimRen2 = GameObject.Find("woman_scr2").GetComponent< SpriteRenderer >(); 
		Animat2 = GameObject.Find("woman_scr2").GetComponent< Animator >();	

		// crestHit sets invmama when the crest is taken and CrestHitColider clears it when the
		// crest is put back. She is therefore absent, with her collider off, while the crest is
		// held.
		if (Inventory.invmama) {
			SpriteRenderer inviswoman = GetComponent< SpriteRenderer >(); 
			inviswoman.enabled = false; 
			girlCol.enabled = false;
		}
		
		// When she is shown, her collider keeps whatever enabled state the scene gave it.
		if (!Inventory.invmama) {
			SpriteRenderer inviswoman = GetComponent< SpriteRenderer >(); 
			inviswoman.enabled = true;
		}
		
	}
	
	void Update () { 
	if ( Input.GetMouseButtonDown(0)){ 
		RaycastHit hit5; 
		Ray ray5 = Camera.main.ScreenPointToRay( Input.mousePosition ); 
		// The ray is tested only against her own collider, which is disabled right after a hit.
		if (girlCol.Raycast( ray5, out hit5, 100)){ 
			
			Inventory.hideText = true;
			
			girlCol.enabled = false;
			SpriteRenderer inviswoman = GetComponent< SpriteRenderer >(); 
			inviswoman.enabled = false;
			
			AnimRen.enabled = true; 
			Animat.enabled = true;
			
			AudioSource audio3 = GameObject.Find("woman_scr").GetComponent< AudioSource >(); 
				audio3.Play();
			
			StartCoroutine("Time");
			
		}
	}
		
}
	
	
	/// <summary>
	/// The timeline after the crying fade is 1.3 s, first animation off, a 1 s gap, the second
	/// animation for 1 s, a 1 s gap, then the screamer.
	/// </summary>
	IEnumerator Time(){
		delcry = GameObject.Find("baby_crying"); 
		if (delcry != null) {			
			audio5 = delcry.GetComponent < AudioSource >(); 
			
			// Volume falls from 1 in 0.05 steps, about 20 steps of 0.05 s or roughly one second.
			// The sound is paused rather than destroyed, and vklSound is cleared so a later scene
			// Start may play it again.
			float f5 = 1;
			while (f5 > 0)
			{
			audio5.volume = f5;
			yield return new WaitForSeconds( 0.05f ); 
			f5 = f5 - 0.05f;
			}
			audio5.Pause();
			soundCry.vklSound=false;
		}


		yield return new WaitForSeconds( 1.3f );
		
		Animat.enabled = false;
		AnimRen.enabled = false;
		
		yield return new WaitForSeconds( 1.0f ); 
		
		Animat2.enabled = true;
		AnimRen2.enabled = true;
		
		yield return new WaitForSeconds( 1.0f );
		
		Animat2.enabled = false;
		AnimRen2.enabled = false;
		
		yield return new WaitForSeconds( 1.0f );

		GameObject manScreamer = GameObject.Find("woman_screamer");
		
		deadScane2.dead = true;
		
		AudioSource audio3 = manScreamer.GetComponent < AudioSource >(); 
		audio3.Play(); 
		
		// Fifteen steps raise y by 0.7336 each, from -10.14 to about 0.13 at the last placement.
		// The wait is shorter than a frame, so each step takes about one frame.
		float f = -10.14f;
		for (int i=0; i<15; i++) { 
			manScreamer.transform.position = new Vector3 (0f, f, -1.4f);
		
		f = f + 0.7336f;
		yield return new WaitForSeconds( 0.00005f ); 
		}
	}
}
