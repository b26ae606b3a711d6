/*
 * Fades the object out over czas_animacji (0.2 s) and destroys it as the fade ends.
 */
using UnityEngine;

public class menu_pomoc : MonoBehaviour {

	float czas_animacji = 0.2f;

	// Wygaszanie i usuwanie pomocy
	public void wygaszanie(){
		gameObject.AddComponent<przezroczystosc>().animuj(0, czas_animacji);
		Destroy(gameObject, czas_animacji);
	}
}
