/*
 * Shows this renderer once a doll has been placed. Clicking it after that raises the static
 * puttingDollText flag that TextCrest checks to pick its caption.
 */
using UnityEngine;

public class PuttingDoll : MonoBehaviour {
	public static bool puttingDollText;
	
	void Start () {
		if (Inventory.putingDoll) {
			GetComponent<Renderer> ().enabled = true;
		}
	}
	
	void Update () {
		Collider colid = GetComponent<Collider>();
		
		if ( Input.GetMouseButtonDown(0)) { 
			RaycastHit hit5; 
			Ray ray5 = Camera.main.ScreenPointToRay( Input.mousePosition ); 
			if (colid.Raycast( ray5, out hit5, 100) && Inventory.putingDoll) { 
				puttingDollText=true;		
			}
		}
	}
}
