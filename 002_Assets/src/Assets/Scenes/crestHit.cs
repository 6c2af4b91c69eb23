/*
 * Handles picking up the crest. On scene start it plays the crying unless it is already playing or
 * the crest was taken before. A click on its collider, ignored while Inventory.buttonInv1 is set,
 * plays a sound, disables the collider, marks the crest as held and runs two coroutines. Fade5
 * fades the crying and destroys it, while Fade fades the crest out while raising it. Fade holds
 * trigerCrest1 false, which blocks CrestHitColider's put-back click, and finally sets crestVisible
 * and invmama.
 */
using UnityEngine;
using System.Collections;

public class crestHit : MonoBehaviour
{
	public static bool crestInventory; 
	public static bool crestVisible;
	public static bool girlVisible;
	public static bool textBaby;
	public static bool soundCry2;
	
	private Vector3 newPosition;
	public BoxCollider colid;
	public static bool trigerCrest1=true;
	void Start () {
		if (!soundCry.vklSound && !soundCry2) {
			AudioSource audio = GameObject.Find("baby_crying").GetComponent < AudioSource >(); 
			audio.volume = 1; 
			audio.Play(); 
			soundCry.vklSound = true;
		} 
		colid = GetComponent<BoxCollider>();
		
		// Keeps the crest from being clicked again when the scene is reloaded while it is held.
		if (crestInventory) {
		colid.enabled = false;	
		}
	}
	
	IEnumerator Fade()
	{
		trigerCrest1 = false;
		textBaby = true;
		AudioSource audio = GetComponent<AudioSource>();
		audio.Play();
		
		GameObject crestObj = GameObject.FindWithTag ("Crest"); 
		SpriteRenderer renderer = crestObj.GetComponent<SpriteRenderer>();
		renderer.color=new Color( 1, 1, 1, 1 );
	
	    // About 20 steps of 0.04 s: alpha drops by 0.05 a step from 1, and y rises by 0.023 from
	    // 0.44 to about 0.90. This is the reverse of CrestHitColider's put-back path.
	    float crestY = 0.44f; 
		float t = 1;
		
		while (t > 0)
		{ 
			renderer.color=new Color( 1, 1, 1, t );
			yield return new WaitForSeconds( 0.04f ); 
			
			crestObj.transform.position = new Vector3( -1.19f, crestY, 0f);
			
		crestY = crestY + 0.023f;	
			
		t=t-0.05f; 
		}
		crestVisible = true;
		Inventory.invmama = true;
		trigerCrest1 = true;
	}
	
	void Update ()
	{
		if (Input.GetMouseButtonDown (0)) {
						RaycastHit hit5;
						Ray ray5 = Camera.main.ScreenPointToRay (Input.mousePosition);
						if (colid.Raycast (ray5, out hit5, 100) && !Inventory.buttonInv1) { 
								GameObject crestObj = GameObject.FindWithTag ("Crest"); 
								AudioSource audio3 = crestObj.GetComponent < AudioSource > (); 
								audio3.Play ();
								// colidervkl is cleared first, otherwise the block at the end of
								// Update would re-enable the collider in the same frame.
								CrestHitColider.colidervkl = false;
								colid.enabled = false;
								// soundCry2 stops later scene Starts in this file and ButBaby from
								// restarting the crying after it is destroyed.
								soundCry2 = true;
								StartCoroutine ("Fade5");
								StartCoroutine ("Fade");
								crestInventory = true; 
				}
		}
		
		// CrestHitColider raises colidervkl when the crest is put back. While it stays true, the
		// collider is turned on again every frame.
		if (CrestHitColider.colidervkl) {
			colid = GetComponent<BoxCollider>();
			colid.enabled = true;	
		}
	}
	
	/// <summary>
	/// Volume falls from 1 in 0.1 steps, about ten waits of 0.05 s or roughly half a second, before
	/// the crying object is destroyed.
	/// </summary>
	IEnumerator Fade5()
	{ 
		GameObject cry = GameObject.Find("baby_crying"); 
		AudioSource audio = GameObject.Find("baby_crying").GetComponent < AudioSource >(); 
		float f = 1;
		while (f > 0)
		{
			audio.volume = f;
			yield return new WaitForSeconds( 0.05f ); 
			f = f - 0.1f;
		}
		Destroy (cry);
	}
}
