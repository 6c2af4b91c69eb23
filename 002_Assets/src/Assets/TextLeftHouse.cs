/*
 * Each GUI pass draws the caption box under the picture beside the house and picks one narration
 * line from four static flags. ListHit.textlist and HookHit.texthook mark a note or hook just
 * taken. ButLeftHouse.texthookclear and textlistclear mark what was removed before returning.
 * HookHit's fade sets texthook, and ButLeftHouse's return coroutine clears both take flags and
 * sets the clear flags before loading the next scene. Inventory.lang 1 shows Russian and 2 shows
 * English; any other value leaves the box empty.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


public class TextLeftHouse : MonoBehaviour {//поочередный вывод текста под картинкой в зависимости от уже сделанных вами действий с предметами в левом доме
	public GUISkin Woods_gui;
	
	/// <summary>
	/// The label conditions exclude each other, so at most one label draws per frame. One needs
	/// texthook true and textlist false, and one needs the reverse. The other three need both
	/// false, with the clear flags at (true,false), (false,true) or (false,false). Other mixes,
	/// such as both clear flags true, leave the box empty.
	/// </summary>
	void OnGUI() {
		GUI.skin = Woods_gui;
		GUIStyle label = Woods_gui.GetStyle("Label");
		// fontSize changes the skin's shared style, so it is reset on every pass; otherwise the
		// smaller Russian size set below would carry over to later frames.
		label.fontSize = Screen.width/Inventory.LabelSize;
		// The box and labels scale with the screen. At 1920x1080 the box sits near 436,885 at
		// 1067x180, and the labels are inset near 468,900 at 1011x166.
		GUI.Box(new Rect((Screen.width/4.4f), Screen.height/1.22f, (Screen.width/1.8f), Screen.height/6f), string.Empty);
		if (Inventory.lang == 1) {
			// This test ignores textlistclear, so the hook text still shows after the note was
			// cleared.
			if (ListHit.textlist == false && HookHit.texthook == true && ButLeftHouse.texthookclear == false) {
				GUI.Label (new Rect (Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f,  Screen.height/6.5f), "Вы с трудом вытаскиваете из тела мясницкий крюк исполинских размеров, он порядком проржавел, вряд ли вы сможете им защитится в случае беды, но кто знает, может пригодится.");
			}
			if (ListHit.textlist == true && HookHit.texthook == false && ButLeftHouse.texthookclear == false && ButLeftHouse.textlistclear == false) {
				GUI.Label (new Rect (Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f,  Screen.height/6.5f), "Не приближайся гласит надпись, в вашей голове не укладывается, что за маньяк мог оставить эту записку.");
			}
			if (ListHit.textlist == false && HookHit.texthook == false && ButLeftHouse.texthookclear == true && ButLeftHouse.textlistclear == false) {
				GUI.Label (new Rect (Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f,  Screen.height/6.5f), "Тело источает ужасный запах, вас начинает тошнить. Вам кажется, что шорох в кустах становится громче. Вы стараетесь совладать со страхом и сохранять спокойствие.");
			}
			if (ListHit.textlist == false && HookHit.texthook == false && ButLeftHouse.texthookclear == false && ButLeftHouse.textlistclear == true) {
				GUI.Label (new Rect (Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f,  Screen.height/6.5f), "Записка белым пятном лежит в траве, еще немного и этот лес впитает ее как воду в свои необьятные земли, крюк все еще торчит из тела.");
			}
			// This uses integer division, so a 1180-pixel-wide screen gives 20. Only the Russian
			// opening text that follows uses this size; the English branch keeps the LabelSize
			// font.
			label.fontSize = Screen.width/59;
			if (ListHit.textlist == false && HookHit.texthook == false && ButLeftHouse.texthookclear == false && ButLeftHouse.textlistclear == false) {
				GUI.Label (new Rect (Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f,  Screen.height/6.5f), "Обойдя дом слева вы видите морозящую душу картину: человеческий торс, изуродованный и грязный, привязан к стволу дерева. В него вонзен мясницкий крюк с листом бумаги. Вы слышите странные шорохи в кустах, дальше только бесконечный лес.");
			}
		}
		if (Inventory.lang == 2) {
			if (ListHit.textlist == false && HookHit.texthook == false && ButLeftHouse.texthookclear == false && ButLeftHouse.textlistclear == false) {
				GUI.Label (new Rect (Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f,  Screen.height/6.5f), "Left path leaves you with a mutilated dead body attached to a tree. A meat hook sticks from it, you see a note on a body. You're shaking. Behind a tree you see an endless woods.");
			}
			if (ListHit.textlist == false && HookHit.texthook == true && ButLeftHouse.texthookclear == false) {
				GUI.Label (new Rect (Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f,  Screen.height/6.5f), "You hardly pull out a hook from a body, it's too rusty to be a self-defence weapon, but may come in handy.");
			}
			if (ListHit.textlist == true && HookHit.texthook == false && ButLeftHouse.texthookclear == false && ButLeftHouse.textlistclear == false) {
				GUI.Label (new Rect (Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f,  Screen.height/6.5f), "A note says <STAY AWAY>, this is not the best thing to find in a cold dark forest..");
			}
			if (ListHit.textlist == false && HookHit.texthook == false && ButLeftHouse.texthookclear == true && ButLeftHouse.textlistclear == false) {
				GUI.Label (new Rect (Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f,  Screen.height/6.5f), "Body smells rotten, you can't stand it anymore, you got to move on.");
			}
			if (ListHit.textlist == false && HookHit.texthook == false && ButLeftHouse.texthookclear == false && ButLeftHouse.textlistclear == true) {
				GUI.Label (new Rect (Screen.width/4.1f, Screen.height/1.2f, Screen.width/1.9f,  Screen.height/6.5f), "A note slip and fall to the grass, better leave it here I guess.");
			}
		}
	}
}
