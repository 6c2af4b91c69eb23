/*
 * Runs a tape player driven by clicks on bobinaplayer. A click with a tape selected in the
 * inventory starts the animation and the audio track picked by the inserted-tape count and the
 * language. Later clicks switch between pause and play. State lives in static flags shared with
 * Inventory, TextBobina and ButBobina, which turns play into pause before leaving the scene; Start
 * then shows a frozen, paused player. After each handled click, except the text one, the collider
 * stays off until Time turns it back on 0.5 s later.
 */
using UnityEngine;
using System.Collections;

public class PlayBobina : MonoBehaviour 
{
	/// <summary>
	/// When track n first starts it sets key(n+1)found, from key2found for track 1 to key5found for
	/// track 4; nothing here clears them.
	/// </summary>
	public static bool key2found;
	public static bool key3found;
	public static bool key4found;
	public static bool key5found;
	public static bool playerPlay;
	public static bool playerPause;
	
	GameObject player;
	BoxCollider playercol;
	SpriteRenderer playerren;
	SpriteRenderer plAnimren;
	Animator plAnim;
	
	/// <summary>
	/// Per-language copies of the four tracks; Inventory.lang and Inventory.bobinaKol pick one.
	/// </summary>
	GameObject bobina1Rus;
	GameObject bobina2Rus;
	GameObject bobina3Rus;
	GameObject bobina4Rus;
	
	GameObject bobina1Eng;
	GameObject bobina2Eng;
	GameObject bobina3Eng;
	GameObject bobina4Eng;
	
	AudioSource bobina1RusAud;
	AudioSource bobina2RusAud;
	AudioSource bobina3RusAud;
	AudioSource bobina4RusAud;
	
	AudioSource bobina1EngAud;
	AudioSource bobina2EngAud;
	AudioSource bobina3EngAud;
	AudioSource bobina4EngAud;

	void Start () 
	{
		// Each name or path must be found, or the GetComponent calls below throw.
		player = GameObject.Find( "bobinaplayer" );
		bobina1Rus = GameObject.Find( "bobinaAnim/bobina1Rus" );
		bobina2Rus = GameObject.Find( "bobinaAnim/bobina2Rus" );
		bobina3Rus = GameObject.Find( "bobinaAnim/bobina3Rus" );
		bobina4Rus = GameObject.Find( "bobinaAnim/bobina4Rus" );
		bobina1Eng = GameObject.Find( "bobinaAnim/bobina1Eng" );
		bobina2Eng = GameObject.Find( "bobinaAnim/bobina2Eng" );
		bobina3Eng = GameObject.Find( "bobinaAnim/bobina3Eng" );
		bobina4Eng = GameObject.Find( "bobinaAnim/bobina4Eng" );

		playercol = player.GetComponent< BoxCollider >();
		playerren = player.GetComponent< SpriteRenderer >();
		plAnimren = GetComponent< SpriteRenderer >();
		plAnim = GetComponent< Animator >();

		bobina1RusAud = bobina1Rus.GetComponent< AudioSource >();
		bobina2RusAud = bobina2Rus.GetComponent< AudioSource >();
		bobina3RusAud = bobina3Rus.GetComponent< AudioSource >();
		bobina4RusAud = bobina4Rus.GetComponent< AudioSource >();
		bobina1EngAud = bobina1Eng.GetComponent< AudioSource >();
		bobina2EngAud = bobina2Eng.GetComponent< AudioSource >();
		bobina3EngAud = bobina3Eng.GetComponent< AudioSource >();
		bobina4EngAud = bobina4Eng.GetComponent< AudioSource >();

		// The animator is off until a tape goes in or an earlier state is restored below.
		plAnim.enabled = false;
		
		// On returning with a tape loaded, the static sprite is hidden and the animation shows its
		// first frame at speed 0. textSlide is cleared, and the player is marked paused so the
		// next click takes the resume block.
		if ( playerPause || playerPlay )
		{
			playerren.enabled = false;
			playercol.enabled = true;
			plAnim.enabled = true;
			plAnimren.enabled = true;
			plAnim.Play( 0 );
			plAnim.speed = 0;
			TextBobina.textSlide = false;
			playerPause = true;
			playerPlay = false;
		}
	}
	
