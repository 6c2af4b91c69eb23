/*
 * Once Inventory.wellscreamer is 2, plays this object's sound, shows its sprite and animation, and
 * sets deadScane2.dead; the static drownMan flag stops it repeating.
 */
using UnityEngine;

public class WellScreamer : MonoBehaviour {
	public static bool drownMan;

	void Update () {
		if (Inventory.wellscreamer == 2 && !drownMan) {
			Fade ();
		}
	}

	void Fade () {
		drownMan = true;
		AudioSource audio = GetComponent<AudioSource> ();
		audio.Play ();
		GetComponent<SpriteRenderer> ().enabled = true;
		GetComponent<Animator> ().enabled = true;
		deadScane2.dead = true;
	}
}
