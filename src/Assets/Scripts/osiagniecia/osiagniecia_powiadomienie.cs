/*
 * Counts total and earned achievements and stores both as statistics. It keeps this object only if
 * some achievement is flagged active, and destroys it otherwise.
 */
using UnityEngine;

public class osiagniecia_powiadomienie : MonoBehaviour {

	void Start () {
		osiagniecia_wczytywanie wczytywanie = new osiagniecia_wczytywanie ();
		string[][] lista = wczytywanie.wczytaj_liste_osiagniec ();

		bool wykryto_nowe = false;
		int ilosc_zdobytych = 0;
		for(int i = 0; i < lista.Length; i++){
			// Once any active flag is found the result stays true; the loop continues only to
			// finish the earned count.
			if(PlayerPrefs.GetInt("osiagniecie_" + lista[i][0] + "_aktywne", 0) == 1)
				wykryto_nowe = true;
			if(PlayerPrefs.GetInt("osiagniecie_" + lista[i][0] + "_zdobyte", 0) == 1)
				ilosc_zdobytych++;
		}

		PlayerPrefs.SetInt("statystyka_osiagniecia_ilosc", lista.Length);
		PlayerPrefs.SetInt("statystyka_osiagniecia_zdobyte", ilosc_zdobytych);

		if(!wykryto_nowe)
			Destroy(gameObject);
	}
}
