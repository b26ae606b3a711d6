/*
 * Activates the "pomoc" achievement whenever this component wakes.
 */
using UnityEngine;

public class osiagniecie_pomoc : MonoBehaviour {
	void Awake () {
		osiagniecie_zarzadzaj zarzadzanie = new osiagniecie_zarzadzaj ();
		zarzadzanie.aktywuj ("pomoc");
	}
}
