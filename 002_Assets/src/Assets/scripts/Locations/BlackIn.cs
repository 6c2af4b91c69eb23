/*
 * Fades the screen to black by drawing a one-pixel black texture over the whole screen on every
 * GUI pass, with its alpha taken from the static fadeBalance. Update raises fadeBalance toward 1
 * while either static flag is set.
 */
using UnityEngine;

public class BlackIn : MonoBehaviour
{
	public float fadeSpeed = 2.5f;
	public static bool blackin;
	public static bool blackinlong;
	Texture colorTexture;
	public static float fadeBalance;
	Color fadeColor = Color.black;
	
	void Awake ()
	{
		Texture2D texture = new Texture2D (1, 1);
		texture.SetPixel (0, 0, Color.black);
		texture.Apply ();
		colorTexture = texture;
		fadeBalance = 0;
		Inventory.hideText = false;
	}
	
	void Start () {
	
	}

	void Black () {
		blackin = true;
	}

	void BlackLong () {
		blackinlong = true;
	}

	void Update () {
		// Alpha is copied before this frame's step below, so the drawn tint lags one frame behind
		// fadeBalance.
		fadeColor.a = fadeBalance;
		
		if (blackin){
			if (fadeBalance < 1f){
				fadeBalance += Time.deltaTime * fadeSpeed;
			}
			else {
				blackin = false;
			}
		}
		if (blackinlong){
			if (fadeBalance < 1f){
				fadeBalance += Time.deltaTime * 0.5f;
			}
			else {
				blackinlong = false;
			}
		}
	}
	
	void OnGUI(){
		GUI.depth = 0;
		GUI.color = fadeColor;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), colorTexture);
	}
}
