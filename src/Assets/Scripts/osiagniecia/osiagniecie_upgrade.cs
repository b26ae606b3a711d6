/*
 * For each level from 1 to 5, counts how many of the nine bonuses have reached at least that
 * level. It stores the count divided by nine as "upgrade" plus the level.
 */
using UnityEngine;

public class osiagniecie_upgrade : MonoBehaviour {

	string[] bonusy;

	void Awake () {
		bonusy = new string[9];
		bonusy[0] = "punkty";
		bonusy[1] = "czestosc";
		bonusy[2] = "szybkosc";
		bonusy[3] = "bomba";
		bonusy[4] = "szczescie";
		bonusy[5] = "waluta";
		bonusy[6] = "babelki";
		bonusy[7] = "czas";
		bonusy[8] = "mnoznik";

		osiagniecie_zarzadzaj zarzadzanie = new osiagniecie_zarzadzaj ();

		int wynik;
		string id;
		// For example, with all nine bonuses at level 3, upgrade1 to upgrade3 get 1.0 and upgrade4
		// and upgrade5 get 0.
		for(int j=1; j <= 5; j++){
			wynik = 0;
			for(int i=0; i < bonusy.Length; i++)
				if(PlayerPrefs.GetInt("bonus_" + bonusy[i], 0) >= j)
					wynik++;
			id = "upgrade" + j.ToString();
			zarzadzanie.zmien_postep (id, wynik/(float)bonusy.Length);
		}
	}

	/// <summary>
	/// Re-runs the Awake calculation so other code can refresh the progress after a purchase.
	/// </summary>
	public void aktualizuj(){
		Awake ();
	}
}
