/*
 * Ranks achievements with the same scoring as osiagniecia_lista and stores the three lowest-scored
 * ids in prefs. It then removes this component, leaving the GameObject in place.
 */
using UnityEngine;
using System;

public class osiagniecia_sortowanie : MonoBehaviour {

	void Awake () {
		osiagniecia_wczytywanie wczytywanie = new osiagniecia_wczytywanie ();

		string[][] lista = wczytywanie.wczytaj_liste_osiagniec ();
		string[] nazwy = new string[lista.Length];
		float[] punkty = new float[lista.Length];

		for(int i=0; i<lista.Length; i++){
			nazwy[i] = lista[i][0];
			// Active → about -1000, claimed → 1000, otherwise minus progress; column 3 / 25 is
			// added to the active and unclaimed scores.
			if(PlayerPrefs.GetInt("osiagniecie_" + lista[i][0] + "_aktywne", 0) == 1)
				punkty[i] = -1000 + Int32.Parse(lista[i][3])/25f;
			else if(PlayerPrefs.GetInt("osiagniecie_" + lista[i][0] + "_odebrane", 0) == 1)
				punkty[i] = 1000;
			else
				punkty[i] = -PlayerPrefs.GetFloat("osiagniecie_" + lista[i][0] + "_postep") + Int32.Parse(lista[i][3])/25f;
		}
		Array.Sort(punkty, nazwy);

		PlayerPrefs.SetString("osiagniecia_lista1", nazwy[0]);
		PlayerPrefs.SetString("osiagniecia_lista2", nazwy[1]);
		PlayerPrefs.SetString("osiagniecia_lista3", nazwy[2]);

		Destroy (this);
	}
}
