/*
 * While crestHit.crestInventory holds, a left click on this collider spawns Doll, sets Inventory
 * flags and destroys the objects tagged CrestColider1 and DollColider.
 */
using UnityEngine;

public class DollHitColider : MonoBehaviour {
	
	public GameObject Doll;
	private GameObject DollPut;  
	
	void Update () {
		Collider colid = GetComponent<Collider>();
		
		if (crestHit.crestInventory) {
			if ( Input.GetMouseButtonDown(0)) {
				RaycastHit hit5;
				Ray ray5 = Camera.main.ScreenPointToRay( Input.mousePosition );
				// Tests only this collider, up to 100 units, so other colliders in front don't
				// block the hit.
				if (colid.Raycast( ray5, out hit5, 100)) { 
					Inventory.putingDoll=true;
					GameObject crestColid = GameObject.FindWithTag ("CrestColider1"); 
					Destroy(crestColid);
					DollPut = Instantiate(Doll); 
					Inventory.dollInventory=false;
					GameObject dollcoll = GameObject.FindWithTag ("DollColider"); 
					Destroy(dollcoll);
				}
					}
				}
			}
	}
