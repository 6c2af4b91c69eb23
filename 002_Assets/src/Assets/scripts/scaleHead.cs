/*
 * On a left click while aOpen.shtorOpen is set, raycasts from the mouse up to 100 units against
 * this object's sphere collider; on a hit with the scalpel held and the inventory button matching
 * scalpelNum set, it plays the attached sound, wobbles the object and raises scaleHeadText for
 * four seconds.
 */
using UnityEngine;
using System.Collections;

public class scaleHead : MonoBehaviour 
{
	public static bool scaleHeadText;
	
	SphereCollider headCol;
	Transform headTran;
	
	void Start () 
	{
		headCol = GetComponent< SphereCollider >();
		headTran = GetComponent< Transform >();
		scaleHeadText = false;	
	}
	
	void Update () 
	{
	 	if( Input.GetMouseButtonDown(0) && aOpen.shtorOpen )
	 	{
		 	RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay( Input.mousePosition );

		 	// scalpelNum cannot equal both 1 and 2, so at most one of these branches fires per
		 	// click.
		 	if (headCol.Raycast(ray, out hit, 100.0f) && Inventory.scalpelInv && Inventory.buttonInv2 && Inventory.scalpelNum == 2) 
			{
				AudioSource audio = GetComponent<AudioSource>();
				audio.Play();
				StartCoroutine("Fade");
				StartCoroutine("Text");
				scaleHeadText = true;
			}

			if (headCol.Raycast(ray, out hit, 100.0f) && Inventory.scalpelInv && Inventory.buttonInv1 && Inventory.scalpelNum == 1) 
			{
				AudioSource audio = GetComponent<AudioSource>();
				audio.Play();
				StartCoroutine("Fade");
				StartCoroutine("Text");
				scaleHeadText = true;
			}
		}
	}
	
	IEnumerator Fade()
	{
		// Tilts 1 degree per step down to -10 on Z, then back to 0; the tiny waits make each step
		// last about one frame.
		for (int i = 0; i < 10; i++ )
		{
			headTran.Rotate(0, 0, -1);
			yield return new WaitForSeconds(0.00005f);
		}

		for (int i = 0; i < 10; i++ )
		{
			headTran.Rotate(0, 0, 1);
			yield return new WaitForSeconds(0.000005f);
		}

		yield return new WaitForSeconds(1.5f); 
	}
	
	IEnumerator Text()
	{
		yield return new WaitForSeconds(4.0f);
		scaleHeadText = false;
	}
}
