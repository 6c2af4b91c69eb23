using UnityEngine;

public class TakeKey : MonoBehaviour {
	public static bool hangkey;
	public static bool hookkey;
	public static bool keyTriger;
}
