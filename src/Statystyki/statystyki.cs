/*
 * Fills the statistics screen once on start from the statystyka_ keys in PlayerPrefs, formatting
 * the total play time and the achievement ratio.
 */
using UnityEngine;

public class statystyki : MonoBehaviour {
	public TextMesh ilosc_gier;
	public TextMesh czas_grania;
	public TextMesh rekord;
	public TextMesh mnoznik;
	public TextMesh waluta;
	public TextMesh babelki;
	public TextMesh odrodzenia;
	public TextMesh osiagniecia;
	
	void Start() {
		aktualizuj();
	}

// Ustawienie wartosci
	void aktualizuj() {
		int czas, ilosc_osiagniec;
		int zdobyte, procent;

		ilosc_gier.text = PlayerPrefs.GetInt("statystyka_ilosc_gier", 0).ToString();
		
		// Play time is stored as float seconds and truncated to whole seconds before it is split.
		czas = (int)PlayerPrefs.GetFloat("statystyka_czas_gry", 0);
		// For example, 3725 s becomes "1h 2m 5s".
		czas_grania.text = (czas/3600).ToString()+"h "+((czas%3600)/60).ToString()+"m "+(czas%60).ToString()+"s";
		
		odrodzenia.text = PlayerPrefs.GetInt("statystyka_odrodzenia", 0).ToString();
		
		rekord.text = PlayerPrefs.GetInt("statystyka_rekord", 0).ToString();
		
		mnoznik.text = PlayerPrefs.GetInt("statystyka_mnoznik", 0).ToString();
		
		waluta.text = PlayerPrefs.GetInt("statystyka_waluta", 0).ToString();
		
		babelki.text = PlayerPrefs.GetInt("statystyka_babelki", 0).ToString();
		
		// The total defaults to 1 rather than 0, so the percentage below has a nonzero divisor
		// when nothing is stored.
		ilosc_osiagniec = PlayerPrefs.GetInt("statystyka_osiagniecia_ilosc", 1);
		zdobyte = PlayerPrefs.GetInt("statystyka_osiagniecia_zdobyte", 0);
		// Multiplying before the integer division keeps precision; 7 of 30 gives 23%.
		procent = (100*zdobyte)/ilosc_osiagniec;
		
		osiagniecia.text = zdobyte.ToString()+"/"+ilosc_osiagniec.ToString()+" ("+procent.ToString()+"%)";
	}
}
