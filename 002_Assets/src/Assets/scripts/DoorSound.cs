/*
 * Plays a knock sound when the door is clicked and sets the static doortry flag. TextOutHouse
 * reads that flag to switch its message, and ButOutHouse clears it before leaving.
 */
using UnityEngine;

public class DoorSound : MonoBehaviour {
	public BoxCollider doorcolid;
	public static bool doortry;
	void Start () {
		doorcolid=GetComponent<BoxCollider>();
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0)) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// The ray only counts if it hits this collider within 100 units.
			if (doorcolid.Raycast(ray,out hit,100.0f)){

				AudioSource a = GetComponent<AudioSource> ();
				a.Play ();
				doortry = true;
			}
		}
	}
}
