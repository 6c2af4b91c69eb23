using UnityEngine;

public class TextWellIn : MonoBehaviour {
	public static bool showlabel;
	public static bool textnext;
	public static int wellintext;
}
