/*
 * Holds only four public static flags and no behaviour.
 */
using UnityEngine;

public class AtticStolbs : MonoBehaviour {
	public static bool chervOn;
	public static bool DingDong;
	public static bool WormDead;
	public static bool WormScreamer;
}
