/*
 * Controls runMan and the WoodsDoor in the corridor. Start uses static progress flags to decide
 * whether runMan appears and whether the door can be clicked. Update handles three kinds of click.
 * Using the axe while it is the selected item kills runMan and plays RunHit. Using the gun while
 * it is the selected item sets startManRun; on the next frame that starts Run, which ends in
 * deadScane2.dead. Using keyWoods on the door while it is the selected item opens the door. The
 * startManRun, runManDead and WoodsDoorOpen statics persist across scene loads.
 */
using UnityEngine;
using System.Collections;

public class runMan : MonoBehaviour {

	/// <summary>
	/// Set by the gun click and consumed on the next Update, so Run starts once per trigger.
	/// </summary>
	public static bool startManRun = false;
	public static bool runManDead = false;
	public static bool WoodsDoorOpen = false;

	private BoxCollider runManCol;

	private BoxCollider woodsDoorCol;


	private Transform runManTran;
	private Transform runManHitTran;
	private SpriteRenderer runManRen;
	private SpriteRenderer runManHitRen;
	private Animator runManAnim;
	private Animator runManHitAnim;
	void Start()
	{ 
		runManRen = GetComponent<SpriteRenderer>();
		runManAnim = GetComponent<Animator>();
		runManTran = GetComponent<Transform>();
		runManHitRen = GameObject.Find("RunManHit").GetComponent<SpriteRenderer>();
		runManHitAnim = GameObject.Find("RunManHit").GetComponent<Animator>();
		runManHitTran = GameObject.Find("RunManHit").GetComponent<Transform>();


		woodsDoorCol = GameObject.Find("WoodsDoor").GetComponent<BoxCollider>();
		
		
		runManCol = GetComponent<BoxCollider>();


			
			// A dead worm implies AtticHole.gone, which the next check relies on.
			if (AtticStolbs.WormDead == true)
			{
				AtticHole.gone = true;
			}

	
		
		// After runMan is killed, the door stays clickable on later loads while keyWoods is held.
		if (runManDead == true && Inventory.keyWoods == true)
		{
				woodsDoorCol.enabled = true;
		}		
		
		// runMan appears, with the corridor3 sound, only after AtticHole.gone or the worm's death
		// and while runMan is still alive.
		if (AtticHole.gone == true || AtticStolbs.WormDead == true)
				{
					if (runManDead == false)
					{
					runManRen.enabled = true;
					runManCol.enabled = true;
					AudioSource audio2 = GameObject.Find("corridor3").GetComponent<AudioSource>();
					audio2.Play ();
					}
				}
		

	}

