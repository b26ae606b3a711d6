/*
 * On start, fills text meshes with the last game's summary values from PlayerPrefs, each
 * defaulting to 0.
 */
using UnityEngine;

public class podsumowanie_statystyki : MonoBehaviour {
	public TextMesh waluta;
	public TextMesh babelki;
	public TextMesh klucze;
	public TextMesh czas_gry;
	public TextMesh mnoznik;

// Ustawienie wartosci
	void Start() {
		float czas;
		
		waluta.text = PlayerPrefs.GetInt("podsumowanie_waluta", 0).ToString();
		babelki.text = PlayerPrefs.GetInt("podsumowanie_babelki", 0).ToString();
		klucze.text = PlayerPrefs.GetInt("podsumowanie_klucze", 0).ToString();
		
		czas = PlayerPrefs.GetFloat("podsumowanie_czas_gry", 0);
		// Seconds become whole minutes and seconds; for example, 125.7 becomes "2m 5s".
		czas_gry.text = ((int)(czas/60)).ToString()+"m "+((int)(czas%60)).ToString()+"s";
		
		mnoznik.text = PlayerPrefs.GetInt("podsumowanie_mnoznik", 0).ToString();
	}
}
