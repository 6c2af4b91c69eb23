/*
 * Fades a full-screen white overlay in while the static whitein flag is set and out otherwise. A
 * finished fade-in clears whitein and increments manchange. killman is turned into kill, with
 * manchange set to 6.
 */
using UnityEngine;

public class WhiteIn : MonoBehaviour {
	public float fadeSpeed = 2.5f;
	public static bool kill;
	public static bool killman;
	public static bool killtext;
	public static bool whitein;
	public static int manchange;
	Texture colorTexture;
	float fadeBalance;
	Color fadeColor = Color.white;

	void Awake () {
		Texture2D texture = new Texture2D (1, 1);
		texture.SetPixel (0, 0, Color.white);
		texture.Apply ();
		colorTexture = texture;
		fadeBalance = 0;
	}

	void Update () {
		fadeColor.a = fadeBalance;

		if (whitein) {
			// A step can overshoot 1, or later dip below 0; at fadeSpeed 2.5 a full fade lasts
			// about 0.4 s.
			if (fadeBalance < 1f) {
				fadeBalance += Time.deltaTime * fadeSpeed;
			}
			else {
				whitein = false;
				manchange++;
			}
		}
		else if (fadeBalance > 0f) {
			fadeBalance -= Time.deltaTime * fadeSpeed;
		}
		if (killman) {
			killman = false;
			kill = true;
			manchange = 6;
		}
	}

	void OnGUI () {
		GUI.depth = 0;
		GUI.color = fadeColor;
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), colorTexture);
	}
}
