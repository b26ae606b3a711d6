/*
 * Sets progress from the saved currency. For example, 8,000 gives 1.6, 0.8 and 0.4 for the 5k, 10k
 * and 20k goals.
 */
using UnityEngine;

public class osiagniecie_skarbonka : MonoBehaviour {
	
	void Awake () {
		int waluta = PlayerPrefs.GetInt("waluta", 0);

		osiagniecie_zarzadzaj zarzadzanie = new osiagniecie_zarzadzaj ();
		zarzadzanie.zmien_postep ("skarbonka5k", waluta/5000f);
		zarzadzanie.zmien_postep ("skarbonka10k", waluta/10000f);
		zarzadzanie.zmien_postep ("skarbonka20k", waluta/20000f);
	}
}
