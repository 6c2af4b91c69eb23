/*
 * Plays the man's vanishing animation once Inventory.mandead becomes true. takeDollText is a
 * static message flag read by TextMan.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class vklAnim : MonoBehaviour {
    public static bool takeDollText;

	bool stop;
    /// <summary>
    /// If the man was already dead when the scene loads, the ManGonaAnim object is removed straight
    /// away.
    /// </summary>
    void Start(){
        if (Inventory.mandead == true) {
			GameObject sobaka = GameObject.FindWithTag ("ManGonaAnim");
			Destroy (sobaka);
		}
    }
    
	void Update () {
		// stop makes this block run on a single frame. It silences anchorMan, turns on this
		// object's Animator and hides the sprite 2 s later.
		if (Inventory.mandead&&stop==false){
            stop=true; 
            AudioSource scrm = GameObject.Find ("anchorMan").GetComponent<AudioSource> ();
			scrm.Stop ();
			Animator anim = GetComponent<Animator> ();
			anim.enabled = true;
		    StartCoroutine("Hide");
		}


	}
	IEnumerator Hide(){
		
			yield return new WaitForSeconds (2);
			SpriteRenderer render = GetComponent<SpriteRenderer> ();
			render.enabled = false;
		
	}
}
