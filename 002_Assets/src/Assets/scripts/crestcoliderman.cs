/*
 * On a left click while crestHit.crestInventory is true, a cursor ray hitting this object's
 * collider sets the shared showcrest flag and clears Inventory.buttonInv1.
 */
using UnityEngine;

public class crestcoliderman : MonoBehaviour {
    public static bool showcrest;
	public BoxCollider collcrest;
	// Use this for initialization
	void Start () {
		collcrest=GetComponent<BoxCollider>();}
	
	// Update is called once per frame
	void Update () {
				Collider col = GetComponent<Collider>();
				if (crestHit.crestInventory == true && Input.GetMouseButtonDown(0)) {
						RaycastHit hit;
						Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
						// Only this object's collider is tested, up to 100 units along the ray
						// from the camera.
						if (col.Raycast (ray, out hit, 100.0f)) {
							showcrest = true;
							Inventory.buttonInv1 = false;
						}
				}
		}
}
