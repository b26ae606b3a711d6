/*
 * Shows the top three achievements. Achievements are scored from the shared list and PlayerPrefs
 * state, sorted ascending, and the three lowest scores fill the three tablica slots. Start loads
 * data into the existing slot objects. aktualizuj re-sorts, sends each old slot away, creates a
 * new one in its place, and enables the collider for three seconds.
 */
using UnityEngine;
using System.Collections;
using System;

public class osiagniecia_lista : MonoBehaviour {

	public GameObject osiagniecie;
	public BoxCollider kolider;
	/// <summary>
	/// The three visible slots; entries are replaced, not reused, by zmien_osiagniecie.
	/// </summary>
	public osiagniecie[] tablica = new osiagniecie[3];

	/// <summary>
	/// Ids of the three lowest-scored achievements, refreshed by sortuj_osiagniecia.
	/// </summary>
	string[] id_lista = new string[3];

	void Start () {
		sortuj_osiagniecia ();

		wczytaj_osiagniecie (0);
		wczytaj_osiagniecie (1);
		wczytaj_osiagniecie (2);
	}

	public void aktualizuj(){
		sortuj_osiagniecia ();
		
		zmien_osiagniecie (0);
		zmien_osiagniecie (1);
		zmien_osiagniecie (2);

		StartCoroutine ("animuj_kolider");
	}

	void wczytaj_osiagniecie(int numer){
		tablica [numer].id = id_lista [numer];
		tablica [numer].wczytaj_dane ();
	}

	void zmien_osiagniecie(int numer){
		// The replacement starts at x = 16, at the old slot's height and z = 0.1, before wjedz
		// runs.
		Vector3 polozenie = new Vector3 (16, tablica [numer].transform.localPosition.y, 0.1f);
		tablica [numer].wyjedz ();
		tablica [numer] = (Instantiate (osiagniecie) as GameObject).GetComponent<osiagniecie> ();
		tablica [numer].transform.parent = transform;
		tablica [numer].transform.localPosition = polozenie;
		// numer is 1-based, so slot index 0 gets numer 1.
		tablica [numer].numer = numer + 1;
		tablica [numer].id = id_lista [numer];
		tablica [numer].wczytaj_dane ();
		tablica [numer].wjedz ();
	}

	void sortuj_osiagniecia(){
		osiagniecia_wczytywanie wczytywanie = new osiagniecia_wczytywanie ();

		string[][] lista = wczytywanie.wczytaj_liste_osiagniec ();
		string[] nazwy = new string[lista.Length];
		float[] punkty = new float[lista.Length];

		for (int i = 0; i < lista.Length; i++) {
			nazwy [i] = lista [i] [0];
			// Active achievements score near -1000 and sort first, claimed ones score 1000 and
			// sort last, and the rest score by minus their progress. Column 3 divided by 25 is
			// added as a tiebreak. For example, with column 3 = "50", an active entry scores -998
			// and an unclaimed one with progress 0.8 scores 1.2.
			if (PlayerPrefs.GetInt ("osiagniecie_" + lista [i] [0] + "_aktywne", 0) == 1)
				punkty [i] = -1000 + Int32.Parse (lista [i] [3]) / 25f;
			else if (PlayerPrefs.GetInt ("osiagniecie_" + lista [i] [0] + "_odebrane", 0) == 1)
				punkty [i] = 1000;
			else
				punkty [i] = -PlayerPrefs.GetFloat ("osiagniecie_" + lista [i] [0] + "_postep") + Int32.Parse (lista [i] [3]) / 25f;
		}
		// Sorts names by their scores, ascending. The list must have at least three rows for the
		// copies below.
		Array.Sort (punkty, nazwy);

		id_lista [0] = nazwy [0];
		id_lista [1] = nazwy [1];
		id_lista [2] = nazwy [2];
	}

	/// <summary>
	/// Enables the collider for three seconds after a refresh, then disables it.
	/// </summary>
	IEnumerator animuj_kolider(){
		kolider.enabled = true;
		yield return new WaitForSeconds (3);
		kolider.enabled = false;
	}
}
