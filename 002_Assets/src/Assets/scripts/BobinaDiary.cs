/*
 * Drives the Bobina buttons on the diary screen. Start looks up the button images, the Rus and Eng
 * audio objects and the warning text, then reveals as many buttons as Inventory.bobinaKol counts.
 * Each BobinaNMet handler plays or pauses one source in the language chosen by Inventory.lang,
 * stops the other three and clears their flags, so only one source is active at a time. Outside
 * level 15 no audio is touched, and the Text coroutine flashes the warning instead.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class BobinaDiary : MonoBehaviour {
	/// <summary>
	/// Each flag is true after its handler last started its source. A handler clears the other
	/// three flags, so a later press on another button begins with Play rather than Pause.
	/// </summary>
	private bool play1,play2,play3,play4;
	private Image Bobina1Img,Bobina2Img,Bobina3Img,Bobina4Img;
	private GameObject bobina1Rus,bobina2Rus,bobina3Rus,bobina4Rus;
	private GameObject bobina1Eng,bobina2Eng,bobina3Eng,bobina4Eng;
	/// <summary>
	/// Inventory.lang 1 selects the Rus sources and 2 selects the Eng sources. Any other value
	/// makes the handlers touch no source and flip no flag.
	/// </summary>
	private AudioSource bobina1RusAud,bobina2RusAud,bobina3RusAud,bobina4RusAud;
	private AudioSource bobina1EngAud,bobina2EngAud,bobina3EngAud,bobina4EngAud;
	Text ToFarText;
	// Use this for initialization
	void Start () {
		ToFarText = GameObject.Find ("ToFarText").GetComponent<Text>();
		if (Inventory.lang == 1) {
			ToFarText.text = "Вы слишком далеко от проигравателя!";
		}
		if (Inventory.lang == 2) {
			ToFarText.text = "You're too far away from the recorded!";
		}
		Bobina1Img = GameObject.Find ("Bobina1But").GetComponent<Image> ();
		Bobina2Img = GameObject.Find ("Bobina2But").GetComponent<Image> ();
		Bobina3Img = GameObject.Find ("Bobina3But").GetComponent<Image> ();
		Bobina4Img = GameObject.Find ("Bobina4But").GetComponent<Image> ();
		bobina1Rus = GameObject.Find("bobinaAnim/bobina1Rus");
		bobina2Rus = GameObject.Find("bobinaAnim/bobina2Rus");
		bobina3Rus = GameObject.Find("bobinaAnim/bobina3Rus");
		bobina4Rus = GameObject.Find("bobinaAnim/bobina4Rus");
		bobina1Eng = GameObject.Find("bobinaAnim/bobina1Eng");
		bobina2Eng = GameObject.Find("bobinaAnim/bobina2Eng");
		bobina3Eng = GameObject.Find("bobinaAnim/bobina3Eng");
		bobina4Eng = GameObject.Find("bobinaAnim/bobina4Eng");
		bobina1RusAud = bobina1Rus.GetComponent<AudioSource> ();
		bobina2RusAud= bobina2Rus.GetComponent<AudioSource> ();
		bobina3RusAud= bobina3Rus.GetComponent<AudioSource> ();
		bobina4RusAud= bobina4Rus.GetComponent<AudioSource> ();
		bobina1EngAud = bobina1Eng.GetComponent<AudioSource> ();
		bobina2EngAud= bobina2Eng.GetComponent<AudioSource> ();
		bobina3EngAud= bobina3Eng.GetComponent<AudioSource> ();
		bobina4EngAud= bobina4Eng.GetComponent<AudioSource> ();
		// Buttons are revealed cumulatively. For example, bobinaKol 3 passes the first three
		// checks and enables Bobina1 to Bobina3, while 0 or less enables none.
		if (Inventory.bobinaKol > 0) {
			Bobina1Img.enabled = true;
		}

		if (Inventory.bobinaKol > 1) {
			Bobina2Img.enabled = true ;
		}

		if (Inventory.bobinaKol > 2) {
			Bobina3Img.enabled = true;
		}
		if (Inventory.bobinaKol > 3) {
			Bobina4Img.enabled = true;
		}
	}
	
	// Update is called once per frame
	void Update () {

	}
	/// <summary>
	/// Fades the text alpha from 0 up to about 0.8 in 0.02 steps and back down, twice. The 0.801
	/// bound lets the loop still reach 0.8 despite float rounding, and the tiny wait leaves the
	/// pace set mostly by the frame rate.
	/// </summary>
	IEnumerator Text()
	{
		for (float i=0; i<0.801f; i+=0.02f) {
			yield return new WaitForSeconds(0.0005f);
			ToFarText.color = new Color(1,1,1,i);		
		}
		for (float i=0.8f; i>0f; i-=0.02f) {
			yield return new WaitForSeconds(0.0005f);
			ToFarText.color = new Color(1,1,1,i);		
		}
		
		for (float i=0; i<0.801f; i+=0.02f) {
			yield return new WaitForSeconds(0.0005f);
			ToFarText.color = new Color(1,1,1,i);		
		}
		for (float i=0.8f; i>0f; i-=0.02f) {
			yield return new WaitForSeconds(0.0005f);
			ToFarText.color = new Color(1,1,1,i);		
		}
	}
	public void Bobina1Met()
	{
		// Playback happens only while Inventory.levelnumber is 15. Any other level goes straight
		// to the warning fade below.
		if (Inventory.levelnumber == 15) {
			play4 = false;
			play2 = false;
			play3 = false;

		
			// play1 does not change between these two checks, so exactly one of Pause or Play
			// runs. A first press plays and a second press pauses.
			if (play1) {
				if (Inventory.lang == 1) {
					bobina1RusAud.Pause ();
				}
				if (Inventory.lang == 2) {
					bobina1EngAud.Pause ();
				}
			}
			if (!play1) {
				if (Inventory.lang == 1) {
					bobina1RusAud.Play ();
				}
				if (Inventory.lang == 2) {
					bobina1EngAud.Play ();
				}
			}
			// play1 is flipped only after the other sources are stopped, so its new value records
			// whether bobina1 was just started.
			if (Inventory.lang == 1) {
				
				bobina2RusAud.Stop ();
				bobina3RusAud.Stop ();
				bobina4RusAud.Stop ();
				play1 = !play1;
			}
			if (Inventory.lang == 2) {
				bobina2EngAud.Stop ();
				bobina3EngAud.Stop ();
				bobina4EngAud.Stop ();
				play1 = !play1;
			}
		}
		if (Inventory.levelnumber != 15) {
			StartCoroutine("Text");
		}
	}
	/// <summary>
	/// Same toggle as Bobina1Met, applied to the second source and play2.
	/// </summary>
	public void Bobina2Met()
	{
		if (Inventory.levelnumber == 15) {
			play1 = false;
			play3 = false;
			play4 = false;
		
			if (play2) {
				if (Inventory.lang == 1) {
					bobina2RusAud.Pause ();
				}
				if (Inventory.lang == 2) {
					bobina2EngAud.Pause ();
				}
			}
			if (!play2) {
				if (Inventory.lang == 1) {
					bobina2RusAud.Play ();
				}
				if (Inventory.lang == 2) {
					bobina2EngAud.Play ();
				}
			}
			if (Inventory.lang == 1) {
				bobina1RusAud.Stop ();
				bobina3RusAud.Stop ();
				bobina4RusAud.Stop ();
				play2 = !play2;
			}
			if (Inventory.lang == 2) {
				bobina1EngAud.Stop ();
				bobina3EngAud.Stop ();
				bobina4EngAud.Stop ();
				play2 = !play2;
			}
		}
		if (Inventory.levelnumber != 15) {
			StartCoroutine("Text");
		}
	}
	/// <summary>
	/// Same toggle for the third source and play3.
	/// </summary>
	public void Bobina3Met()
	{
		if (Inventory.levelnumber == 15) {
			play2 = false;
			play1 = false;
			play4 = false;
			
			if (play3) {
				if (Inventory.lang == 1) {
					bobina3RusAud.Pause ();
				}
				if (Inventory.lang == 2) {
					bobina3EngAud.Pause ();
				}
			}
			if (!play3) {
				if (Inventory.lang == 1) {
					bobina3RusAud.Play ();
				}
				if (Inventory.lang == 2) {
					bobina3EngAud.Play ();
				}
			}
			if (Inventory.lang == 1) {
				
				bobina2RusAud.Stop ();
				bobina1RusAud.Stop ();
				bobina4RusAud.Stop ();
				play3 = !play3;
			}
			if (Inventory.lang == 2) {
				bobina2EngAud.Stop ();
				bobina1EngAud.Stop ();
				bobina4EngAud.Stop ();
				play3 = !play3;
			}
		}
		if (Inventory.levelnumber != 15) {
			StartCoroutine("Text");
		}
	}
	/// <summary>
	/// Same toggle for the fourth source and play4.
	/// </summary>
	public void Bobina4Met()
	{
		if (Inventory.levelnumber == 15) {
			play2 = false;
			play1 = false;
			play3 = false;
			
			if (play4) {
				if (Inventory.lang == 1) {
					bobina4RusAud.Pause ();
				}
				if (Inventory.lang == 2) {
					bobina4EngAud.Pause ();
				}
			}
			if (!play4) {
				if (Inventory.lang == 1) {
					bobina4RusAud.Play ();
				}
				if (Inventory.lang == 2) {
					bobina4EngAud.Play ();
				}
			}
			if (Inventory.lang == 1) {
				
				bobina2RusAud.Stop ();
				bobina1RusAud.Stop ();
				bobina3RusAud.Stop ();
				play4 = !play4;
			}
			if (Inventory.lang == 2) {
				bobina2EngAud.Stop ();
				bobina1EngAud.Stop ();
				bobina3EngAud.Stop ();
				play4 = !play4;
			}
		}
		if (Inventory.levelnumber != 15) {
			StartCoroutine("Text");
		}
	}
}
