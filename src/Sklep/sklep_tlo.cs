/*
 * One background entry. aktualizuj derives a state from 0 to 3 from the active background, the
 * ownership flag and the currency, then sets the label and materials. klikniecie activates an
 * owned background or buys an affordable one, then refreshes all tagged entries.
 */
using UnityEngine;

public class sklep_tlo : MonoBehaviour {
	public int id;
	public int cena;
	public GameObject obrazek;
	public GameObject przycisk;
	public wartosc_licznik sklep_cena;
	private int stan = 0; // 0 - nie mozna kupic, 1 - mozna kupic, 2 - kupiony, 3 - aktywny
	
// Wczytywanie danych
	void Start() {
		aktualizuj();
	}
	
// Aktualizacja
	public void aktualizuj () {
		// Background 0 is always marked owned, so it can be activated without buying.
		PlayerPrefs.SetInt("tlo_0", 1);
		sklep_cena.aktualizuj(cena);

		// The active check comes first, so the active background gets state 3 even though it is
		// also owned; with tlo_aktywny unset, id 0 counts as active.
		if (PlayerPrefs.GetInt("tlo_aktywny", 0) == id) { // aktywne tlo
			sklep_cena.aktualizuj(0, "Purchased");
			stan = 3;
		}
		else if (PlayerPrefs.GetInt("tlo_"+id, 0) == 1) { // zakupione tlo
			sklep_cena.aktualizuj(0, "Purchased");
			stan = 2;
		}
		else if (PlayerPrefs.GetInt("tlo_"+id, 0) == 0) {
			if (cena <= PlayerPrefs.GetInt("waluta", 0)) { // mozna kupic
				stan = 1;
			}
			else { // nie mozna kupic
				stan = 0;
			}
		}
		
		przycisk.renderer.material = Resources.Load("przyciski/tlo/"+stan) as Material;
		obrazek.renderer.material = Resources.Load("tlo/miniatury/"+id) as Material;
	}

// Przycisk
	public void klikniecie() {
		if (stan == 2) { // Aktywacja zakupionego tla
			// State 3 matches neither branch, so clicking the active background does nothing.
			PlayerPrefs.SetInt("tlo_aktywny", id);
		}
		else if (stan == 1) { // Zakupienie tla
			// Buying does not activate the background; a later click in state 2 does.
			PlayerPrefs.SetInt("tlo_"+id, 1);
			PlayerPrefs.SetInt("waluta", PlayerPrefs.GetInt("waluta", 0) - cena);
		}
		
		if ((stan == 2) || (stan == 1)) {
			GameObject[] przyciski = GameObject.FindGameObjectsWithTag("aktualizacja");
			foreach (GameObject przycisk in przyciski) {
				przycisk.SendMessage("aktualizuj");
			}
		}
	}
}
