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
		int ilosc, odrodzenia2, rekord2, czas, mnoznik2, waluta2, ilosc_osiagniec;
		int ilosc2, procent;

		ilosc = PlayerPrefs.GetInt("statystyka_ilosc_gier", 0);
		ilosc_gier.text = ilosc.ToString();
		
		czas = (int)PlayerPrefs.GetFloat("statystyka_czas_gry", 0);
		czas_grania.text = (czas/3600).ToString()+"h "+((czas%3600)/60).ToString()+"m "+(czas%60).ToString()+"s";
		
		odrodzenia2 = PlayerPrefs.GetInt("statystyka_odrodzenia", 0);
		odrodzenia.text = odrodzenia2.ToString();
		
		rekord2 = PlayerPrefs.GetInt("statystyka_rekord", 0);
		rekord.text = rekord2.ToString();
		
		mnoznik2 = PlayerPrefs.GetInt("statystyka_mnoznik", 0);
		mnoznik.text = mnoznik2.ToString();
		
		waluta2 = PlayerPrefs.GetInt("statystyka_waluta", 0);
		waluta.text = waluta2.ToString();
		
		babelki.text = PlayerPrefs.GetInt("statystyka_babelki", 0).ToString();
		
		ilosc_osiagniec = PlayerPrefs.GetInt("statystyka_osiagniecia_ilosc", 1);
		ilosc2 = PlayerPrefs.GetInt("statystyka_osiagniecia_zdobyte", 0);
		procent = (100*ilosc2)/ilosc_osiagniec;
		
		osiagniecia.text = ilosc2.ToString()+"/"+ilosc_osiagniec.ToString()+" ("+procent.ToString()+"%)";
	}
}
