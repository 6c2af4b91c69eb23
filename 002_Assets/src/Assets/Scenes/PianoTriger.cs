/*
 * Plays this object's sound only once per run, guarded by the static Inventory.pianotriger flag.
 */
using UnityEngine;

public class PianoTriger : MonoBehaviour {
	
	void Start () {
		if (!Inventory.pianotriger) {
		AudioSource audio3 = GetComponent< AudioSource >(); 
		audio3.Play(); 
		Inventory.pianotriger=true;
		}
	}

}
