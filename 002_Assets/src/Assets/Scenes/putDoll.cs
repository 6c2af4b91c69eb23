/*
 * On scene start, clears both item-button flags and runs Fade. Fade plays this object's sound and
 * makes its sprite more opaque while the object tagged Doll shrinks.
 */
using UnityEngine;
using System.Collections;

public class putDoll : MonoBehaviour
{
	public Color color;
	
	void Start () {
		StartCoroutine("Fade");
		Inventory.buttonInv1=false;
		Inventory.buttonInv2=false;
	}
	
	IEnumerator Fade()
	{ 
		AudioSource audio = GetComponent<AudioSource>();
		audio.Play();
		
		GameObject dollObj = GameObject.FindWithTag ("Doll"); 
		
		SpriteRenderer renderer = GetComponent<SpriteRenderer>();
		renderer.color=new Color( 1, 1, 1, 0.5f );
		
		// size falls from 1.4 to 1.2 in 0.01 steps, about 20 steps of 0.04 s. Alpha starts at 0.2
		// and gains 0.05 a step, reaching 1 around the 16th step.
		float f = 0.2f; 
		GetComponent<Renderer> ().enabled = true;
		
		float size = 1.4f;
		while (size > 1.2f)
		{ 
			dollObj.transform.localScale = new Vector3 (size, size);
			 renderer.color=new Color( 1, 1, 1,  f );  
			
			f=f+0.05f;
			
			yield return new WaitForSeconds( 0.04f ); 
			
			size = size - 0.01f;
		}

		yield return new WaitForSeconds( 0.05f ); 
	}
}
