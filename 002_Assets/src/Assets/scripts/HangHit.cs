/*
 * Handles clicking the hanging object: it plays a sound, fades the object out while lowering it,
 * and records the pickup in static flags.
 */
using UnityEngine;
using System.Collections;

public class HangHit : MonoBehaviour {
	public static int hangNum;
	
	public static bool hangInventory;
	public static bool texthang;
	public static bool hangdel;
	public static bool trigerHang;

	public BoxCollider hangcolid;
	public static bool hang2;
	public static bool hang3;
	
	// Use this for initialization
	
	void Start () {
		hangcolid=GetComponent<BoxCollider>();
		GameObject ah = GameObject.FindWithTag ("ManDark");
		// hangdel is set during Fade, so on any later load of this scene the ManDark object is
		// removed at once.
		if (hangdel==true) {
			Destroy (ah);
		}

	}
	
	
	
	
	
	/// <summary>
	/// trigerHang is false for the whole fade and becomes true only after the object is destroyed.
	/// Each step lowers y by 0.023 at a fixed x of -3.81, for about 20 steps.
	/// </summary>
	IEnumerator Fade(){
		trigerHang = false;
		texthang = true;
		hangdel = true;
		GameObject hangObj = GameObject.FindWithTag ("Hang");
		SpriteRenderer renderer = hangObj.GetComponent<SpriteRenderer> ();
		renderer.color = new Color (1f, 1f, 1f, 1f);
		float x = 1.27f;
		float t = 1f;
		while (t > 0f) {
			renderer.color = new Color (1f, 1f, 1f, t);
			yield return new WaitForSeconds (0.04f);
			hangObj.transform.position = new Vector3 (-3.81f, x, 0f);
			x -= 0.023f;
            t-=0.05f;
		}
		yield return new WaitForSeconds (0.55f);
		Destroy (hangObj);
		trigerHang = true;

	}
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0)) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (hangcolid.Raycast(ray,out hit,100.0f)){
				AudioSource a = GetComponent<AudioSource>();
				a.Play ();
				hangcolid.enabled = false;
				// Records which of two states the pickup happened in: hang3 if the hook is already
				// held, otherwise hang2.
				if (HookHit.hookInventory==true) {
					hang3=true;
					
				}
				else{
					hang2 = true;
				}
				StartCoroutine("Fade");
				hangInventory=true;
			}
		}
	}
	
}
