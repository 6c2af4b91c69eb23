/*
 * Clicking this object's box collider first starts its animation and sound, then pauses and
 * resumes them in turn, tracked by the static menubobPlay and menubobPause flags. Each accepted
 * click disables the collider, and Time re-enables it half a second later.
 */
using UnityEngine;
using System.Collections;

public class MenuBobina : MonoBehaviour 
{
	public static bool menubobPlay = false;
	public static bool menubobPause = false;

	BoxCollider playercol;
	Animator plAnim;
	void Start ()  
	{
		playercol = GetComponent<BoxCollider>();
		plAnim = GetComponent<Animator>();
		// The animator starts disabled, so its enabled flag shows whether the first click has
		// happened.
		plAnim.enabled = false;
	}

	void Update ()
	{
		if(Input.GetMouseButtonDown(0))
		{
			RaycastHit _player;
			Ray _ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(playercol.Raycast(_ray, out _player,100.0f) && plAnim.enabled == false)
			{
				playercol.enabled = false;
				plAnim.enabled = true;
				plAnim.Play(0);
				AudioSource BobAudio = GetComponent<AudioSource>();
				BobAudio.Play();
				menubobPlay = true;
				StartCoroutine("Time");
			}
			if(playercol.Raycast(_ray, out _player,100.0f) && menubobPlay)
			{
				playercol.enabled = false;
				menubobPlay = false;
				// Speed 0 holds the current frame, so setting speed 1 later resumes from there.
				plAnim.speed = 0;
				AudioSource BobAudio = GetComponent<AudioSource>();
				BobAudio.Pause();
				menubobPause = true;
				StartCoroutine("Time");
			}
			if(playercol.Raycast(_ray, out _player,100.0f) && menubobPause)
			{
				playercol.enabled = false;
				menubobPause = false;
				menubobPlay = true;
				plAnim.speed = 1;
				AudioSource BobAudio= GetComponent<AudioSource>();
				BobAudio.Play();
				StartCoroutine("Time");
			}
		}
	}

	IEnumerator Time()
	{
		yield return new WaitForSeconds(0.5f);	
		playercol.enabled = true;	
	}
}
