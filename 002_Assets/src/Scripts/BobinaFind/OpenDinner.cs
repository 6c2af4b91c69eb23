/*
 * Unlocks the dining room on a left click that hits this object's BoxCollider within 100 units, as
 * long as the dining key is held and the slot matching keyDinnerNum is selected. On success it
 * sets the static openDoorDinner read by ButHallway. It also removes the key, clears the slot
 * flag, renumbers the svabr and scalpel counts and plays the sound on the object named OpenDoor.
 */
using UnityEngine;

public class OpenDinner : MonoBehaviour {
	public static bool openDoorDinner;
	BoxCollider doorDinerCol;
	GameObject openDoor;
	AudioSource openDoorAud;
	void Start () 
	{
		doorDinerCol = this.GetComponent<BoxCollider>();
		openDoor = GameObject.Find("OpenDoor");
		openDoorAud = openDoor.GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(doorDinerCol.Raycast (ray,out hit, 100f)){
				if(Inventory.keyDinnerInv == true)
				{
					if(Inventory.keyDinnerNum == 1)
					{
						if(Inventory.buttonInv1 == true)
						{
							openDoorDinner = true;
							Inventory.keyDinnerInv = false;
							Inventory.buttonInv1 = false;
							// Renumbering by key slot. From slot 1, each held svabr or scalpel
							// count drops by one (scalpelNum 2 becomes 1). From slot 2, only a
							// count equal to 3 drops to 2. From slot 3, nothing changes.
							if(Inventory.svabrInv == true && Inventory.scalpelInv == true){
								Inventory.svabrNum --;
								Inventory.scalpelNum --;
							}
							if(Inventory.svabrInv == false && Inventory.scalpelInv == true){
								Inventory.scalpelNum --;
							}
							if(Inventory.svabrInv == true && Inventory.scalpelInv == false){
								Inventory.svabrNum --;
							}
							openDoorAud.Play();
						}
					}
					if(Inventory.keyDinnerNum == 2)
					{
						if(Inventory.buttonInv2 == true)
						{
							openDoorDinner = true;
							Inventory.keyDinnerInv = false;
							Inventory.buttonInv2 = false;
							if(Inventory.svabrInv == true && Inventory.svabrNum == 3){
								Inventory.svabrNum--;	
							}
							if(Inventory.scalpelNum == 3 && Inventory.scalpelInv == true){
								Inventory.scalpelNum--;
							}
							openDoorAud.Play();
						}
					}
					if(Inventory.keyDinnerNum == 3 && Inventory.buttonInv3 == true)
					{
						openDoorDinner = true;
						Inventory.keyDinnerInv = false;
						Inventory.buttonInv3 = false;
						openDoorAud.Play();
					}
				}
			}
		}
	}
}