	void Update () 
	{
		if (startManRun == true)
		{
			// Hides the captions and stops the corridor3 sound before the run sequence; the flag
			// is cleared first so that Run starts only once.
			Inventory.hideText = true;
			AudioSource audio2 = GameObject.Find("corridor3").GetComponent<AudioSource>();
			audio2.Stop();
            startManRun = false;
			StartCoroutine("Run");
		}

		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit hit = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if(runManCol.Raycast (ray, out hit, 100.0f))
			{
				if (Inventory.axeInv == true)
				{
				// The axe counts only when it is the selected item: buttonInvN must be true for
				// the N equal to axeNum, with N in 2, 3 or 4.
				if (((Inventory.buttonInv2 == true && Inventory.axeNum == 2) || (Inventory.buttonInv4 == true && Inventory.axeNum == 4) || (Inventory.buttonInv3 == true && Inventory.axeNum == 3)))
					{
							Inventory.hideText = true;
							AudioSource audio3 = GameObject.Find("corridor3").GetComponent<AudioSource>();
							audio3.Stop();
							woodsDoorCol.enabled = true;
							runManCol.enabled = false;
							runManDead = true;	
							Inventory.axeInv = false;
							Inventory.buttonInv2 = false;
							Inventory.buttonInv3 = false;
							Inventory.buttonInv4 = false;
							StartCoroutine("RunHit");
						// Numbers above the axe's shift down by one. Example: axeNum 2 and gunNum
						// 3 give gunNum 2. With axeNum 3, only a value of 4 drops to 3.
						if (Inventory.axeNum == 2)
						{
							if(Inventory.gunInv)
							{
							Inventory.gunNum -= 1;
							}
							if(Inventory.keyWoods)
							{
							Inventory.keyWoodsNum -= 1;
							}
						}
						if (Inventory.axeNum == 3)
						{
							if (Inventory.gunNum == 4)
							{
							Inventory.gunNum -= 1;
							}
							if (Inventory.keyWoodsNum == 4)
							{
							Inventory.keyWoodsNum -= 1;					
							}
						}
					}
				}
			}

			if(runManCol.Raycast (ray, out hit, 100.0f))
			{
				// The gun counts when it is selected at the position given by gunNum (1 to 3).
				// Both branches below set startManRun and differ only in the sound played.
				if ((Inventory.gunNum == 1 && Inventory.buttonInv1 == true) || (Inventory.gunNum == 2 && Inventory.buttonInv2 == true) || (Inventory.gunNum == 3 && Inventory.buttonInv3 == true))
				{
					runManCol.enabled = false;
					if (Inventory.gunActive == false)
						{
								AudioSource audio = GameObject.Find("WoodsDoor").GetComponent<AudioSource>();
								audio.Play ();
								startManRun = true;
						}
					if (Inventory.gunActive == true)
					{
						AudioSource audio2 = GameObject.Find("ladder").GetComponent<AudioSource>();
						audio2.Play ();
							startManRun = true;
					}
                    
				}
			}

			if(woodsDoorCol.Raycast (ray, out hit, 100.0f))
			{
				if (Inventory.keyWoods == true)
				{
				// The key works the same way as the axe, matching keyWoodsNum against buttonInv2
				// to buttonInv4.
				if (((Inventory.buttonInv2 == true && Inventory.keyWoodsNum == 2) || (Inventory.buttonInv4 == true && Inventory.keyWoodsNum == 4) || (Inventory.buttonInv3 == true && Inventory.keyWoodsNum == 3)))
						{
							WoodsDoorOpen = true;
							woodsDoorCol.enabled = false;
							Inventory.keyWoods = false;
							Inventory.buttonInv2 = false;
							Inventory.buttonInv3 = false;
							Inventory.buttonInv4 = false;
							AudioSource audio = GameObject.Find("OpenDoor").GetComponent<AudioSource>();
							audio.Play ();
						}
				}
			}		
		}
	}

	/// <summary>
	/// Death sequence: the animator starts, runMan's sound plays at 0.5 s, it moves at 1.5 s, and
	/// deadScane2.dead is set at 2.5 s.
	/// </summary>
	private IEnumerator Run()
	{		
		runManAnim.enabled = true;
		yield return new WaitForSeconds(0.5f);
		AudioSource audio = GetComponent<AudioSource>();
		audio.Play ();
		yield return new WaitForSeconds(1f);
		runManTran.position = new Vector3 (0.07f, -0.13f, -1.5f);
		yield return new WaitForSeconds(1f);
		deadScane2.dead = true;
	}
	/// <summary>
	/// Swaps runMan for the RunManHit sprite and animation, moves it at 1.5 s, and shows the
	/// captions again at 4 s, undoing the hideText set by the axe click.
	/// </summary>
	private IEnumerator RunHit()
	{		
		runManRen.enabled = false;
		runManHitRen.enabled = true;
		runManHitAnim.enabled = true;
		AudioSource audio = GameObject.Find("RunManHit").GetComponent<AudioSource>();
		audio.Play ();

		yield return new WaitForSeconds(1.5f);
		runManHitTran.position = new Vector3 (0.07f, -0.13f, -1.5f);
		yield return new WaitForSeconds(2.5f);
		Inventory.hideText = false;
	}
}
