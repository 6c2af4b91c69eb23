/*
 * Holds the static vklSound flag that records whether the crying has been started.
 * DontDestroyOnLoad keeps its object alive across scene loads.
 */
using UnityEngine;

[RequireComponent (typeof(AudioSource))]

public class soundCry : MonoBehaviour {

	public GameObject cry;
	
	
	public static bool vklSound;
	
	
	void Start () {
		DontDestroyOnLoad(this); 
	}
}
