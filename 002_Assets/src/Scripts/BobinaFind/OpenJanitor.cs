/*
 * Unlocks the janitor's room the same way OpenDinner unlocks the dining room, except that both the
 * clicked collider and the sound come from the object named OpenDoor. Success sets the static
 * openDoorJanitor that ButHallway reads, consumes the key and its selected slot flag, and
 * renumbers the bobina and flashlight counts.
 */
using UnityEngine;

public class OpenJanitor : MonoBehaviour {
	public static bool openDoorJanitor;
	BoxCollider doorJanitCol;
	GameObject openDoor;
	AudioSource openDoorAud;
	void Start () 
	{
		openDoor = GameObject.Find("OpenDoor");
		doorJanitCol = openDoor.GetComponent<BoxCollider>();
		openDoorAud = openDoor.GetComponent<AudioSource>();
	}
	
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// Collider.Raycast tests only this one collider, so the click counts only if the ray
			// from the main camera hits it within 100 units.
			if(doorJanitCol.Raycast (ray,out hit, 100f)){
				if(Inventory.keyJanitorInv == true)
				{
					if(Inventory.keyJanitorNum == 1)
					{
						if(Inventory.buttonInv1 == true)
						{
							openDoorJanitor = true;
							Inventory.keyJanitorInv = false;
							Inventory.buttonInv1 = false;
							// Key in slot 1: each held bobina or flashlight count drops by one, so
							// flashLightNum 3 becomes 2. Key in slot 2: only a count of 3 drops.
							// Key in slot 3: no change.
							if(Inventory.bobinaInv == true && Inventory.flashlightInv == true){
								Inventory.flashLightNum --;
								Inventory.bobinaNum --;
							}
							if(Inventory.bobinaInv == false && Inventory.flashlightInv == true){
								Inventory.flashLightNum --;
							}
							if(Inventory.bobinaInv == true && Inventory.flashlightInv == false){
								Inventory.bobinaNum --;
							}
							openDoorAud.Play();
						}
					}
					if(Inventory.keyJanitorNum == 2)
					{
						if(Inventory.buttonInv2 == true)
						{
							openDoorJanitor = true;
							Inventory.keyJanitorInv = false;
							Inventory.buttonInv2 = false;
							if(Inventory.bobinaInv == true && Inventory.bobinaNum == 3){
								Inventory.bobinaNum--;	
							}
							if(Inventory.flashLightNum == 3 && Inventory.flashlightInv == true){
								Inventory.flashLightNum--;
							}
							openDoorAud.Play();
						}
					}
					if(Inventory.keyJanitorNum == 3 && Inventory.buttonInv3 == true)
					{
						openDoorJanitor = true;
						Inventory.keyJanitorInv = false;
						Inventory.buttonInv3 = false;
						openDoorAud.Play();
					}
				}
			}
		}
	}
}
