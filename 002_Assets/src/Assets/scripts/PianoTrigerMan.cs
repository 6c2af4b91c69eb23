/*
 * Plays the piano sound only on the first load of the scene per session, since the static flag
 * stays set afterwards.
 */
using UnityEngine;

public class PianoTrigerMan : MonoBehaviour {
	
	void Start () {
		if (Inventory.pianotriger2==false) {
			AudioSource a = GetComponent<AudioSource> ();
			a.Play();
			Inventory.pianotriger2=true;
		}
	}
}
