/*
 * Plays the attached sound once and fades it out after 5.5 seconds; a static flag stops later
 * instances from playing it again.
 */
using UnityEngine;
using System.Collections;

public class HeartSound : MonoBehaviour {
	public static int showTextTutorial;
	public static bool heartSound; 
	void Start () {
		if (!heartSound) { 
			AudioSource audio = GetComponent<AudioSource> ();
			audio.Play ();
			StartCoroutine ("Heart");
			heartSound = true;
		}

	}
//плавное отключение
	IEnumerator Heart ()
	{
		AudioSource audio = GetComponent<AudioSource> ();
		yield return new WaitForSeconds(5.5f);
			// Volume drops 0.05 every 0.05 s, so the fade is about 20 steps, roughly one second.
			for(float i=1;i>0f;i-=0.05f)
			{
				audio.volume=i;
				yield return new WaitForSeconds(0.05f);
			}
	}

}
