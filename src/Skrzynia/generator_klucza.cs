/*
 * Spawns a key at this object's position, starts its animation toward the given chest, and adds
 * progress to three key achievements.
 */
using UnityEngine;

public class generator_klucza : MonoBehaviour {
	public GameObject klucz;
	
	public void generuj (Transform skrzynka) {
		GameObject nowy_klucz = Instantiate(klucz) as GameObject;
		nowy_klucz.transform.position = transform.position;
		
		// Uruchomienie animacji klucza do skrzyni
		nowy_klucz.GetComponent<klucz>().animuj(skrzynka);
		
		// Zwiekszenie postepu osiagniecia
		var zarzadca = new osiagniecie_zarzadzaj();
		// Each key adds 1/5, 1/10 and 1/20 of the full progress of 1 to the three achievements.
		zarzadca.dodaj_postep("klucze5", 0.2f);
		zarzadca.dodaj_postep("klucze10", 0.1f);
		zarzadca.dodaj_postep("klucze20", 0.05f);
		
	}
}
