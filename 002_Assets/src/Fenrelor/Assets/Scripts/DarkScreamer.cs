/*
 * Holds only static flags and a counter that other scripts share.
 */
using UnityEngine;

public class DarkScreamer : MonoBehaviour {
	public static int darkText;
	public static bool offscreamer;
	public static bool screamerDarkStart;
	public static bool svettriger;
}
