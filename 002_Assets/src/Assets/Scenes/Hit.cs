/*
 * While crestHit.crestVisible is set, hides this object's sprite every frame. Once a doll is
 * placed, it also destroys the tagged crest and crestColider objects.
 */
using UnityEngine;

public class Hit : MonoBehaviour
{
	void Update () {
		
		GameObject crest = GameObject.FindWithTag ("Crest");
		GameObject crestColid = GameObject.FindWithTag ("crestColider"); 
		
		if (crestHit.crestVisible) { 
			if (Inventory.putingDoll) {
			Destroy(crest);
			Destroy(crestColid);
			}
			SpriteRenderer inviscrest = GetComponent< SpriteRenderer >(); 
			inviscrest.enabled = false;
		}
	}
}
