/*
 * When the scene starts with music off, it adds 0.1 progress to the "cisza" achievement.
 */
using UnityEngine;

public class osiagniecie_cisza : MonoBehaviour {

	float postep;

	void Start () {
		if(PlayerPrefs.GetInt("muzyka", 1) == 0){
			osiagniecie_zarzadzaj zarzadzanie = new osiagniecie_zarzadzaj ();
			zarzadzanie.dodaj_postep ("cisza", 0.1f);
		}
	}
}
