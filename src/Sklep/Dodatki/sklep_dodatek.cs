/*
 * Drives one add-on shop entry. Awake adjusts the price and loads the description. aktualizuj
 * derives a state from 0 to 3 from PlayerPrefs and shows the matching price label and button
 * material. klikniecie changes the stored data only in state 1 or 2, then messages every object
 * tagged aktualizacja so that all entries re-read the currency and counts.
 */
using UnityEngine;

public class sklep_dodatek : MonoBehaviour {
	public string id;
	public int cena;
	public GameObject obrazek;
	public GameObject przycisk;
	public wartosc_licznik sklep_cena;
	public TextMesh opis;
	public int stan = 0; // 0 - nie mozna kupic, 1 - mozna kupic, 2 - zakupiony, 3 - uzywany

// Wczytywanie danych
	void Awake () {
		if (PlayerPrefs.GetInt("instant_bonus", 0) == 1) {
			// With instant_bonus set, the price drops by 1000 before any display or check; Awake
			// runs once per load, so the discount applies once.
			cena = cena - 1000;
		}
		
		opis.text = (Resources.Load("teksty/dodatek/"+id) as TextAsset).text;
		aktualizuj();
	}
	
// Aktualizacja
	void aktualizuj() {
		// The price is shown first, and the Used and Owned branches then overwrite it with a text
		// label.
		sklep_cena.aktualizuj(cena);

		// The checks run in priority order, so an active add-on reports Used even when spare
		// copies are owned.
		if (PlayerPrefs.GetInt("dodatek_"+id, 0) == 1) { // uzywany
			stan = 3;
			sklep_cena.aktualizuj(0, "Used");
		}
		else if (PlayerPrefs.GetInt("dodatek_"+id+"_ilosc", 0) >= 1) { // zakupiony
			stan = 2;
			sklep_cena.aktualizuj(0, "Owned: "+PlayerPrefs.GetInt("dodatek_"+id+"_ilosc", 0));
		}
		else if (cena <= PlayerPrefs.GetInt("waluta", 0)) { // mozna kupic
			stan = 1;
		}
		else { // nie mozna kupic
			stan = 0;
		}
		
		// The material name is the state number; for example, przyciski/dodatek/1 is used for a
		// buyable entry.
		przycisk.renderer.material = Resources.Load("przyciski/dodatek/"+stan) as Material;
		obrazek.renderer.material = Resources.Load("miniatury/dodatek/"+id) as Material;
	}
	
// Przycisk
	public void klikniecie() {
		if (stan == 2) { // Uzycie zakupionego dodatku
			// Using one owned copy decrements the count and sets the active flag.
			PlayerPrefs.SetInt("dodatek_"+id+"_ilosc", PlayerPrefs.GetInt("dodatek_"+id+"_ilosc", 0)-1);
			PlayerPrefs.SetInt("dodatek_"+id, 1);
			GameObject[] przyciski = GameObject.FindGameObjectsWithTag("aktualizacja");
			
			foreach (GameObject przycisk in przyciski) {
				przycisk.SendMessage("aktualizuj");
			}
		}
		if (stan == 1) { // Zakupienie dodatku
			// Buying sets the active flag directly and deducts cena; the owned count is not
			// raised.
			PlayerPrefs.SetInt("dodatek_"+id, 1);
			PlayerPrefs.SetInt("waluta", PlayerPrefs.GetInt("waluta", 0) - cena);
			GameObject[] przyciski = GameObject.FindGameObjectsWithTag("aktualizacja");
			
			foreach (GameObject przycisk in przyciski) {
				przycisk.SendMessage("aktualizuj");
			}
		}
	}
}
