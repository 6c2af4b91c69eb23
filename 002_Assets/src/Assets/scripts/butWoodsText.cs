/*
 * Shows one of two endings as a series of captions in the "finalText" UI Text, in the language
 * chosen by Inventory.lang. Each ending keeps its own step counter. A text method writes the
 * caption for the current step, and the matching next method advances the counter, so the next
 * method must run between text calls for the story to move on. The shorter ending stops after
 * three captions: it broadcasts to the Canvas, plays the "deadShow" animation and destroys this
 * object. The longer one stops after nine captions by loading the scene "Scane20".
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using UnityEngine.Analytics;

/// <summary>
/// Keeps no cached references. Every caption write looks up "finalText" by name with
/// GameObject.Find, so an active object with that name and a Text component must exist whenever a
/// text method runs. Otherwise Find returns null and the GetComponent call throws.
/// </summary>
public class butWoodsText : MonoBehaviour {

	/// <summary>
	/// Step of the ending handled by textDemien and nextTextDemien. Values 0 to 2 pick a caption,
	/// and 3 finishes the ending.
	/// </summary>
	int demienDeath = 0;
	/// <summary>
	/// Step of the ending handled by textWoods and nextTextWoods. Values 0 to 8 pick a caption, and
	/// 9 loads the next scene.
	/// </summary>
	int woodsDeath = 0;

	/// <summary>
	/// Each step block tests the four language codes in turn. A lang value other than 1 to 4, or a
	/// step outside 0 to 2, writes nothing and leaves the caption already on screen.
	/// </summary>
	void textDemien() { //текст когда стреляем в демиена
		if(demienDeath==0) {
			// The same codes are used in every block: 1 Russian, 2 English, 3 French, 4 German.
			if(Inventory.lang == 1) {
				GameObject.Find("finalText").GetComponent<Text>().text="Вы чувствуете, что вас тащат куда-то и с силой забрасывают наверх.";
			}
			if(Inventory.lang == 2) {
				GameObject.Find("finalText").GetComponent<Text>().text="You feel someone drag you through the floor. He lift you up and threw you somewhere.";
			}
			if(Inventory.lang == 3) {
				GameObject.Find("finalText").GetComponent<Text>().text="Tu sens quelqu'un te traîner sur le plancher. Il te soulève et te jette quelque part.";
			}
			if(Inventory.lang == 4) {
				GameObject.Find("finalText").GetComponent<Text>().text="Haben Sie das Gefühl, dass jemand zieht man irgendwo und wirft mit Kraft nach oben.";
			}
		}
		if(demienDeath==1) {
			if(Inventory.lang == 1) {
				GameObject.Find("finalText").GetComponent<Text>().text="Резкая вонь не дает потерять сознание, но сил открыть глаза у вас нет.";
			}
			if(Inventory.lang == 2) {
				GameObject.Find("finalText").GetComponent<Text>().text="Your body is numb. You struggle to stay conscious.";
			}
			if(Inventory.lang == 3) {
				GameObject.Find("finalText").GetComponent<Text>().text="Ton corps est tout endolori, tu essayes de rester conscient.";
			}
			if(Inventory.lang == 4) {
				GameObject.Find("finalText").GetComponent<Text>().text="Der scharfe Geruch nicht verliert Sie das Bewusstsein, aber öffnen Sie Ihre Augen gibt es keine Kräfte."; 
			}
		}
		if(demienDeath==2) {
			if(Inventory.lang == 1) {
				GameObject.Find("finalText").GetComponent<Text>().text="Звук топора, вздымающегося над вами, прозвучал как приговор. Резкая боль и пустота...";
			}
			if(Inventory.lang == 2) {
				GameObject.Find("finalText").GetComponent<Text>().text="The sound of an axe blade being dragged wakes you up. You hear a swing. Sharp pain... Then, silence...";
			}
			if(Inventory.lang == 3) {
				GameObject.Find("finalText").GetComponent<Text>().text="Le son d'une hache, traînée sur le sol, te réveilles. Tu entends une balançoire. Une douleur aigüe... et le silence...";
			}
			if(Inventory.lang == 4) {
				GameObject.Find("finalText").GetComponent<Text>().text="Der Klang der Axt über Sie türmen, klang wie ein Todesurteil. Sharp Schmerz und Leere...";
			}
		}
	}

	/// <summary>
	/// Only moves the counter forward. The caption for the new step appears only when textDemien
	/// runs again afterwards.
	/// </summary>
	void nextTextDemien() {
		demienDeath+=1;
		// Example: starting from 0, the third call makes the counter 3. Step 3 has no caption, so
		// the ending finishes here instead of showing text.
		if(demienDeath==3) {
			// BroadcastMessage calls a method named butmetod on every component of the Canvas and
			// its children. DontRequireReceiver stops Unity from logging an error when none of
			// them defines it.
			GameObject.Find("Canvas").BroadcastMessage("butmetod", SendMessageOptions.DontRequireReceiver);
			// Relies on an Animation component on the Canvas that holds a clip named deadShow.
			GameObject.Find("Canvas").GetComponent<Animation>().Play("deadShow");
			// Destroying this GameObject throws away both counters, so neither ending can continue
			// from this instance afterwards.
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// Follows the same pattern as textDemien, but with nine steps, 0 to 8. An unknown language
	/// code or a step past 8 leaves the current caption unchanged.
	/// </summary>
	void textWoods() { //текст когда стреляем в вудса
		if(woodsDeath==0) {
			if(Inventory.lang == 1) {
				GameObject.Find("finalText").GetComponent<Text>().text="Вы стреляете в Вудса. Он издает демонический крик. Вы чувствуете, как земля уходит у вас из под ног.";
			}
			if(Inventory.lang == 2) {
				GameObject.Find("finalText").GetComponent<Text>().text="You shoot Mr.Woods as he utters a demonic cry. You feel the floor shaking.";
			}
			if(Inventory.lang == 3) {
				GameObject.Find("finalText").GetComponent<Text>().text="Tu tires sur M.Woods, il émet un cri démoniaque. Tu sens tout l'étage trembler.";
			}
			if(Inventory.lang == 4) {
				GameObject.Find("finalText").GetComponent<Text>().text="Sie schießen im Wodds. Er veröffentlicht ein dämonischer Schrei. Man fühlt sich wie der Boden Sie unter den Füßen verlässt.";
			}
		}
		if(woodsDeath==1) {
			if(Inventory.lang == 1) {
				GameObject.Find("finalText").GetComponent<Text>().text="Вы понимаете, что невидимая сила, словно взрывом, выбросила вас в окно. Вы падаете на листья и тут же бросаетесь бежать.";
			}
			if(Inventory.lang == 2) {
				GameObject.Find("finalText").GetComponent<Text>().text="You realise that an invisible force, like an explosion, throws you out of the window. You fall down on some leaves and rush away from the house.";
			}
			if(Inventory.lang == 3) {
				GameObject.Find("finalText").GetComponent<Text>().text="Tu réalises que cette force invisible, comme une explosion t'a éjecté par la fenêtre. Tu tombes sur un tas de feuilles et tu t'enfuis de cette maison.";
			}
			if(Inventory.lang == 4) {
				GameObject.Find("finalText").GetComponent<Text>().text="Eine unsichtbare Kraft, die Explosion warf sie aus dem Fenster. Sie fallen auf den Blättern und zu laufen.";
			}
		}
		if(woodsDeath==2) {
			if(Inventory.lang == 1) {
				GameObject.Find("finalText").GetComponent<Text>().text="Рассудок помутнен, вы бежите не замечая мира вокруг. Из последних сил рвете мышцы в агонии, убегая все дальше и дальше.";
			}
			if(Inventory.lang == 2) {
				GameObject.Find("finalText").GetComponent<Text>().text="Your mind is blinded as you run through the woods, without even seeing. You gather up all your will and tear your muscles in an attempt to escape this nightmare.";
			}
			if(Inventory.lang == 3) {
				GameObject.Find("finalText").GetComponent<Text>().text="Tu as l'esprit embrouillé, tu cours à travers les bois sans même regarder autour de toi. Tu rassembles tes dernières forces et déchires tes muscles pour essayer d'échapper à ce cauchemar.";
			}
			if(Inventory.lang == 4) {
				GameObject.Find("finalText").GetComponent<Text>().text="Sie laufen, ohne auf der ganzen Welt zu bemerken. Die letzte Anstrengung Sie Muskeln in Agonie zu reißen, läuft weiter und weiter.";
			}
		}
		if(woodsDeath==3) {
			if(Inventory.lang == 1) {
				GameObject.Find("finalText").GetComponent<Text>().text="Тьма заполоняет ваш разум. Вы уже начинаете cмиряться с неминуемым концом.";
			}
			if(Inventory.lang == 2) {
				GameObject.Find("finalText").GetComponent<Text>().text="Darkness fills your mind. You accept your terrible fate. This is the end for you.";
			}
			if(Inventory.lang == 3) {
				GameObject.Find("finalText").GetComponent<Text>().text="L'obscurité envahit ton esprit. Tu te résignes à ton terrible destin, c'est la fin pour toi."; 
			}
			if(Inventory.lang == 4) {
				GameObject.Find("finalText").GetComponent<Text>().text="Dunkelheit füllt Ihren Geist. Sie fast bis zum unvermeidlichen Ende versöhnt.";
			}
		}
		// From this step on, the captions describe the rescue rather than the escape. The
		// per-language lookup stays the same as in every earlier block.
		if(woodsDeath==4) {
			if(Inventory.lang == 1) {
				GameObject.Find("finalText").GetComponent<Text>().text="Вас пробуждает звук приближающегося автомобиля. Визг тормозов приводит вас в сознание.";
			}
			if(Inventory.lang == 2) {
				GameObject.Find("finalText").GetComponent<Text>().text="You hear a weak car noise. It is getting closer. The sound of brakes wakes you up.";
			}
			if(Inventory.lang == 3) {
				GameObject.Find("finalText").GetComponent<Text>().text="Tu entends un faible bruit de voiture. Elle se rapproche. Le crissement des freins te réveille.";
			}
			if(Inventory.lang == 4) {
				GameObject.Find("finalText").GetComponent<Text>().text="Du wachst auf den Klang eines herannahenden Auto. Quietschende Bremsen führt Sie im Auge behalten.";
			}
		}
		if(woodsDeath==5) {
			if(Inventory.lang == 1) {
				GameObject.Find("finalText").GetComponent<Text>().text="Мужчина торопливо выходит из машины и спешит к вам. Его голос эхом отражается у вас в голове.";
			}
			if(Inventory.lang == 2) {
				GameObject.Find("finalText").GetComponent<Text>().text="A man comes to you with haste, he helps you get up and leads you to his car.";
			}
			if(Inventory.lang == 3) {
				GameObject.Find("finalText").GetComponent<Text>().text="Un homme vient rapidement vers toi, il t'aide à te lever et te conduit à sa voiture.";
			}
			if(Inventory.lang == 4) {
				GameObject.Find("finalText").GetComponent<Text>().text="Der Mann eilte aus dem Auto und eilt zu ihr. Seine Stimme hallt in Ihrem Kopf.";
			}
		}
		if(woodsDeath==6) {
			if(Inventory.lang == 1) {
				GameObject.Find("finalText").GetComponent<Text>().text="Вы подаете ему руку, собрав последние силы, поднимаетесь с земли и напрявляетесь к машине.";
			}
			if(Inventory.lang == 2) {
				GameObject.Find("finalText").GetComponent<Text>().text="You take his hand, and using your last bit of energy, move your feet towards the car...";
			}
			if(Inventory.lang == 3) {
				GameObject.Find("finalText").GetComponent<Text>().text="Tu prends sa main, et utilises tes dernières forces pour bouger tes pieds vers la voiture...";
			}
			if(Inventory.lang == 4) {
				GameObject.Find("finalText").GetComponent<Text>().text="Sie geben ihm eine Hand, seine letzte Kraft zu sammeln, steigt aus dem Boden und dann zum Auto.";
			}
		}
		if(woodsDeath==7) {
			if(Inventory.lang == 1) {
				GameObject.Find("finalText").GetComponent<Text>().text="Мужчина аккуратно сажает вас на заднее сидение и поспешно уходит к водительскому месту.";
			}
			if(Inventory.lang == 2) {
				GameObject.Find("finalText").GetComponent<Text>().text="The man carefully puts you in the backseat, and goes to the driver seat.";
			}
			if(Inventory.lang == 3) {
				GameObject.Find("finalText").GetComponent<Text>().text="L'homme t'installe soigneusement sur la banquette arrière, et se met à la place du conducteur.";
			}
			if(Inventory.lang == 4) {
				GameObject.Find("finalText").GetComponent<Text>().text="Man sanft bringt Sie auf dem Rücksitz und eilte auf den Fahrersitz .";
			}

		}	
		// This is the last caption of this ending. The next advance makes the counter 9, which has
		// no caption and triggers the scene load instead.
		if(woodsDeath==8) {
			if(Inventory.lang == 1) {
				GameObject.Find("finalText").GetComponent<Text>().text="Вам не верится, что кошмар окончен.";
			}
			if(Inventory.lang == 2) {
				GameObject.Find("finalText").GetComponent<Text>().text="You can't believe it's finally over.";
			}
			if(Inventory.lang == 3) {
				GameObject.Find("finalText").GetComponent<Text>().text="Tu n'arrives pas à croire que ce cauchemar est fini."; 
			}
			if(Inventory.lang == 4) {
				GameObject.Find("finalText").GetComponent<Text>().text="Sie glauben nicht, dass der Alptraum vorbei ist.";
			}
		}
	}

	/// <summary>
	/// Like nextTextDemien, this only changes the counter. textWoods must be called again to show
	/// the new caption.
	/// </summary>
	void nextTextWoods() {
		woodsDeath+=1;
		// Example: starting from 0, the ninth call makes the counter 9 and the scene changes. The
		// eight calls before it only step through captions 1 to 8.
		if(woodsDeath==9) {
			// Loading by name needs a scene called Scane20 in the build settings. LoadScene in its
			// default single mode unloads the current scene, which also removes this object and
			// its counters.
			UnityEngine.SceneManagement.SceneManager.LoadScene("Scane20");
		}
	}


}
