using UnityEngine;
using System.Collections;

public class babyTouch : MonoBehaviour {
	void OnMouseDown() {
		if (gameObject.name == "woman") {
			if (inven.invObjName == string.Empty || inven.invObjName == null)
			{
				#if UNITY_ANALYTICS || UNITY_5_5_OR_NEWER
				UnityEngine.Analytics.Analytics.CustomEvent("WomanHouseScreamer");
				#endif

				GameObject.Find("Inventory").BroadcastMessage("hide", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("ContrlPanel").BroadcastMessage ("HideControls", SendMessageOptions.DontRequireReceiver);
				 // дальше все то что происходит если нажал   если не нажал то все мирно
				GetComponent<BoxCollider2D>().enabled = false;
				GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("womanAnim").GetComponent<Animator>().enabled = true;
				GameObject.Find ("touchWoman").GetComponent<AudioSource>().Play();
				StartCoroutine("CryDest");
				StartCoroutine("Screamer");
			}
			else
			{
				GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
			}
		} else if (gameObject.name == "pram") {
			if (inven.invObjName == string.Empty || inven.invObjName == null)
			{
				// смотрю то что происходит если я нажал на коляску
				GetComponent<BoxCollider2D>().enabled = false;
				GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find ("closePram").GetComponent<PolygonCollider2D>().enabled = true;
				GameObject.Find("ContrlPanel").BroadcastMessage("Hidebut", 3, SendMessageOptions.DontRequireReceiver);
				GameObject.Find("ContrlPanel").BroadcastMessage("HideMenu", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("Script").GetComponent<AudioSource>().Play();
				if(ButMenu.GameProgress < 2)
				{
					GameObject.Find ("Curf").GetComponent<BoxCollider2D>().enabled = true;
					GameObject.Find ("Curf").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("woman").GetComponent<BoxCollider2D>().enabled = false;
					GameObject.Find("woman").GetComponent<SpriteRenderer>().enabled = false;
				}
				else if(ButMenu.GameProgress == 2)
				{
					GameObject.Find ("putPram").GetComponent<BoxCollider2D>().enabled = true;
				}
				else if(ButMenu.GameProgress > 2)
				{
					GameObject.Find ("Doll").GetComponent<BoxCollider2D>().enabled = true;
					GameObject.Find ("Doll").GetComponent<SpriteRenderer>().enabled = true;
				}

				if (Inventory.lang == 1)
				{
					if(ButMenu.GameProgress == 2)
					{
						GameObject.Find("Script").BroadcastMessage("takeCrestText", SendMessageOptions.DontRequireReceiver);
					}
					else if(ButMenu.GameProgress > 2)
					{
						GameObject.Find("Script").BroadcastMessage("putDollText", SendMessageOptions.DontRequireReceiver);
					}
					else
					GameObject.Find("Script").BroadcastMessage("sawPram", SendMessageOptions.DontRequireReceiver);
				}
				else if (Inventory.lang == 2)
				{
					if(ButMenu.GameProgress == 2)
					{
						GameObject.Find("Script").BroadcastMessage("takeCrestText", SendMessageOptions.DontRequireReceiver);
					}
					else if(ButMenu.GameProgress > 2)
					{
						GameObject.Find("Script").BroadcastMessage("putDollText", SendMessageOptions.DontRequireReceiver);
					}
					else
						GameObject.Find("Script").BroadcastMessage("sawPram", SendMessageOptions.DontRequireReceiver);
				}
				else if (Inventory.lang == 3)
				{
					if(ButMenu.GameProgress == 2)
					{
						GameObject.Find("Script").BroadcastMessage("takeCrestText", SendMessageOptions.DontRequireReceiver);
					}
					else if(ButMenu.GameProgress > 2)
					{
						GameObject.Find("Script").BroadcastMessage("putDollText", SendMessageOptions.DontRequireReceiver);
					}
					else
						GameObject.Find("Script").BroadcastMessage("sawPram", SendMessageOptions.DontRequireReceiver);
				}
				else if (Inventory.lang == 4)
				{
					if(ButMenu.GameProgress == 2)
					{
						GameObject.Find("Script").BroadcastMessage("takeCrestText", SendMessageOptions.DontRequireReceiver);
					}
					else if(ButMenu.GameProgress > 2)
					{
						GameObject.Find("Script").BroadcastMessage("putDollText", SendMessageOptions.DontRequireReceiver);
					}
					else
						GameObject.Find("Script").BroadcastMessage("sawPram", SendMessageOptions.DontRequireReceiver);
				}
			}
			else
			{
				GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
			}
		} else if (gameObject.name == "closePram") {
			if (inven.invObjName == string.Empty || inven.invObjName == null)
			{
				GameObject.Find ("pram").GetComponent<BoxCollider2D>().enabled = true;
				GameObject.Find("pram").GetComponent<SpriteRenderer>().enabled = false;
				GetComponent<PolygonCollider2D>().enabled = false;
				GameObject.Find("ContrlPanel").BroadcastMessage("ShowControls", SendMessageOptions.DontRequireReceiver);
				GameObject.Find("ContrlPanel").BroadcastMessage("Showbut", 3, SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("Script").GetComponent<AudioSource>().Play();
				
				if(ButMenu.GameProgress < 2)
				{
					GameObject.Find ("Curf").GetComponent<BoxCollider2D>().enabled = false;
					GameObject.Find ("Curf").GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("woman").GetComponent<BoxCollider2D>().enabled = true;
					GameObject.Find("woman").GetComponent<SpriteRenderer>().enabled = true;
				}
				else if(ButMenu.GameProgress == 2)
				{
					GameObject.Find ("putPram").GetComponent<BoxCollider2D>().enabled = false;
				}
				else if(ButMenu.GameProgress > 2)
				{
					GameObject.Find ("Doll").GetComponent<BoxCollider2D>().enabled = false;
					GameObject.Find ("Doll").GetComponent<SpriteRenderer>().enabled = false;
				}
				
				GameObject.Find("Script").BroadcastMessage("scaneText", SendMessageOptions.DontRequireReceiver);
				
				
			}
			else
			{
				GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
			}
		} else if (gameObject.name == "Curf") {
			if (inven.invObjName == string.Empty || inven.invObjName == null)
			{
			#if UNITY_ANALYTICS || UNITY_5_5_OR_NEWER
			UnityEngine.Analytics.Analytics.CustomEvent("TakeCurfPram");
			#endif

			GameObject.FindWithTag ("inv").BroadcastMessage ("AddItem", "Crest", SendMessageOptions.DontRequireReceiver);
			ButMenu.GameProgress = 2;
			GameObject.Find ("pram").GetComponent<Animation>().Play("takeCurf");
			GameObject.Find ("beg").GetComponent<AudioSource>().Play();
			StartCoroutine("CryOff");
			GameObject.Find("Script").BroadcastMessage("takeCrestText", SendMessageOptions.DontRequireReceiver);
			}
			else
			{
				GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
			}
		} else if (gameObject.name == "Doll") {
			if (inven.invObjName == string.Empty || inven.invObjName == null)
			{
			#if UNITY_ANALYTICS || UNITY_5_5_OR_NEWER
			UnityEngine.Analytics.Analytics.CustomEvent("WomanForestScreamer");
			#endif

			GameObject.Find("Script").BroadcastMessage("putDollText", SendMessageOptions.DontRequireReceiver);
			}
			else
			{
				GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
			}
		} else if (gameObject.name == "putPram") {
			if (inven.invObjName == string.Empty || inven.invObjName == null)
			{
				GameObject.Find("Script").BroadcastMessage("takeCrestText", SendMessageOptions.DontRequireReceiver);
			}
			else if (inven.invObjName == "Crest")
			{
			#if UNITY_ANALYTICS || UNITY_5_5_OR_NEWER
			UnityEngine.Analytics.Analytics.CustomEvent("PutCurfPram");
			#endif

			object[] delItem = new object[2];
			delItem[0] = "Crest";
			inven.invList.ForEach(item => {if (item.invObjName == "Crest") {delItem[1] = string.Empty + item.invObjNum;}});
			GameObject.FindWithTag ("inv").BroadcastMessage ("DelItem", delItem, SendMessageOptions.DontRequireReceiver);
			ButMenu.GameProgress = 1;
			GameObject.Find ("pram").GetComponent<Animation>().Play("putCurf");
			GameObject.Find ("squaek").GetComponent<AudioSource>().Play();
			StartCoroutine("CryOn");
				if (Inventory.lang == 1)
				{
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Положив крест на место, вы услышали скрип двери. По вашему телу прокатилась волна мурашек.", SendMessageOptions.DontRequireReceiver);
				}
				else if (Inventory.lang == 2)
				{
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You hear a door squeak after putting the crucifix back. It sends chills down your spine.", SendMessageOptions.DontRequireReceiver);
			}
				else if (Inventory.lang == 3)
				{
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu entends une porte grincer après avoir remis le crucifix à sa place. Des frissons te parcourent l'échine.", SendMessageOptions.DontRequireReceiver);
				}
				else if (Inventory.lang == 4)
				{
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Putting anstelle ein Kruzifix, hören Sie einen quietschende Tür. Eine Welle von Schüttelfrost gefegt durch Ihren Körper.", SendMessageOptions.DontRequireReceiver);
				}
			}
			else if(inven.invObjName == "Doll")
			{
			#if UNITY_ANALYTICS || UNITY_5_5_OR_NEWER
			UnityEngine.Analytics.Analytics.CustomEvent("PutDollPram");
			#endif

			object[] delItem = new object[2];
			delItem[0] = "Doll";
			inven.invList.ForEach(item => {if (item.invObjName == "Doll") {delItem[1] = string.Empty + item.invObjNum;}});
			GameObject.FindWithTag ("inv").BroadcastMessage ("DelItem", delItem, SendMessageOptions.DontRequireReceiver);
			ButMenu.GameProgress = 3;
			GameObject.Find ("pram").GetComponent<Animation>().Play("putDoll");
			GameObject.Find ("laugh").GetComponent<AudioSource>().Play();
				if (Inventory.lang == 1)
				{
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Положив куклу в коляску вы услышали жуткий смех. Приготовясь к худшему вы поняли, что ничего страшного так и не произошло.", SendMessageOptions.DontRequireReceiver);
				}
				else if (Inventory.lang == 2)
				{
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You hear an eery laugh. Expecting the worst, you understand that nothing at all has happened.", SendMessageOptions.DontRequireReceiver);
				}
				else if (Inventory.lang == 3)
				{
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu entends un rire sinistre. Tu t'attends au pire mais tu comprends que rien du tout n'est arrivé.", SendMessageOptions.DontRequireReceiver);
				}
				else if (Inventory.lang == 4)
				{
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie setzen die Puppe in einem Kinderwagen und hörte das unheimliche Lachen. Sie bereiten sich auf das Schlimmste, aber nichts Schlimmes ist nicht passiert.", SendMessageOptions.DontRequireReceiver);
				}
			}
			else
			{
				GameObject.Find("ContrlPanel").BroadcastMessage("cantUse", SendMessageOptions.DontRequireReceiver);
			}
		}
	}
	private IEnumerator CryDest()
	{
		if(GameObject.Find("baby_crying") != null)
		{
			GameObject delcry = GameObject.Find("baby_crying"); 
			for (var i=1.0f; i > 0.0f; i -= 0.05f) {
				delcry.GetComponent<AudioSource>().volume = i;
				yield return new WaitForSeconds(0.05f);
			}
			Destroy(delcry);
		}

	}
	

	private IEnumerator CryOff() {
		AudioSource audio = GameObject.Find("baby_crying").GetComponent<AudioSource> ();
		for (var i=1.0f; i > 0.0f; i -= 0.1f) {
			audio.volume = i;
			yield return new WaitForSeconds(0.05f);
		}
		audio.volume = 0f;
	}

	private IEnumerator CryOn() {
		AudioSource audio = GameObject.Find("baby_crying").GetComponent<AudioSource> ();
		for (var i=0.0f; i < 1.1f; i += 0.1f) {
			audio.volume = i;
			yield return new WaitForSeconds(0.05f);
		}
		audio.volume = 1f;
	}
	
	IEnumerator Screamer () {
		yield return new WaitForSeconds(2f);
			// Animation — это «скример»
			GameObject.Find ("womanScreamer").GetComponent<Animation>().Play("showWoman");
			
			//Воспроизводим «крик»
			GameObject.Find ("screamer").GetComponent<AudioSource>().Play();
			GameObject.Find ("Canvas").BroadcastMessage("DeadStart", SendMessageOptions.DontRequireReceiver);

	}
	
}
