/*
 * Captions for the pram close-up. It draws a fixed box and picks one text from crestHit.textBaby,
 * CrestHitColider.scane3text, Inventory.putingDoll, crestHit.crestInventory and
 * PuttingDoll.puttingDollText. Unlike TextBaby, the box is drawn even while hideText is set. Start
 * raises Inventory.inv1 each time the scene loads.
 */
using UnityEngine;

public class TextCrest : MonoBehaviour {
	public GUISkin Woods_gui;
	
		void Start () {
		Inventory.inv1 = true;		
	}
	
	void OnGUI () 
	{ 
		GUI.skin = Woods_gui; 
		GUIStyle G_Label = Woods_gui.GetStyle ("Label"); 
		// The label font scales with screen width through integer division by Inventory.LabelSize.
		G_Label.fontSize =  Screen.width/Inventory.LabelSize; 

		// On a 1920×1080 screen the box sits near (436, 885) with size about 1067×180.
		GUI.Box(new Rect( Screen.width/4.4f, Screen.height/1.22f, Screen.width/1.8f , Screen.height/6f ), string.Empty); 
		 
		// Without a doll placed and the doll not clicked, the three texts split on scane3text and
		// then textBaby. With scane3text set, the put-back text wins. Otherwise textBaby, set once
		// the crest is picked up, picks the taken text over the first-look text.
		if (Inventory.lang == 1 && crestHit.textBaby && !CrestHitColider.scane3text && !Inventory.putingDoll && !PuttingDoll.puttingDollText) {
			GUI.Label (new Rect( Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f , Screen.height/6.5f ), "Из коляски вы забрали ржавое распятие. При этом жуткий плач прекратился."); 
			}
	
		// scane3text is raised at the end of CrestHitColider's put-back fade and is never cleared
		// in the code shown.
		if (Inventory.lang == 1 && CrestHitColider.scane3text && !Inventory.putingDoll && !PuttingDoll.puttingDollText) {
			GUI.Label (new Rect( Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f , Screen.height/6.5f ), "Положив крест на место вы услышали скрип двери. По вашему телу прокатилась волна мурашек."); 
		}
		
		// The first-look text needs both textBaby and scane3text false, meaning the crest has not
		// yet been picked up.
		if (Inventory.lang == 1 && !Inventory.putingDoll && !CrestHitColider.scane3text && !crestHit.textBaby && !PuttingDoll.puttingDollText) {
			GUI.Label (new Rect( Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f , Screen.height/6.5f ), "Плач исходит прямо из коляски. В коляске вы видите ржавое распятие. Прислушавшись, вы так и не нашли источник звука."); 
		}
		
		if (Inventory.lang == 2 && crestHit.textBaby && !CrestHitColider.scane3text && !Inventory.putingDoll && !PuttingDoll.puttingDollText) {
			GUI.Label (new Rect( Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f , Screen.height/6.5f ), "You took a rusted crucifix from a pram, the crying stopped."); 
		}
		
		if (Inventory.lang == 2 && CrestHitColider.scane3text  && !Inventory.putingDoll && !PuttingDoll.puttingDollText) {
			GUI.Label (new Rect( Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f , Screen.height/6.5f ), "You hear a door squeak after placing a crucifix back.It sent chills down your spine."); 
		}
		
		if (Inventory.lang == 2 && !Inventory.putingDoll && !CrestHitColider.scane3text && !crestHit.textBaby && !PuttingDoll.puttingDollText) {
			GUI.Label (new Rect( Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f , Screen.height/6.5f ), "Crying is coming from the pram, you see a rusted crucifix, you can’t locate a source of the sound."); 
		}
		
		// With a doll placed, this needs the crest held. If the doll is placed but the crest is
		// not held, no label appears in this branch.
		if (Inventory.lang == 1 && Inventory.putingDoll && crestHit.crestInventory && !PuttingDoll.puttingDollText) {
			GUI.Label (new Rect( Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f , Screen.height/6.5f ), "Положив куклу в коляску вы услышали жуткий смех. Приготовясь к худшему вы поняли, что ничего страшного так и не произошло."); 
		}
		
		if (Inventory.lang == 2 && Inventory.putingDoll && crestHit.crestInventory && !PuttingDoll.puttingDollText) {
			GUI.Label (new Rect( Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f , Screen.height/6.5f ), "You hear a eery laugh. Expecting the worst you understand that nothing happened at all."); 
		}  
		
		 // Every other case requires puttingDollText to be false, so once the placed doll is
		 // clicked this message replaces all the others.
		 if (PuttingDoll.puttingDollText && Inventory.lang == 1) {  
			GUI.Label (new Rect( Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f , Screen.height/6.5f ), "Такое ощущение, что зрачки куклы зашевелились, от этой картины вас бросает в дрожь, вы не хотите больше трогать ее."); 
		} 
		 
		 if (PuttingDoll.puttingDollText && Inventory.lang == 2) {  
			GUI.Label (new Rect( Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f , Screen.height/6.5f ), "You feel that dolls pupils has expanded, this is really creepy. You don’t want to touch it anymore."); 
		} 
	}
}
