using UnityEngine;

public class WhiteIn : MonoBehaviour {
	public static bool kill;
	public static bool killman;
	public static bool killtext;
	public static bool whitein;
	public static int manchange;
}
