/*
 * Reacts to left clicks on the door by testing a main-camera ray against its box collider within
 * 100 units. Holding and selecting the key consumes it, plays the open sound, disables the
 * collider and starts LockOff; any other click on the door plays the door's own sound and raises
 * textLock.
 */
using UnityEngine;
using System.Collections;

public class OpenDoor : MonoBehaviour
{
	

	public BoxCollider doorcolid;
	public GameObject OpenDoorSound;
	public static bool textLock;
	public static bool invshowitems = true;
    public static bool rightbutclose;




    void Start ()
	{

		doorcolid = GetComponent <BoxCollider>();
		OpenDoorSound = GameObject.Find ("OpenDoorSound");
		// The collider is only switched on here when the key is held; otherwise it keeps its state
		// from the scene.
		if (Inventory.keyinv == true) {
			doorcolid.enabled = true;
		}
		
		

	}
	
	void Update () {

		if(Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (doorcolid.Raycast (ray, out hit, 100) && Inventory.buttonInv2 == true && Inventory.keyinv == true) {
				Inventory.keyinv = false;
				Inventory.buttonInv2 = false;
				AudioSource audio =  OpenDoorSound.GetComponent <AudioSource>();
				audio.Play ();
				invshowitems = false;
				doorcolid.enabled = false;
                rightbutclose = true;
                StartCoroutine ("LockOff");
                Inventory.hideText = true;
            }
			if (doorcolid.Raycast (ray, out hit, 100) && Inventory.buttonInv2 == false && Inventory.keyinv == true) {
				AudioSource audio =  GetComponent <AudioSource>();
				audio.Play ();
				textLock = true;
			}
			if (doorcolid.Raycast (ray, out hit, 100) && Inventory.keyinv == false) {
				AudioSource audio =  GetComponent <AudioSource>();
				audio.Play ();
				textLock = true;
			}
		}
	}
	IEnumerator LockOff(){

		// Alpha drops by 0.1 every 0.05 seconds, so the fade takes about ten steps, roughly half a
		// second, before the fade-in flag and the six-second wait.
		float c = 1f;
		while (c > 0f) {

			var render = GetComponent<SpriteRenderer>();
			render.color = new Color( 1f,1f,1f,c);
			yield return new WaitForSeconds (0.05f);
			c-= 0.1f;
		}
		BlackIn.blackinlong = true;
		yield return new WaitForSeconds (6f);
        Application.LoadLevel ("ScaneTrue");

    }




}
