/*
 * Turns this object as a dial. A click on the Right collider rotates it 36° and raises lockTrue,
 * and a click on triangle rotates it back and lowers it; both colliders are off for 0.5 s after
 * each click. openLock goes from 0 to 4 only when a right click lands on 2, a left on -3, a right
 * on -2, then a left on -10. At 4, with either LookMashinka key flag, it becomes 5, plays this
 * object's sound and sets lockOpen 0.5 s later.
 */
using UnityEngine;
using System.Collections;

public class OpenLock : MonoBehaviour 
{
	public static bool lockOpen;
	
	int lockTrue;
	
	public static int openLock;
	
	GameObject safe;
	GameObject Left;
	GameObject Right;
	
	BoxCollider LeftCol;
	BoxCollider RightCol;
	
	SpriteRenderer safeRen;
	
	AudioSource leftAud;

	Transform RightTran;

	void Start () 
	{
		safe = GameObject.Find ("201");
		Left = GameObject.Find ("triangle");
		Right = GameObject.Find ("Right");
		LeftCol = Left.GetComponent< BoxCollider >();
		RightCol = Right.GetComponent< BoxCollider >();
		safeRen = safe.GetComponent< SpriteRenderer >();
		leftAud = Left.GetComponent< AudioSource >();
		RightTran = GetComponent< Transform >();
	}
	
	void Update () 
	{
		// While the sprite on 201 is shown, the dial and both counters reset every frame, so no
		// progress survives.
		if ( safeRen.enabled )
		{
			RightTran.eulerAngles = new Vector3( 0, 0, 0 );
			openLock = 0;
			lockTrue = 0;
		}

		if ( openLock == 4 && !lockOpen )
		{
			if ( LookMashinka.keyHandsome || LookMashinka.keyKonami )
			{
				openLock = 5;
				StartCoroutine( "OpenSafeCol" );
			}
		}
		
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		
		
		if (Input.GetMouseButtonDown(0) && RightCol.Raycast( ray, out hit, 100.0f) ) 
		{
			LeftCol.enabled = false;
			RightCol.enabled = false;
			RightTran.Rotate( 0, 0, 36 );
			leftAud.Play();
			StartCoroutine("Time");
			lockTrue++;
			
			// Only a right click that arrives at 2 counts: from 3, go left to 1, then right again.
			if ( lockTrue == 2  && openLock == 0  )
			{
				openLock++;
			}

			if ( lockTrue == -2 && openLock == 2 )
			{
				openLock++;
			}
		}
		
		if (Input.GetMouseButtonDown(0) && LeftCol.Raycast( ray, out hit, 100.0f) ) 
		{
			LeftCol.enabled = false;
			RightCol.enabled = false;
			RightTran.Rotate( 0, 0, -36 );
			leftAud.Play();
			StartCoroutine("Time");
			lockTrue--;
			
			if ( openLock == 1 && lockTrue == -3 )
			{
				openLock++;
			}
			
			if ( lockTrue == -10 && openLock == 3)
			{
				openLock++;
			}
		}
	}
	
	IEnumerator Time()
	{
		yield return new WaitForSeconds(0.5f);
		LeftCol.enabled = true;
		RightCol.enabled = true;
	}

	IEnumerator OpenSafeCol()
	{
		AudioSource audio = GetComponent< AudioSource >();
		audio.Play();
		yield return new WaitForSeconds(0.5f);
		lockOpen = true;
	}
}
