/*
 * Activates "galeria" once every background flag tlo_0 through tlo_5 is non-zero. aktualizuj lets
 * other code re-run the check.
 */
using UnityEngine;

public class osiagniecie_galeria : MonoBehaviour {

	void Awake () {
		bool flaga = true;
		// The loop stops at the first missing background.
		for(int i=0; i<=5; i++)
			if(PlayerPrefs.GetInt("tlo_" + i, 0) == 0){
				flaga = false;
				break;
			}
		
		if(flaga){
			osiagniecie_zarzadzaj zarzadzanie = new osiagniecie_zarzadzaj ();
			zarzadzanie.aktywuj ("galeria");
		}
	}

	public void aktualizuj(){
		Awake ();
	}
}
