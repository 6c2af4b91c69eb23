using UnityEngine;

public class WellScreamer : MonoBehaviour {
	public static bool drownMan;
}