	void Update () 
	{
		// The blocks below are separate ifs, tested in order on one click, each redoing the same
		// raycast, so flags changed by one block are already seen by the blocks after it.
		if ( Input.GetMouseButtonDown( 0 ) )
		{
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			// Clicking the empty, idle player with no inventory button set shows TextBobina's
			// text, which TimeText hides after 7.5 s.
			if ( playercol.Raycast( ray, out hit, 100.0f) && Inventory.bobinaKol == 0 && !Inventory.buttonInv1 && !Inventory.buttonInv3 && !Inventory.buttonInv2 && !Inventory.buttonInv4 && !playerPause && !playerPlay )
			{
				TextBobina.playerPushText = true;
				
				StartCoroutine( "TimeText" );
			}

			// Inserting tape 1. bobinaKol counts inserted tapes and chooses the track, so
			// whichever tape goes in n-th plays track n: with one tape already used, bobinaKol
			// becomes 2, track 2 plays and key3found is set. If lang is not 1 or 2, or bobinaKol
			// is above 4, nothing plays and no key flag is set, though playerPlay still becomes
			// true.
			if ( playercol.Raycast( ray, out hit, 100.0f) && Inventory.bobinaInv && Inventory.buttonInv1 && Inventory.bobinaNum == 1 )
			{
				Inventory.bobinaKol++;
				playercol.enabled = false;
				playerren.enabled = false;
				plAnim.enabled = true;
				plAnimren.enabled = true;
				Inventory.bobinaInv = false;
				plAnim.speed = 1;
				plAnim.Play( 0 );
				
				if ( Inventory.bobinaKol == 1 )
				{
					if ( Inventory.lang == 1 )
					{
						bobina1RusAud.Play();
						key2found = true;
					}
					
					if ( Inventory.lang == 2 )
					{
						bobina1EngAud.Play();
						key2found = true;
					}
				}
				
				if ( Inventory.bobinaKol == 2 )
				{
					if ( Inventory.lang == 1 )
					{
						bobina2RusAud.Play();
						key3found = true;
					}
					
					if ( Inventory.lang == 2 )
					{
						bobina2EngAud.Play();
						key3found = true;
					}
				}
				
				if ( Inventory.bobinaKol == 3 )
				{
					if ( Inventory.lang == 1 )
					{
						bobina3RusAud.Play();
						key4found = true;
					}
					
					if ( Inventory.lang == 2 )
					{
						bobina3EngAud.Play();
						key4found = true;
					}
				}
				
				if ( Inventory.bobinaKol == 4 )
				{
					if ( Inventory.lang == 1 )
					{
						bobina4RusAud.Play();
						key5found = true;
					}
					
					if ( Inventory.lang == 2 )
					{
						bobina4EngAud.Play();
						key5found = true;
					}
				}
				
				playerPlay = true;
				StartCoroutine( "Time" );
				
				// For each item whose Inv flag is set, its Num drops by one.
				if ( Inventory.svabrInv )
				{
					Inventory.svabrNum--;
				}
				
				if ( Inventory.scalpelInv )
				{
					Inventory.scalpelNum--;
				}
				
				if ( Inventory.keyJanitorInv )
				{
					Inventory.keyJanitorNum--;
				}
				
				if ( Inventory.flashlightInv )
				{
					Inventory.flashLightNum--;  
				}
				
				if ( Inventory.gunInv )
				{
					Inventory.gunNum--;    
				}
				
				Inventory.buttonInv1 = false;  
			}
			
			// Pausing freezes the animation, clears textSlide and pauses the current track. It
			// sets playerPause, the flag the resume block below tests, so within one click only
			// that block's raycast against the just-disabled playercol stands between them.
			if ( playercol.Raycast( ray, out hit, 100.0f) && !Inventory.bobinaInv && playerPlay == true )
			{
				playercol.enabled = false;
				playerPlay = false;
				plAnim.speed = 0;
				TextBobina.textSlide = false;
				
				if ( Inventory.bobinaKol == 1 )
				{
					if ( Inventory.lang == 1 )
					{
						bobina1RusAud.Pause();
					}
					
					if ( Inventory.lang == 2 )
					{
						bobina1EngAud.Pause();
					}
				}
				
				if ( Inventory.bobinaKol == 2 )
				{
					if ( Inventory.lang == 1 )
					{
						bobina2RusAud.Pause();
					}
					
					if ( Inventory.lang == 2 )
					{
						bobina2EngAud.Pause();
					}
				}
				
				if ( Inventory.bobinaKol == 3 )
				{
					if ( Inventory.lang == 1 )
					{
						bobina3RusAud.Pause();
					}
					
					if ( Inventory.lang == 2 )
					{
						bobina3EngAud.Pause();
					}
				}
				
				if ( Inventory.bobinaKol == 4 )
				{
					if ( Inventory.lang == 1 )
					{
						bobina4RusAud.Pause();
					}
					
					if ( Inventory.lang == 2 )
					{
						bobina4EngAud.Pause();
					}
				}

				playerPause = true;
				StartCoroutine( "Time" );
			}
			
			// Resuming sets the animation running and calls Play on the same track chosen by
			// bobinaKol and language.
			if ( playercol.Raycast( ray, out hit, 100.0f) && !Inventory.bobinaInv && playerPause == true )
			{
				print("hit2");
				playercol.enabled = false;
				playerPause = false;
				playerPlay = true;
				plAnim.speed = 1;
				
				if ( Inventory.bobinaKol == 1 )
				{
					if ( Inventory.lang == 1 )
					{
						bobina1RusAud.Play();
					}
					
					if ( Inventory.lang == 2 )
					{
						bobina1EngAud.Play();
					}
				}
				
				if ( Inventory.bobinaKol == 2 )
				{
					if ( Inventory.lang == 1 )
					{
						bobina2RusAud.Play();
					}
					
					if ( Inventory.lang == 2 )
					{
						bobina2EngAud.Play();
					}
				}
				
				if ( Inventory.bobinaKol == 3 )
				{
					if ( Inventory.lang == 1 )
					{
						bobina3RusAud.Play();
					}
					
					if ( Inventory.lang == 2 )
					{
						bobina3EngAud.Play();
					}
				}
				
				if ( Inventory.bobinaKol == 4 )
				{
					if ( Inventory.lang == 1 )
					{
						bobina4RusAud.Play();
					}
					
					if ( Inventory.lang == 2 )
					{
						bobina4EngAud.Play();
					}
				}

				StartCoroutine( "Time" );
			}
			
			// Inserting tape 2 works like tape 1, except that key2found is set whatever the count,
			// and item numbers drop only at 3 or more: scalpelNum 3 becomes 2, but 2 stays 2.
			if ( playercol.Raycast( ray, out hit, 100.0f) && Inventory.bobinaInv && Inventory.buttonInv2 && Inventory.bobinaNum == 2 )
			{
				Inventory.bobinaKol++;
				key2found = true;
				playercol.enabled = false;
				playerren.enabled = false;
				plAnim.enabled = true;
				plAnimren.enabled = true;
				Inventory.bobinaInv = false;
				plAnim.Play( 0 );
				plAnim.speed = 1;
				playerPlay = true;
				
				if ( Inventory.bobinaKol == 1 )
				{
					if ( Inventory.lang == 1 )
					{
						bobina1RusAud.Play();
						key2found = true;
					}
					
					if ( Inventory.lang == 2 )
					{
						bobina1EngAud.Play();
						key2found = true;
					}
				}
				
				if ( Inventory.bobinaKol == 2 )
				{
					if ( Inventory.lang == 1 )
					{
						bobina2RusAud.Play();
						key3found = true;
					}
					
					if ( Inventory.lang == 2 )
					{
						bobina2EngAud.Play();
						key3found = true;
					}
				}
				
				if ( Inventory.bobinaKol == 3 )
				{
					if ( Inventory.lang == 1 )
					{
						bobina3RusAud.Play();
						key4found = true;
					}
					
					if ( Inventory.lang == 2 )
					{
						bobina3EngAud.Play();
						key4found = true;
					}
				}
				
				if ( Inventory.bobinaKol == 4 )
				{
					if ( Inventory.lang == 1 )
					{
						bobina4RusAud.Play();
						key5found = true;
					}
					
					if ( Inventory.lang == 2 )
					{
						bobina4EngAud.Play();
						key5found = true;
					}
				}

				StartCoroutine( "Time" );
				Inventory.buttonInv2 = false;
				
				if ( Inventory.svabrNum >= 3 && Inventory.svabrInv )
				{
					Inventory.svabrNum--;
				}

				if ( Inventory.scalpelNum >= 3 && Inventory.scalpelInv )
				{
					Inventory.scalpelNum--;
				}

				if ( Inventory.keyJanitorNum >= 3 && Inventory.keyJanitorInv )
				{
					Inventory.keyJanitorNum--;
				}

				if ( Inventory.flashLightNum >= 3 && Inventory.flashlightInv )
				{
					Inventory.flashLightNum--;   
				}

				if ( Inventory.gunNum >= 3 && Inventory.gunInv )
				{
					Inventory.gunNum--;     
				}
			}

			// Inserting tape 3 follows the tape-2 block but leaves every item number unchanged.
			if ( playercol.Raycast( ray, out hit, 100.0f) && Inventory.bobinaInv && Inventory.buttonInv3 && Inventory.bobinaNum == 3 )
			{
				Inventory.bobinaKol++;
				key2found = true;
				playercol.enabled = false;
				playerren.enabled = false;
				plAnim.enabled = true;
				plAnimren.enabled = true;
				Inventory.bobinaInv = false;
				plAnim.Play( 0 );
				plAnim.speed = 1;
				playerPlay = true;

				if ( Inventory.bobinaKol == 1 )
				{
					if ( Inventory.lang == 1 )
					{
						bobina1RusAud.Play();
						key2found = true;
					}
					
					if ( Inventory.lang == 2 )
					{
						bobina1EngAud.Play();
						key2found = true;
					}
				}
				
				if ( Inventory.bobinaKol == 2 )
				{
					if ( Inventory.lang == 1 )
					{
						bobina2RusAud.Play();
						key3found = true;
					}
					
					if ( Inventory.lang == 2 )
					{
						bobina2EngAud.Play();
						key3found = true;
					}
				}
				
				if ( Inventory.bobinaKol == 3 )
				{
					if ( Inventory.lang == 1 )
					{
						bobina3RusAud.Play();
						key4found = true;
					}
					
					if ( Inventory.lang == 2 )
					{
						bobina3EngAud.Play();
						key4found = true;
					}
				}
				
				if ( Inventory.bobinaKol == 4 )
				{
					if ( Inventory.lang == 1 )
					{
						bobina4RusAud.Play();
						key5found = true;
					}
					
					if ( Inventory.lang == 2 )
					{
						bobina4EngAud.Play();
						key5found = true;
					}
				}
				
				StartCoroutine( "Time" );
				Inventory.buttonInv3 = false;
			}
		}
	}

	/// <summary>
	/// Re-enables the collider that each insert, pause and resume block switched off.
	/// </summary>
	IEnumerator Time()
	{
		yield return new WaitForSeconds( 0.5f );
		playercol.enabled = true;
	}

	/// <summary>
	/// Repeated clicks on the empty player start more timers, and the first to finish hides the
	/// text.
	/// </summary>
	IEnumerator TimeText()
	{
		yield return new WaitForSeconds( 7.5f );
		TextBobina.playerPushText = false;
	}
}
