/*
 * Holds only two public static ints and no behaviour.
 */
using UnityEngine;

public class ButMsWoods : MonoBehaviour {
	public static int bullet;
	public static int sawHore;
}
