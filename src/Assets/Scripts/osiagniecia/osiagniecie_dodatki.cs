/*
 * Activates "dodatki" only when all three add-on flags (lacznik, bomby, mnoznik) are set to 1.
 */
using UnityEngine;

public class osiagniecie_dodatki : MonoBehaviour {

	void Awake () {
		if(PlayerPrefs.GetInt("podsumowanie_dodatek_lacznik", 0) == 1 &&
		   PlayerPrefs.GetInt("podsumowanie_dodatek_bomby", 0) == 1 && 
		   PlayerPrefs.GetInt("podsumowanie_dodatek_mnoznik", 0) == 1	){
			osiagniecie_zarzadzaj zarzadzanie = new osiagniecie_zarzadzaj ();
			zarzadzanie.aktywuj ("dodatki");
		}
	}
}
