/*
 * Counts earned achievements and sets the progress of the 10, 25 and 40 milestones. For example,
 * 12 earned gives 1.2, 0.48 and 0.3.
 */
using UnityEngine;

public class osiagniecie_osiagniecia : MonoBehaviour {
	
	void Awake () {
		osiagniecia_wczytywanie wczytywanie = new osiagniecia_wczytywanie ();
		string[][] lista = wczytywanie.wczytaj_liste_osiagniec ();
		int zebrane = 0;
		for(int i = 0; i < lista.Length; i++)
			if(PlayerPrefs.GetInt("osiagniecie_" + lista[i][0] + "_zdobyte", 0) == 1)
				zebrane++;
		
		osiagniecie_zarzadzaj zarzadzanie = new osiagniecie_zarzadzaj ();
		zarzadzanie.zmien_postep ("osiagniecia10", zebrane/10f);
		zarzadzanie.zmien_postep ("osiagniecia25", zebrane/25f);
		zarzadzanie.zmien_postep ("osiagniecia40", zebrane/40f);
	}
}
