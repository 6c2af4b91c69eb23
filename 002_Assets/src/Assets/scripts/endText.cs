/*
 * Runs the ending screen from two counters. wakeUp selects one of three lines, written to textCar
 * in the language given by Inventory.lang (1 to 4). titles selects one of five credit lines, and
 * each of those also sends an analytics event. The text methods only write the line for the
 * current counter, and the matching next methods advance it. When wakeUp reaches 3, this animation
 * stops and the diary is shown; when titles reaches 5, the closing menu is set up.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using UnityEngine.Analytics;

public class endText : MonoBehaviour {
	/// <summary>
	/// Index of the wake-up line: 0 to 2 have text, and 3 ends that part.
	/// </summary>
	int wakeUp = 0;
	int titles = 0;
	/// <summary>
	/// Writes nothing when wakeUp is 3 or more, or when Inventory.lang is outside 1 to 4, so the
	/// previous text stays.
	/// </summary>
	void textWakeUp() {
		if(wakeUp==0) {
			if(Inventory.lang == 1) {
				GameObject.Find("textCar").GetComponent<Text>().text="Вы приходите в сознание и понимаете, что ужас позади. Мотор автомобиля тихо работает, унося вас прочь от кошмара.";
			}
			if(Inventory.lang == 2) {
				GameObject.Find("textCar").GetComponent<Text>().text="You're awake. You realise that the nightmare is over. The car gently carries you away from the woods.";
			}
			if(Inventory.lang == 3) {
				GameObject.Find("textCar").GetComponent<Text>().text="Tu es réveillé. Tu te rends compte que ce cauchemar est terminé. Une voiture t'emmène loin de ces bois.";
			}
			if(Inventory.lang == 4) {
				GameObject.Find("textCar").GetComponent<Text>().text="Sie kommen, um das Bewusstsein und realisieren alle dahinter. Das Auto läuft leise, Wegnehmen Sie von dem Alptraum.";
			}
		}
		if(wakeUp==1) {
			if(Inventory.lang == 1) {
				GameObject.Find("textCar").GetComponent<Text>().text="Вам все равно куда ехать, главное подальше отсюда. Вы наконец можете расслабиться и устраиваетесь поудобней на мягком сидении автомобиля.";
			}
			if(Inventory.lang == 2) {
				GameObject.Find("textCar").GetComponent<Text>().text="You don't care where to go. You've escaped that cursed house, that's all that's important.";
			}
			if(Inventory.lang == 3) {
				GameObject.Find("textCar").GetComponent<Text>().text="Tu te fiches où aller. Tu t'es échappé de cette maudite maison, c'est ce qui est le plus important.";
			}
			if(Inventory.lang == 4) {
				GameObject.Find("textCar").GetComponent<Text>().text="Sie kümmern sich nicht, wohin sie gehen, die Hauptsache hier raus. Sie können endlich entspannen und ruhig auf dem weichen Sitz des Autos sitzen.";
			}
		}
		if(wakeUp==2) {
			if(Inventory.lang == 1) {
				GameObject.Find("textCar").GetComponent<Text>().text="Перед тем как провалится в сон, ваша рука нащупываете бумажку. Она исписана с двух сторон.";
			}
			if(Inventory.lang == 2) {
				GameObject.Find("textCar").GetComponent<Text>().text="After falling asleep again you notice a paper sheet near you, it's completely worn out.";
			}
			if(Inventory.lang == 3) {
				GameObject.Find("textCar").GetComponent<Text>().text="Après t'être endormi de nouveau, tu remarques une feuille de papier à côté de toi. Elle est complètement usée.";
			}
			if(Inventory.lang == 4) {
				GameObject.Find("textCar").GetComponent<Text>().text="Bevor du einschläfst, fühlt sich den Arm ein Stück Papier.\nEr ist mit zwei Seiten bemalt.";
			}
		}
	}

	void nextTextWakeUp() {
		wakeUp+=1;
		// Happens once, on the step from 2 to 3. showDiary5 is broadcast to ContrlPanel and its
		// children, and it gives no error if none of them has that method.
		if(wakeUp==3) {
			GetComponent<Animation>().Stop();
			GameObject.Find("ContrlPanel").BroadcastMessage("showDiary5", SendMessageOptions.DontRequireReceiver);
			GameObject.Find("paperFlip").GetComponent<AudioSource>().Play();
		}
	}

	/// <summary>
	/// Values 0 to 4 each show one line and send their own analytics event; other values change
	/// nothing.
	/// </summary>
	void textTitles() {
		if(titles==0) {
			Analytics.CustomEvent("Show1Titles");
			GameObject.Find("textCar").GetComponent<Text>().text="a game by lantern crew";
		}
		if(titles==1) {
			Analytics.CustomEvent("Show2Titles");
			GameObject.Find("textCar").GetComponent<Text>().text="gfx/music - Mira Stone\n\nprogramming - Oleg Brandt\n\nvoice - Mira Stone/Tom Hale";
		}
		if(titles==2) {
			Analytics.CustomEvent("Show3Titles");
			GameObject.Find("textCar").GetComponent<Text>().text="English editor & our No.1 Fan - Nick Shore\n\nDeutsch - Anna Feld\n\nFrench - Leo Marchand";
		}
		if(titles==3) {
			Analytics.CustomEvent("Show4Titles");
			GameObject.Find("textCar").GetComponent<Text>().text="thanks for playing";
		}
		if(titles==4) {
			Analytics.CustomEvent("Show5Titles");
			GameObject.Find("textCar").GetComponent<Text>().text="this is not, The End..";
		}
	}

	void nextTextTitles() {
		titles+=1;
		// On the step from 4 to 5, this saves level 22 to PlayerPrefs and attaches the four button
		// handlers. It also sets the store icon to the sprite loaded from Main/gp and writes the
		// captions for the language. Last, it stops this animation and starts the woods and arm
		// animations.
		if(titles==5) {
			Analytics.CustomEvent("ShowAnons");
			PlayerPrefs.SetInt("level", 22);
			// The handlers are attached here and not in Start, so they take effect only after the
			// credits have run out.
			GameObject.Find("social").GetComponent<UnityEngine.UI.Button> ().onClick.AddListener(butSocial);
			GameObject.Find("twitter").GetComponent<UnityEngine.UI.Button> ().onClick.AddListener(butTwitter);
			GameObject.Find("store").GetComponent<UnityEngine.UI.Button> ().onClick.AddListener(butStore);
			GameObject.Find("menu").GetComponent<UnityEngine.UI.Button> ().onClick.AddListener(butMenu);
			GameObject.Find("store").GetComponent<Image>().sprite = Resources.Load<Sprite>("Main/gp");
			if(Inventory.lang == 1) {
				GameObject.Find("menu").GetComponent<Text>().text="Меню";
				GameObject.Find("soon").GetComponent<Text>().text="Подпишись чтобы не пропустить";
			}
			// Languages 2 to 4 share the caption Menu; only the subscribe line differs.
			if(Inventory.lang == 2) {
				GameObject.Find("menu").GetComponent<Text>().text="Menu";
				GameObject.Find("soon").GetComponent<Text>().text="Subscribe to do not miss";
			}
			if(Inventory.lang == 3) {
				GameObject.Find("menu").GetComponent<Text>().text="Menu";
				GameObject.Find("soon").GetComponent<Text>().text="Abonne-toi pour ne pas rater";
			}
			if(Inventory.lang == 4) {
				GameObject.Find("menu").GetComponent<Text>().text="Menu";
				GameObject.Find("soon").GetComponent<Text>().text="Abonnieren Sie nicht verpassen";
			}
			GetComponent<Animation>().Stop();
			GameObject.Find("woods").GetComponent<Animation>().Play("showWoods2");
			GameObject.Find("arm").GetComponent<Animation>().Play("armRotate");
		}
	}

	void butMenu() {
		UnityEngine.SceneManagement.SceneManager.LoadScene("MainScreen");
	}

	void butStore() {
		Application.OpenURL("https://store.example/apps/details?id=com.example.game");
	}

	/// <summary>
	/// Language 1 opens the first community page; any other value of Inventory.lang opens the
	/// second.
	/// </summary>
	void butSocial() {
		if(Inventory.lang == 1) {
			Application.OpenURL("https://community-ru.example/game");
		}
		else {
			Application.OpenURL("https://community.example/game/");
		}

	}
	void butTwitter() {
		Application.OpenURL("https://microblog.example/game");
	}
}
