/*
 * Lets the player pick up the doll by clicking it. The doll then fades and rises, and
 * Inventory.dollInventory is set. Start removes the doll and its collider when the doll was
 * already taken or placed on an earlier visit, because those static flags outlive scene loads.
 */
using UnityEngine;
using System.Collections;

public class DollHit : MonoBehaviour {

	public GameObject dollObj;
	public GameObject dollColider;
	public BoxCollider colid;
	// Use this for initialization
	void Start () {


		dollObj = GameObject.FindWithTag ("Doll");
		dollColider = GameObject.FindWithTag ("DollColider");
		// Only this object's own BoxCollider is tested by the click raycast in Update.
		colid=GetComponent<BoxCollider>();
		if (Inventory.dollInventory==true||Inventory.putingDoll == true) {
			Destroy (dollColider);
			Destroy (dollObj);
		}


	}
	/// <summary>
	/// Alpha drops by 0.05 and height rises by 0.023 every 0.04 s. That is about 20 steps, roughly
	/// 0.8 s and about 0.46 units of rise, followed by a 0.55 s pause before both objects are
	/// destroyed.
	/// </summary>
	IEnumerator Fade(){
		GameObject dollObj = GameObject.FindWithTag ("Doll");
		SpriteRenderer renderer = dollObj.GetComponent<SpriteRenderer>();
		renderer.color =new Color(1f, 1f, 1f, 1f);
		float y = -1.59f;
		float t = 1f;
		while(t > 0f) {
			renderer.color = new Color(1f, 1f, 1f, t);
			yield return new WaitForSeconds (0.04f);
			dollObj.transform.position = new Vector3 (4.25f, y, 0f);
			y += 0.023f;
            t-=0.05f;
		}
		yield return new WaitForSeconds (0.55f);
		Destroy (dollColider);
		Destroy (dollObj);
	}
		// Update is called once per frame
	void Update () {
			if (Input.GetMouseButtonDown(0)) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (colid.Raycast(ray,out hit,100.0f)){
				// Turning the collider off first means a second click during the fade cannot start
				// another pickup.
				colid.enabled=false;
					vklAnim.takeDollText =true;
				AudioSource a = GetComponent<AudioSource> ();
				a.Play ();
				StartCoroutine("Fade");
				Inventory.dollInventory=true;
				}
		}
	}
}
