/*
 * Makes the picture under this object's collider react to clicks while no Inventory button flag is
 * set. The first click sets shared caption 1. A click while caption 1 shows starts the fall
 * animation, sets the static cartdown flag and disables the collider. The animation sets caption
 * 3, plays both sounds and moves the AnchorPic object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class cartinaPush : MonoBehaviour 
{
	public BoxCollider cartinColid;
	public static int cartinText = 0;
	public static bool cartdown;
	private GameObject cart;
	private AudioSource anchorAud;
	
	void Start () 
	{
		cartinColid = GetComponent<BoxCollider>();
		cart = GameObject.Find("AnchorPic");
		anchorAud = cart.GetComponent<AudioSource>();
		// Once cartdown is set, later starts place the picture straight at its resting point, the
		// point where the fall animation ends: 30 steps from (0.42, 2.77) reach (0.12, -0.23).
		if (cartdown) cart.transform.position = new Vector3(0.12f, -0.2299f, 0);
	}

	void Update () 
	{
		if (Input.GetMouseButtonDown (0)){
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (cartinColid.Raycast (ray, out hit, 100.0f) && !Inventory.buttonInv1 && !Inventory.buttonInv2 
			    && !Inventory.buttonInv3  && !Inventory.buttonInv4)
			{
				if (cartinText == 1)
				{
					StartCoroutine ("cartinDown");
					cartdown = true;
					cartinColid.enabled = false;
				}
				// This check runs after the fall has started, and cartinDown has already set
				// caption 3 before its first yield. Because cartdown is now true, the same click
				// does not put caption 1 back.
				if (cartinText != 1 && !cartdown) cartinText = 1;
			}
		}
	}

	IEnumerator cartinDown () 
	{
		cartinText = 3;
		Transform cartin = GetComponent<Transform>();
		AudioSource audio = GetComponent<AudioSource>();
		audio.Play();
		yield return new WaitForSeconds(0.005f);{
		
		for (int i=0; i < 60; i++)
		{
			cart.transform.Rotate(0,0,0.9f);
			yield return new WaitForSeconds(0.00005f);
		}}{
		for (int i=0; i < 20; i++)
		{
			cart.transform.Rotate(0,0,-0.9f);
			yield return new WaitForSeconds(0.00005f);
		}}{
		float x = 0.42f;
		float y = 2.77f;
		for (int i=0; i < 30; i++)
		{
			cart.transform.position = new Vector3(x,y,0);
			cart.transform.Rotate(0,0,-0.9f);
			yield return new WaitForSeconds(0.0000002f);
			x -= 0.01f;
			y -= 0.1f;
		}
		anchorAud.Play();
		for (int i=0; i < 10; i++)
		{
			cart.transform.position = new Vector3(x,y,0);
			cart.transform.Rotate(0,0,-0.9f);
			yield return new WaitForSeconds(0.0000002f);
			y += 0.02f;
		}
		for (int i=0; i < 10; i++)
		{
			cart.transform.position = new Vector3(x,y,0);
			cartin.transform.Rotate(0,0,-0.9f);
			yield return new WaitForSeconds(0.0000002f);
			y -= 0.02f;
		}
		for (int i=0; i < 10; i++)
		{
			cart.transform.position = new Vector3(x,y,0);
			cartin.transform.Rotate(0,0,0.9f);
			yield return new WaitForSeconds(0.0000002f);
		}}
	}

}
