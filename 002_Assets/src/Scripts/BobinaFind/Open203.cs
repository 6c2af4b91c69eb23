/*
 * Unlocks room 203 when the player left-clicks its collider while holding the 203 key with that
 * key's slot selected. The result is kept in the static openDoor203, which ButHallway reads to
 * decide whether its 203 button enters or plays the locked sound.
 */
using UnityEngine;

public class Open203 : MonoBehaviour {
	public static bool openDoor203;
	BoxCollider door203Col;
	AudioSource open203Aud;
	void Start () 
	{
		door203Col = GameObject.Find("Open203").GetComponent<BoxCollider>();
		open203Aud = GameObject.Find("Open203").GetComponent<AudioSource>();
	}
	
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(door203Col.Raycast (ray,out hit, 100f)){
				if(Inventory.keyHoreInv == true)
				{
					// The key's number chooses which slot flag must be set, and that flag is
					// cleared along with the key. Only slot 2 also lowers gunNum when the gun is
					// held.
					if(Inventory.keyHoreNum == 2)
					{
						if(Inventory.buttonInv2 == true)
						{
							openDoor203 = true;
							Inventory.keyHoreInv = false;
							Inventory.buttonInv2 = false;
							if(Inventory.gunInv == true){
								Inventory.gunNum --;
							}
							open203Aud.Play();
						}
					}
					if(Inventory.keyHoreNum == 3)
					{
						if(Inventory.buttonInv3 == true)
						{
							openDoor203 = true;
							Inventory.keyHoreInv = false;
							Inventory.buttonInv3 = false;
							open203Aud.Play();
						}
					}
				}
			}
		}
	}
}
