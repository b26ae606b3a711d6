/*
 * Subtracts the base multiplier of 10 and sets progress toward 25, 40 and 60. For example, a
 * stored 35 gives 25, which sets 1.0, 0.625 and about 0.42.
 */
using UnityEngine;

public class osiagniecie_mnoznik : MonoBehaviour {
	
	void Awake () {
		int mnoznik = PlayerPrefs.GetInt("podsumowanie_mnoznik", 10) - 10;
		
		osiagniecie_zarzadzaj zarzadzanie = new osiagniecie_zarzadzaj ();
		zarzadzanie.zmien_postep ("mnoznik25", mnoznik/25f);
		zarzadzanie.zmien_postep ("mnoznik40", mnoznik/40f);
		zarzadzanie.zmien_postep ("mnoznik60", mnoznik/60f);
	}
}
