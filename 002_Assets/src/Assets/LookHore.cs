/*
 * Holds only three public static flags and no behaviour.
 */
using UnityEngine;

public class LookHore : MonoBehaviour {
	public static bool bulletDel;
	public static bool takeListHore;
	public static bool textbullet;
}
