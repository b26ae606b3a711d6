/*
 * Folds the last game's summary into the lifetime statistics once on start. It increments the game
 * count, adds the play time, and raises four best-of records where this game beat them. It then
 * zeroes all summary keys, which must come after they are read.
 */
using UnityEngine;

public class statystyki_zapis : MonoBehaviour {
	void Start () {
		int ilosc;
		float czas;
		
// Ilosc gier
		ilosc = PlayerPrefs.GetInt("statystyka_ilosc_gier", 0);
		PlayerPrefs.SetInt("statystyka_ilosc_gier", ilosc+1);
		
// Pozostale statystyki
		czas = PlayerPrefs.GetFloat("statystyka_czas_gry", 0);
		czas = czas + PlayerPrefs.GetFloat("podsumowanie_czas_gry", 0);
		PlayerPrefs.SetFloat("statystyka_czas_gry", czas);
		// These four statistics keep a maximum, not a sum.
		aktualizuj("podsumowanie_punkty", "statystyka_rekord");
		aktualizuj("podsumowanie_mnoznik", "statystyka_mnoznik");
		aktualizuj("podsumowanie_waluta", "statystyka_waluta");
		aktualizuj("podsumowanie_babelki", "statystyka_babelki");
		
		PlayerPrefs.SetInt("podsumowanie_punkty", 0);
		PlayerPrefs.SetInt("podsumowanie_waluta", 0);
		PlayerPrefs.SetInt("podsumowanie_mnoznik", 0);
		PlayerPrefs.SetInt("podsumowanie_babelki", 0);
		PlayerPrefs.SetInt("podsumowanie_klucze", 0);
		PlayerPrefs.SetFloat("podsumowanie_czas_gry", 0);
		
		PlayerPrefs.SetInt("podsumowanie_dodatek_lacznik", 0);
		PlayerPrefs.SetInt("podsumowanie_dodatek_bomby", 0);
		PlayerPrefs.SetInt("podsumowanie_dodatek_mnoznik", 0);
	}

// Podmiana statystyki
	void aktualizuj(string dana, string statystyka) {
		// An equal or lower value leaves the statistic alone; for example, 800 against a stored
		// 1000 does nothing.
		if (PlayerPrefs.GetInt(dana, 0) > PlayerPrefs.GetInt(statystyka, 0)) {
			PlayerPrefs.SetInt(statystyka, PlayerPrefs.GetInt(dana, 0));
		}
	}
}
