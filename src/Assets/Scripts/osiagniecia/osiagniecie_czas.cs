/*
 * Converts total play time from seconds to minutes and adds it as a fraction of each threshold.
 * For example, 45 minutes adds 3.0 to czas15 and 0.75 to czas60.
 */
using UnityEngine;

public class osiagniecie_czas : MonoBehaviour {
	
	void Awake () {
		float czas = PlayerPrefs.GetFloat("podsumowanie_czas_gry")/60;
		
		osiagniecie_zarzadzaj zarzadzanie = new osiagniecie_zarzadzaj ();
		zarzadzanie.dodaj_postep ("czas15", czas/15);
		zarzadzanie.dodaj_postep ("czas30", czas/30);
		zarzadzanie.dodaj_postep ("czas60", czas/60);
		zarzadzanie.dodaj_postep ("czas120", czas/120);
		zarzadzanie.dodaj_postep ("czas240", czas/240);
	}
}
