/*
 * Sets progress on five score achievements from the last game's points. For example, 75,000 points
 * gives 1.5, 0.75, 0.3, 0.15 and 0.075.
 */
using UnityEngine;

public class osiagniecie_rekord : MonoBehaviour {

	int punkty;
	osiagniecie_zarzadzaj zarzadzanie;

	void Awake () {
		punkty = PlayerPrefs.GetInt("podsumowanie_punkty", 0);
		zarzadzanie = new osiagniecie_zarzadzaj ();

		zarzadzanie.zmien_postep ("punkty50k", punkty/50000f);
		zarzadzanie.zmien_postep ("punkty100k", punkty/100000f);
		zarzadzanie.zmien_postep ("punkty250k", punkty/250000f);
		zarzadzanie.zmien_postep ("punkty500k", punkty/500000f);
		zarzadzanie.zmien_postep ("punkty1000k", punkty/1000000f);
	}
}
