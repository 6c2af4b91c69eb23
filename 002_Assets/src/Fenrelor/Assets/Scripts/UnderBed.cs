/*
 * Holds three static flags shared with other scripts; it has no methods.
 */
using UnityEngine;

public class UnderBed : MonoBehaviour {
	public static bool darkroom;
	public static bool flashDel;
	public static bool flashText;
}
