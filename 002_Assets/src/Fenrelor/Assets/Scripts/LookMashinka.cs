/*
 * Holds only two static flags that other scripts read and set.
 */
using UnityEngine;

public class LookMashinka : MonoBehaviour {
	public static bool keyHandsome;
	public static bool keyKonami;
}
