/*
 * Loads the gra scene, skipping the add-on shop, when every listed entry has state 0, unless
 * pomoc_id is 8.
 */
using UnityEngine;

public class sklep_dodatek_dostepnosc : MonoBehaviour {
	public sklep_dodatek[] tablica;
	
	void Awake () {
		bool ok = false;
		foreach (sklep_dodatek dodatek in tablica) {
			if (dodatek.stan != 0) {
				ok = true;
				break;
			}
		}

		if (!ok && (PlayerPrefs.GetInt("pomoc_id", 0) != 8)) {
			Application.LoadLevel("gra");
		}
	}
}
