/*
 * When the last game's score beats the stored record, it adds one step toward the 10, 25 and 50
 * record-breaks achievements.
 */
using UnityEngine;

public class osiagniecie_pobicie : MonoBehaviour {
	
	void Awake () {
		int punkty = PlayerPrefs.GetInt("podsumowanie_punkty", 0);
		int rekord = PlayerPrefs.GetInt("statystyka_rekord", 0);

		// Counts only if this runs before statystyka_rekord is raised to the new score.
		if(punkty > rekord){
			osiagniecie_zarzadzaj zarzadzanie = new osiagniecie_zarzadzaj ();
			zarzadzanie.dodaj_postep ("pobicie10", 1/10f);
			zarzadzanie.dodaj_postep ("pobicie25", 1/25f);
			zarzadzanie.dodaj_postep ("pobicie50", 1/50f);
		}
	}
}
