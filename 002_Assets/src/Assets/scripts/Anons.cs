/*
 * Hooks four scene buttons to handlers when the object starts, sets the store button's image from
 * Resources, and picks label text by Inventory.lang. The handlers either return to the main menu
 * scene or open an external page.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Anons : MonoBehaviour {
	void Start(){
		// Each Find must locate an active object with this exact name and a Button on it, or the
		// call chain throws.
		GameObject.Find ("social").GetComponent<UnityEngine.UI.Button> ().onClick.AddListener (butSocial);
		GameObject.Find ("twitter").GetComponent<UnityEngine.UI.Button> ().onClick.AddListener (butTwitter);
		GameObject.Find ("store").GetComponent<UnityEngine.UI.Button> ().onClick.AddListener (butStore);
		GameObject.Find ("menu").GetComponent<UnityEngine.UI.Button> ().onClick.AddListener (butMenu);
		GameObject.Find("store").GetComponent<Image>().sprite = Resources.Load<Sprite>("Main/gp");
		// Values 1 to 4 each pick a text set; any other value keeps the labels' scene text.
		if (Inventory.lang == 1) {
			// The "menu" object carries both a Button and a Text.
			GameObject.Find("menu").GetComponent<Text>().text = "Меню";
			GameObject.Find("soon").GetComponent<Text>().text = "Подпишись чтобы не пропустить";
		} else if(Inventory.lang == 2) {
			GameObject.Find("menu").GetComponent<Text>().text = "Menu";
			GameObject.Find("soon").GetComponent<Text>().text = "Subscribe to do not miss";
		} else if(Inventory.lang == 3) {
			GameObject.Find("menu").GetComponent<Text>().text = "Menu";
			GameObject.Find("soon").GetComponent<Text>().text = "Abonne-toi pour ne pas rater";
		} else if(Inventory.lang == 4) {
			GameObject.Find("menu").GetComponent<Text>().text = "Menu";
			GameObject.Find("soon").GetComponent<Text>().text = "Abonnieren Sie nicht verpassen";
		}
	}
	void butMenu(){
		// The scene name must be included in the build settings.
		SceneManager.LoadScene ("MainScreen");
	}
	void butStore(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.examplegame");
	}
	void butSocial(){
		// Only value 1 opens the first page; every other value, including unset, opens the second.
		if(Inventory.lang == 1){
			Application.OpenURL("https://vk.com/examplegame");
		} else {
			Application.OpenURL("https://www.facebook.com/examplegame/");	
		}
	}
	void butTwitter(){
		Application.OpenURL("https://twitter.com/examplegame");
	}
}
