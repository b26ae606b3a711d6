/*
 * Revive offer for a lost round. On start it prices a revive, and if the saved balance plus the
 * round's currency covers it, it shows the menu and pauses; otherwise it hides itself and ends the
 * round at once. Choosing "koniec_czasu" also ends the round, and both ending paths reset the
 * revive count.
 */
using UnityEngine;

public class menu_odrodzenie : MonoBehaviour {
	public generator generator;
	public wartosc_licznik cena;
	private int cena_odrodzenia;
	
	private void Start() {
		// 2000 plus 500 per earlier revive, minus 1000 with instant_odrodzenie; after two revives
		// it is 3000.
		cena_odrodzenia = 2000 + 500 * PlayerPrefs.GetInt("odrodzenie_ilosc", 0) - 1000 * PlayerPrefs.GetInt("instant_odrodzenie", 0);
		
		if(PlayerPrefs.GetInt("waluta", 0) + generator.waluta >= cena_odrodzenia) {
			cena.aktualizuj(cena_odrodzenia, string.Empty);
			generator.pauza_start();
			
			gameObject.GetComponent<menu_wysuwane>().animacja_poczatek();
		} else {
			PlayerPrefs.SetInt("odrodzenie_ilosc", 0);
			transform.position = Vector3.left * 1000;
			
			generator.podsumuj_plansze();
		}
	}

	public void klikniecie(string id) {
		if(id == "odrodzenie") {
			if(generator.waluta >= cena_odrodzenia) {
				generator.waluta -= cena_odrodzenia;
			} else {
				// The round's currency pays first and the saved balance covers the rest: price
				// 3000 with 1200 in the round takes 1800 from the saved balance.
				PlayerPrefs.SetInt("waluta", PlayerPrefs.GetInt("waluta", 0) - (cena_odrodzenia - generator.waluta));
				generator.waluta = 0;
			}
			generator.wyswietlacz_waluta.wartosc_przeladuj(generator.waluta);
			
			generator.odrodzenie_babelki();
			generator.pauza_koniec();
			
			PlayerPrefs.SetInt("odrodzenie_ilosc", PlayerPrefs.GetInt("odrodzenie_ilosc", 0) + 1);
			
			gameObject.GetComponent<menu_wysuwane>().animacja_koniec();
			
			osiagniecie_zarzadzaj o = new osiagniecie_zarzadzaj();
			o.dodaj_postep("odrodzenia", 0.2f);
				
			PlayerPrefs.SetInt("statystyka_odrodzenia", PlayerPrefs.GetInt("statystyka_odrodzenia") + 1);
		} else if(id == "koniec_czasu") {
			PlayerPrefs.SetInt("odrodzenie_ilosc", 0);
			generator.podsumuj_plansze();
		}
	}
}
