/*
 * Handles clicks on the janitor-room objects, choosing what to do from the clicked object's name,
 * so the same component can sit on each clickable sprite. Most branches first check whether an
 * inventory item is selected through inven.invObjName, then either act or broadcast a refusal to
 * ContrlPanel. Static counters in other classes carry progress between clicks: ButMsWoods.sawHore
 * moves the poster and lever puzzle through stages, ButMenu.GameProgress gates the box and its
 * key, and ButJanitor holds the lock, revolver and code-digit state. Effects reach the UI and the
 * inventory as broadcast message names, so receivers are matched by string and missing handlers
 * are skipped silently. Two coroutines add one-second delays after the hat or a box item is taken.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.Analytics;

public class butJanitorTouch : MonoBehaviour {

	/// <summary>
	/// Unity calls this when the pointer is pressed over this object's collider. The name tests are
	/// separate ifs, not else-ifs, but an object has one name, so at most one branch runs per
	/// click.
	/// </summary>
	void OnMouseDown () {
		if (gameObject.name == "janitors_icon") {
			// Both an empty string and null count as an empty hand; most branches below open with
			// the same test.
			if ((inven.invObjName == string.Empty ) || (inven.invObjName == null)) { //ЕСЛИ НЕТ ПРЕДМЕТОВ В РУКЕ
				// GameObject.Find returns only active objects, so an inactive or absent
				// ContrlPanel makes this call throw; DontRequireReceiver only covers a missing
				// handler.
				GameObject.Find ("ContrlPanel").BroadcastMessage("znack",SendMessageOptions.DontRequireReceiver);
			}			
			else { //ЕСЛИ ЕСТЬ ПРЕДМЕТ В РУКЕ
				GameObject.Find ("ContrlPanel").BroadcastMessage("cantUse",SendMessageOptions.DontRequireReceiver);
			}
		}
		
		
		if (gameObject.name == "hat") {
			if ((inven.invObjName == string.Empty ) || (inven.invObjName == null)) { //ЕСЛИ НЕТ ПРЕДМЕТОВ В РУКЕ
				// Six is the inventory capacity used in every take branch: with 0 to 5 items the
				// hat is taken, with 6 or more the invFull sound and message play instead.
				if (inven.invList.Count<6) { //ЕСЛИ ПОЛОЖИТЬ ПРЕДМЕТ В РУКУ
					// Sprite clicks are switched off before the take animation and stay off
					// through the delayed diary.
					GameObject.Find ("Script").BroadcastMessage ("colOff", SendMessageOptions.DontRequireReceiver); //ВЫКЛ КЛИКАБЕЛЬНОСТЬ СПРАЙТОВ
					
					//ПЕРЕМЕЩЕНИЕ ПРЕДМЕТА
					GameObject.Find ("hat").GetComponent<Animation>().Play("takeHat");
					//ЗВУК
					GameObject.Find("hatImpact").GetComponent<AudioSource>().Play();

					// Started by name, so the string must match the coroutine method; the diary
					// appears one second after the animation starts.
					StartCoroutine("showDiary");
				}
				
				//ВЫВОД СООБЩЕНИЙ
				else {
					//ЗВУК
					GameObject.Find("invFull").GetComponent<AudioSource>().Play();
					GameObject.Find ("ContrlPanel").BroadcastMessage("invFull",SendMessageOptions.DontRequireReceiver);
				}
			} //КОНЕЦ ЕСЛИ НЕТ ПРЕДМЕТОВ В РУКЕ
			else { //ЕСЛИ ЕСТЬ ПРЕДМЕТ В РУКЕ
				GameObject.Find ("ContrlPanel").BroadcastMessage("cantUse",SendMessageOptions.DontRequireReceiver);
			}
		}
		
			
		// The poster is a stage machine on ButMsWoods.sawHore: 0 shows the first look, 1 goes to
		// 2, 2 goes to 3, 3 tears the poster and goes to 4, 4 and 5 report a stuck lever, and 6
		// pulls it and goes to 7. Wet soda on the lever from stage 4 upward sets 6. At 7 and above
		// no empty-hand branch matches.
		if (gameObject.name == "picture") {
			if ((inven.invObjName == string.Empty ) || (inven.invObjName == null)) { //ЕСЛИ НЕТ ПРЕДМЕТОВ В РУКЕ
				// This branch leaves the stage unchanged, so repeated clicks at 0 keep showing the
				// first text; this method never sets the stage to 1.
				if (ButMsWoods.sawHore < 1) { //первый раз
					//ANALYTICS
					Analytics.CustomEvent("Push1JanitorPoster");

					// Inventory.lang picks the text: 1 Russian, 2 English, 3 French, 4 German. Any
					// other value sends no text at all.
					if (Inventory.lang == 1) {
						GameObject.Find ("ContrlPanel").BroadcastMessage("changeText","Постер с голой девушкой на каком-то диком звере. У нее привлекательные формы.",SendMessageOptions.DontRequireReceiver);
					}
					else if (Inventory.lang == 2) {
						GameObject.Find ("ContrlPanel").BroadcastMessage("changeText","A picture of a naked woman on some kind of a beast. She is attractive.",SendMessageOptions.DontRequireReceiver);
					}
					else if (Inventory.lang == 3) {
						GameObject.Find ("ContrlPanel").BroadcastMessage("changeText","Une photo d'une femme nue sur une sorte de bête. Elle est attirante.",SendMessageOptions.DontRequireReceiver);
					}
					else if (Inventory.lang == 4) {
						GameObject.Find ("ContrlPanel").BroadcastMessage("changeText","Poster mit nackten Frau auf einem wilden Tier. Das Mädchen hat eine attraktive Form.",SendMessageOptions.DontRequireReceiver);
					}
				}
				
				else if (ButMsWoods.sawHore == 1) { //посмотреть снова
					//ANALYTICS
					Analytics.CustomEvent("Push2JanitorPoster");

					// The stage is raised before the text is chosen, so an unmatched language
					// still advances the puzzle.
					ButMsWoods.sawHore = 2;
					if (Inventory.lang == 1) {
						GameObject.Find ("ContrlPanel").BroadcastMessage("changeText","Вы еще раз смотрите на постер. Картинка у вас в голове проясняется.",SendMessageOptions.DontRequireReceiver);				
					}
					else if (Inventory.lang == 2) {
						GameObject.Find ("ContrlPanel").BroadcastMessage("changeText","You observe the poster. Wait a minute...",SendMessageOptions.DontRequireReceiver);				
					}
					else if (Inventory.lang == 3) {
						GameObject.Find ("ContrlPanel").BroadcastMessage("changeText","Tu observes le poster. Attends une minute...",SendMessageOptions.DontRequireReceiver);				
					}
					else if (Inventory.lang == 4) {
						GameObject.Find ("ContrlPanel").BroadcastMessage("changeText","Sie suchen noch einmal auf das Plakat. Alles wird klar.",SendMessageOptions.DontRequireReceiver);				
					}
				}
				
				else if (ButMsWoods.sawHore == 2) { //посмотреть снова
					//ANALYTICS
					Analytics.CustomEvent("Push3JanitorPoster");

					ButMsWoods.sawHore = 3;
					if (Inventory.lang == 1) {
						GameObject.Find ("ContrlPanel").BroadcastMessage("changeText","Да это же Вавилонская блудница! Вы заметили, что постер немного вздут.",SendMessageOptions.DontRequireReceiver);								
					}
					else if (Inventory.lang == 2) {
						GameObject.Find ("ContrlPanel").BroadcastMessage("changeText","Oh! This is The Whore of Babylon. It's seems like the poster is shaking...",SendMessageOptions.DontRequireReceiver);								
					}
					else if (Inventory.lang == 3) {
						GameObject.Find ("ContrlPanel").BroadcastMessage("changeText","Oh! C'est La Putain de Babylone. On dirait que le poster trembler...",SendMessageOptions.DontRequireReceiver);								
					}
					else if (Inventory.lang == 4) {
						GameObject.Find ("ContrlPanel").BroadcastMessage("changeText","Ja, das ist die Hure von Babylon! Sie merken, dass das Plakat ein wenig geschwollen.",SendMessageOptions.DontRequireReceiver);		
					}
				}
				
				else if (ButMsWoods.sawHore == 3) { //ПОТРОГАТЬ
					//ANALYTICS
					Analytics.CustomEvent("OpenJanitorPoster");

					// Only the renderer is hidden; the collider stays on, which is how later
					// clicks on the same spot reach the lever stages.
					gameObject.GetComponent<SpriteRenderer>().enabled = false;
					ButMsWoods.sawHore = 4;
					
					if (Inventory.lang == 1) {
						GameObject.Find ("ContrlPanel").BroadcastMessage("changeText","Вы прикасаетесь к постеру. Ваша рука проваливается в стену, открывая виду старый ржавый переключатель.",SendMessageOptions.DontRequireReceiver);			
					}
					else if (Inventory.lang == 2) {
						GameObject.Find ("ContrlPanel").BroadcastMessage("changeText","You touch the poster and your arm rips through it. It's a hidden lever.",SendMessageOptions.DontRequireReceiver);			
					}
					else if (Inventory.lang == 3) {
						GameObject.Find ("ContrlPanel").BroadcastMessage("changeText","En touchant le poster, tu t'écorches le bras. Il s'agit d'un levier caché.",SendMessageOptions.DontRequireReceiver);			
					}
					else if (Inventory.lang == 4) {
						GameObject.Find ("ContrlPanel").BroadcastMessage("changeText","Sie berühren das Plakat. Ihre Hand fällt in eine Wand, um den Geist alten rostigen Umschalter öffnen.",SendMessageOptions.DontRequireReceiver);			
					}

					// The lever is a separate object revealed here; lever_off stays visible until
					// stage 6 swaps it for lever_on.
					GameObject.Find("lever_off").GetComponent<SpriteRenderer>().enabled = true;

					//ЗВУК СРЫВАНИЯ ПОСТЕРА
					GameObject.Find("tearPicture").GetComponent<AudioSource>().Play();
				}
				
				else if (ButMsWoods.sawHore < 6) { //попытаться дернуть рычаг
					if (Inventory.lang == 1) {			
						GameObject.Find ("ContrlPanel").BroadcastMessage("changeText","Вы с силой дергаете рычаг, но ржавчина крепко сцепила механизм.",SendMessageOptions.DontRequireReceiver);
					}
					else if (Inventory.lang == 2) {	
						GameObject.Find ("ContrlPanel").BroadcastMessage("changeText","You pull the lever, but it's stuck. Rust. You gotta remove the rust somehow.",SendMessageOptions.DontRequireReceiver);
					}
					else if (Inventory.lang == 3) {	
						GameObject.Find ("ContrlPanel").BroadcastMessage("changeText","Tu pousses le levier mais il est rouillé. La rouille. Tu dois enlever la rouille.",SendMessageOptions.DontRequireReceiver);
					}
					else if (Inventory.lang == 4) {	
						GameObject.Find ("ContrlPanel").BroadcastMessage("changeText","Sie ziehen Hebel, aber der Rost fest festgenagelt Mechanismus.",SendMessageOptions.DontRequireReceiver);
					}

					//ЗВУК ДЕРГАНИЯ РЫЧАГА
					GameObject.Find("leverStuck").GetComponent<AudioSource>().Play();
				}
				
				
				else if (ButMsWoods.sawHore == 6) { //ДЕРНУТЬ РЫЧАГ ЧИСТЫЙ
					//ANALYTICS
					Analytics.CustomEvent("OpenLadder");

					ButMsWoods.sawHore = 7;

					// With the collider off, the poster takes no further clicks, item branches
					// included.
					gameObject.GetComponent<BoxCollider2D>().enabled = false;
					
					if (Inventory.lang == 1) {
						GameObject.Find ("ContrlPanel").BroadcastMessage("changeText","Теперь рычаг поддается, вы слышите грохот в коридоре.",SendMessageOptions.DontRequireReceiver);			
					}
					else if (Inventory.lang == 2) {
						GameObject.Find ("ContrlPanel").BroadcastMessage("changeText","You pull the lever and hear a noise in the corridor. Something has fallen.",SendMessageOptions.DontRequireReceiver);			
					}
					else if (Inventory.lang == 3) {
						GameObject.Find ("ContrlPanel").BroadcastMessage("changeText","Tu tires un levier et tu entends un bruit dans le couloir. Quelque chose vient de tomber.",SendMessageOptions.DontRequireReceiver);			
					}
					else if (Inventory.lang == 4) {
						GameObject.Find ("ContrlPanel").BroadcastMessage("changeText","Nun sind die Hebel bewegt. Sie hören das Rauschen auf dem Flur.",SendMessageOptions.DontRequireReceiver);			
					}
					// GameProgress is set to 15 here, the same counter the box branches compare
					// against 10 and 11.
					ButMenu.GameProgress = 15;
					GameObject.Find("lever_on").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("lever_off").GetComponent<SpriteRenderer>().enabled = false;

					//ЗВУК ДЕРГАНИЯ POSLE RZHAVCHINY
					GameObject.Find("leverSwitch").GetComponent<AudioSource>().Play();
					//ЗВУК ЛЕСТНИЦЫ
					GameObject.Find("ladderFall").GetComponent<AudioSource>().Play();

					
				}
			} //КОНЕЦ ЕСЛИ НЕТ ПРЕДМЕТОВ В РУКЕ
			
			else { //ЕСЛИ ЕСТЬ ПРЕДМЕТ В РУКЕ
				// Item branches require a stage above 3, that is, the lever already uncovered. Dry
				// soda only produces a message and is not removed.
				if ((inven.invObjName == "Soda") && (ButMsWoods.sawHore > 3)) {				
				if (Inventory.lang == 1) {
					GameObject.Find ("ContrlPanel").BroadcastMessage("changeText","Сода сыпется сквозь механизм на пол, в таком состоянии она не сработает.",SendMessageOptions.DontRequireReceiver);
				}
				else if (Inventory.lang == 2) {
					GameObject.Find ("ContrlPanel").BroadcastMessage("changeText","The soda just went through. It's no use in its current condition.",SendMessageOptions.DontRequireReceiver);
				}
				else if (Inventory.lang == 3) {
					GameObject.Find ("ContrlPanel").BroadcastMessage("changeText","Le soda est passé à travers. Il n'est pas utile dans de telles conditions...",SendMessageOptions.DontRequireReceiver);
				}
				else if (Inventory.lang == 4) {
						GameObject.Find ("ContrlPanel").BroadcastMessage("changeText","Soda strömt durch den Mechanismus des Fußbodens, es funktioniert nicht in diesem Zustand.",SendMessageOptions.DontRequireReceiver);
				}
			}
			else if ((inven.invObjName == "SodaWet") && (ButMsWoods.sawHore > 3)) {
				//ANALYTICS
				Analytics.CustomEvent("LeverSodaWet");

				// DelItem receives a two-element array: the item name and its inventory number as
				// a string.
				object[] tempStorage = new object[2];
				tempStorage[0] = "SodaWet";
				
				// Every entry named SodaWet is visited, so with several the last one's number is
				// kept; with none, the second element stays null.
				inven.invList.ForEach(delegate(invBase item) {
					if (item.invObjName == "SodaWet") {
						tempStorage[1] = string.Empty + item.invObjNum;
					}
				});
				// FindWithTag returns one object tagged inv, and BroadcastMessage reaches it and
				// all its children.
				GameObject.FindWithTag("inv").BroadcastMessage("DelItem", tempStorage, SendMessageOptions.DontRequireReceiver);
				
				if (Inventory.lang == 1) {
					GameObject.Find ("ContrlPanel").BroadcastMessage("changeText","Сода медленно разъедает ржавчину. Кажется, что теперь рычаг возможно повернуть.",SendMessageOptions.DontRequireReceiver);
				}
				else if (Inventory.lang == 2) {
					GameObject.Find ("ContrlPanel").BroadcastMessage("changeText","The soda cleans off the rust. The lever seems to work now.",SendMessageOptions.DontRequireReceiver);
				}
				else if (Inventory.lang == 3) {
					GameObject.Find ("ContrlPanel").BroadcastMessage("changeText","Le soda a enlevé la rouille. Le levier semble maintenant marcher.",SendMessageOptions.DontRequireReceiver);
				}
				else if (Inventory.lang == 4) {
					GameObject.Find ("ContrlPanel").BroadcastMessage("changeText","Soda isst langsam den Rost entfernt. Es scheint, dass es nun möglich ist, den Hebel zu drehen.",SendMessageOptions.DontRequireReceiver);
				}

				// The fizz sound plays after the text; the stage change follows it.
				GameObject.Find("leverFizz").GetComponent<AudioSource>().Play();

				// Setting 6 lets the next empty-hand click reach the pull branch.
				ButMsWoods.sawHore = 6;
			}
			else {
				GameObject.Find ("ContrlPanel").BroadcastMessage("cantUse",SendMessageOptions.DontRequireReceiver);
			}
			}
		}
		
		
		// Opens the box close-up. With GameProgress below 10 the locked view with its three locks
		// is built here; from 10 upward Script's openShkat handler is asked to show the open box
		// instead.
		if (gameObject.name == "shkatoolka") {
			if ((inven.invObjName == string.Empty ) || (inven.invObjName == null)) { //ЕСЛИ НЕТ ПРЕДМЕТОВ В РУКЕ					
				// Sprite clicks are disabled, the inventory hidden and the scene blurred before
				// either view appears; shkatClose and shkatOpen undo the blur and clickability.
				GameObject.Find ("Script").BroadcastMessage ("colOff", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("Inventory").BroadcastMessage ("hide", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("ContrlPanel").BroadcastMessage ("blurAll", SendMessageOptions.DontRequireReceiver);

				if (ButMenu.GameProgress < 10) {
					
					GameObject.Find("shkatClose").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("shkatClose").GetComponent<PolygonCollider2D>().enabled = true;
					
					// Each lock shows variant 1 while its ButJanitor.openLock flag is 0 and
					// variant 2 for any other value; shkatClose repeats this test to hide
					// whichever sprite was shown.
					if (ButJanitor.openLock1 == 0) {
						GameObject.Find("1lock1").GetComponent<SpriteRenderer>().enabled = true;
					}
					else {
						GameObject.Find("1lock2").GetComponent<SpriteRenderer>().enabled = true;
					}
					
					if (ButJanitor.openLock2== 0) {
						GameObject.Find("2lock1").GetComponent<SpriteRenderer>().enabled = true;
					}
					else {
						GameObject.Find("2lock2").GetComponent<SpriteRenderer>().enabled = true;
					}
					
					if (ButJanitor.openLock3 == 0) {
						GameObject.Find("3lock1").GetComponent<SpriteRenderer>().enabled = true;
					}
					else {
						GameObject.Find("3lock2").GetComponent<SpriteRenderer>().enabled = true;
					}
					
					// butOn is broadcast after the sprites are enabled; shkatClose sends the
					// matching butOff.
					GameObject.Find ("Script").BroadcastMessage ("butOn", SendMessageOptions.DontRequireReceiver);
				}					
				else {
					GameObject.Find ("Script").BroadcastMessage ("openShkat", SendMessageOptions.DontRequireReceiver);
				}
			}			
			else { //ЕСЛИ ЕСТЬ ПРЕДМЕТ В РУКЕ
				GameObject.Find ("ContrlPanel").BroadcastMessage("cantUse",SendMessageOptions.DontRequireReceiver);
			}
		}		
		
		
		// Closes the locked view, mirroring the shkatoolka branch step for step, with the lock
		// variants picked from the current flags by the same test.
		if (gameObject.name == "shkatClose") {
			if ((inven.invObjName == string.Empty ) || (inven.invObjName == null)) { //ЕСЛИ НЕТ ПРЕДМЕТОВ В РУКЕ
				GameObject.Find("shkatClose").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("shkatClose").GetComponent<PolygonCollider2D>().enabled = false;
				GameObject.Find ("ContrlPanel").BroadcastMessage("blurOff",SendMessageOptions.DontRequireReceiver);
				
				if (ButJanitor.openLock1 == 0) {
					GameObject.Find("1lock1").GetComponent<SpriteRenderer>().enabled = false;
				}
				else {
					GameObject.Find("1lock2").GetComponent<SpriteRenderer>().enabled = false;
				}
				
				if (ButJanitor.openLock2== 0) {
					GameObject.Find("2lock1").GetComponent<SpriteRenderer>().enabled = false;
				}
				else {
					GameObject.Find("2lock2").GetComponent<SpriteRenderer>().enabled = false;
				}
				
				if (ButJanitor.openLock3 == 0) {
					GameObject.Find("3lock1").GetComponent<SpriteRenderer>().enabled = false;
				}
				else {
					GameObject.Find("3lock2").GetComponent<SpriteRenderer>().enabled = false;
				}

				// colOn restores the sprite clicks turned off when the box view opened.
				GameObject.Find ("Script").BroadcastMessage ("colOn", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("Script").BroadcastMessage ("butOff", SendMessageOptions.DontRequireReceiver);
			}			
			else { //ЕСЛИ ЕСТЬ ПРЕДМЕТ В РУКЕ
				GameObject.Find ("ContrlPanel").BroadcastMessage("cantUse",SendMessageOptions.DontRequireReceiver);
			}
		}
		


		
		
		// Closes the open box. Items are hidden with it only while they are still inside: the key
		// while GameProgress is below 11, the revolver while ButJanitor.revolver is 0.
		if (gameObject.name == "shkatOpen") {
			if ((inven.invObjName == string.Empty ) || (inven.invObjName == null)) { //ЕСЛИ НЕТ ПРЕДМЕТОВ В РУКЕ
				GameObject.Find("shkatOpen").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("shkatOpen").GetComponent<PolygonCollider2D>().enabled = false;
				GameObject.Find ("ContrlPanel").BroadcastMessage("blurOff",SendMessageOptions.DontRequireReceiver);
				
				GameObject.Find ("Script").BroadcastMessage ("colOn", SendMessageOptions.DontRequireReceiver);
				// Taking the key sets GameProgress to 11, so from then on this check leaves the
				// key's sprite and collider as they are.
				if (ButMenu.GameProgress < 11) {
					GameObject.Find("203_key").GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("203_key").GetComponent<BoxCollider2D>().enabled = false;
				}
				if (ButJanitor.revolver == 0) {
					GameObject.Find("gunstar").GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("gunstar").GetComponent<BoxCollider2D>().enabled = false;
				}

			}			
			else { //ЕСЛИ ЕСТЬ ПРЕДМЕТ В РУКЕ
				GameObject.Find ("ContrlPanel").BroadcastMessage("cantUse",SendMessageOptions.DontRequireReceiver);
			}
		}
		
		
		// Taking the key is refused when the inventory holds 6 or more items or when an item is
		// selected, the same rules as the hat.
		if (gameObject.name == "203_key") {
			if ((inven.invObjName == string.Empty ) || (inven.invObjName == null)) { //ЕСЛИ НЕТ ПРЕДМЕТОВ В РУКЕ					
				if (inven.invList.Count<6) { //ЕСЛИ ПОЛОЖИТЬ ПРЕДМЕТ В РУКУ
					//ANALYTICS
					Analytics.CustomEvent("TakeHoreKey");

					// The open-box collider is switched off so clicks during the take animation
					// can't hit the shkatOpen close branch; waitKeyRevolver turns it back on one
					// second later.
					GameObject.Find("shkatOpen").GetComponent<PolygonCollider2D>().enabled = false;
					StartCoroutine("waitKeyRevolver");
					//ДАЕМ ПРЕДМЕТ
					GameObject.FindWithTag("inv").BroadcastMessage("AddItem", "KeyHore",SendMessageOptions.DontRequireReceiver);
					// GameProgress 11 marks the key as taken for the shkatOpen check.
					ButMenu.GameProgress = 11;
					//ПЕРЕМЕЩЕНИЕ ПРЕДМЕТА
					GetComponent<Animation>().Play("takeKeyHore");
				}			
				else {
					//ВЫВОД СООБЩЕНИЙ
					GameObject.Find("invFull").GetComponent<AudioSource>().Play();
					GameObject.Find ("ContrlPanel").BroadcastMessage("invFull",SendMessageOptions.DontRequireReceiver);
				}
			} //КОНЕЦ ЕСЛИ НЕТ ПРЕДМЕТОВ В РУКЕ
			
			else { //ЕСЛИ ЕСТЬ ПРЕДМЕТ В РУКЕ
				GameObject.Find ("ContrlPanel").BroadcastMessage("cantUse",SendMessageOptions.DontRequireReceiver);
			}
		}
		
		
		// Same flow as the key, but the taken flag is ButJanitor.revolver set to 1, which
		// shkatOpen reads.
		if (gameObject.name == "gunstar") {
			if ((inven.invObjName == string.Empty ) || (inven.invObjName == null)) { //ЕСЛИ НЕТ ПРЕДМЕТОВ В РУКЕ					
				if (inven.invList.Count<6) { //ЕСЛИ ПОЛОЖИТЬ ПРЕДМЕТ В РУКУ
					//ANALYTICS
					Analytics.CustomEvent("TakeGun");

					GameObject.Find("shkatOpen").GetComponent<PolygonCollider2D>().enabled = false;
					StartCoroutine("waitKeyRevolver");
					//ДАЕМ ПРЕДМЕТ
					GameObject.FindWithTag("inv").BroadcastMessage("AddItem", "Revolver",SendMessageOptions.DontRequireReceiver);
					ButJanitor.revolver = 1;
					//ПЕРЕМЕЩЕНИЕ ПРЕДМЕТА
					GetComponent<Animation>().Play("takeRevolver");
				}			
				else {
					//ВЫВОД СООБЩЕНИЙ
					GameObject.Find("invFull").GetComponent<AudioSource>().Play();
					GameObject.Find ("ContrlPanel").BroadcastMessage("invFull",SendMessageOptions.DontRequireReceiver);
				}
			} //КОНЕЦ ЕСЛИ НЕТ ПРЕДМЕТОВ В РУКЕ
			
			else { //ЕСЛИ ЕСТЬ ПРЕДМЕТ В РУКЕ
				GameObject.Find ("ContrlPanel").BroadcastMessage("cantUse",SendMessageOptions.DontRequireReceiver);
			}
		}

		
		

		// Each code wheel steps through 0 to 9 and wraps: 4 becomes 5, 9 becomes 0. The wheel
		// branches have no empty-hand test, so they react whatever item is selected.
		if (gameObject.name == "1num") { //1 ЦИФРА
			if (ButJanitor.shkatCode1 < 9) {
				ButJanitor.shkatCode1 ++;
			}
			else {
				ButJanitor.shkatCode1 = 0;
			}
			// Concatenating with an empty string turns the int into the text shown on the wheel.
			GameObject.Find ("num1Text").GetComponent<Text>().text = string.Empty + ButJanitor.shkatCode1;
			
			//ЗВУК КЛИКА ЗАМКА
			GameObject.Find("lockHit").GetComponent<AudioSource>().Play();
			// checkCode is broadcast after every step, so the combination is tested on each
			// change, not on a separate submit.
			GameObject.Find ("Script").BroadcastMessage ("checkCode", SendMessageOptions.DontRequireReceiver);
		}

		
		// Same wrap and check as the first wheel, on the second digit and its own text.
		if (gameObject.name == "2num") { //2 ЦИФРА
			if (ButJanitor.shkatCode2 < 9) {
				ButJanitor.shkatCode2 ++;
			}
			else {
				ButJanitor.shkatCode2 = 0;
			}
			GameObject.Find ("num2Text").GetComponent<Text>().text = string.Empty + ButJanitor.shkatCode2;
			
			//ЗВУК КЛИКА ЗАМКА
			GameObject.Find("lockHit").GetComponent<AudioSource>().Play();
			GameObject.Find ("Script").BroadcastMessage ("checkCode", SendMessageOptions.DontRequireReceiver);
		}

		
		// Same wrap and check, on the third digit.
		if (gameObject.name == "3num") { //3 ЦИФРА
			if (ButJanitor.shkatCode3 < 9) {
				ButJanitor.shkatCode3 ++;
			}
			else {
				ButJanitor.shkatCode3 = 0;
			}
			GameObject.Find ("num3Text").GetComponent<Text>().text = string.Empty + ButJanitor.shkatCode3;
			
			//ЗВУК КЛИКА ЗАМКА
			GameObject.Find("lockHit").GetComponent<AudioSource>().Play();
			GameObject.Find ("Script").BroadcastMessage ("checkCode", SendMessageOptions.DontRequireReceiver);
		}
		
		
		// Same wrap and check, on the fourth digit.
		if (gameObject.name == "4num") { //4 ЦИФРА
			if (ButJanitor.shkatCode4 < 9) {
				ButJanitor.shkatCode4 ++;
			}
			else {
				ButJanitor.shkatCode4 = 0;
			}
			GameObject.Find ("num4Text").GetComponent<Text>().text = string.Empty + ButJanitor.shkatCode4;
			
			//ЗВУК КЛИКА ЗАМКА
			GameObject.Find("lockHit").GetComponent<AudioSource>().Play();
			GameObject.Find ("Script").BroadcastMessage ("checkCode", SendMessageOptions.DontRequireReceiver);
		}

	}
	
	
	/// <summary>
	/// Runs after the hat is taken; sprite clicks were switched off before it started.
	/// </summary>
	IEnumerator showDiary() {
		// WaitForSeconds counts scaled time, so the diary waits one second of game time.
		yield return new WaitForSeconds(1);
		GameObject.Find ("Inventory").BroadcastMessage ("hide", SendMessageOptions.DontRequireReceiver);
		GameObject.Find ("ContrlPanel").BroadcastMessage ("blurAll", SendMessageOptions.DontRequireReceiver);
		// The value 3 is passed through unchanged as the showDiary argument.
		GameObject.Find ("ContrlPanel").BroadcastMessage("showDiary",3,SendMessageOptions.DontRequireReceiver);
		//ЗВУК ПЕРЕЛИСТЫВАНИЯ СТРАНИЦ
		GameObject.Find("paperFlip").GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Shared by the key and revolver branches. If both are taken within a second, two instances
	/// run, and each one only re-enables the collider.
	/// </summary>
	IEnumerator waitKeyRevolver() {
		yield return new WaitForSeconds(1);
		GameObject.Find("shkatOpen").GetComponent<PolygonCollider2D>().enabled = true;
	}
	
}
