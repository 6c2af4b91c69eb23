/*
 * When the man has already been killed by the crest, removes him, the crest and the ManGone object
 * on load so the scene starts in its cleared state.
 */
using UnityEngine;

public class manGone : MonoBehaviour {
	// Use this for initialization
	void Start () {
		if (Inventory.mandead == true) {
			GameObject mangone =GameObject.FindWithTag("ManGone");
			GameObject manDark = GameObject.FindWithTag("ManDark");
			GameObject crest = GameObject.FindWithTag("Crest");
			Destroy (manDark);
			Destroy (crest);
			Destroy (mangone);
		}
	}

}
