/*
 * Each time this runs it adds 0.2 to "nowicjusz", so five runs reach full progress.
 */
using UnityEngine;

public class osiagniecie_nowicjusz : MonoBehaviour {

	void Awake () {
		osiagniecie_zarzadzaj zarzadzanie = new osiagniecie_zarzadzaj ();
		zarzadzanie.dodaj_postep ("nowicjusz", 1/5f);
	}
}
