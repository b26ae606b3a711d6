/*
 * Handles Escape in the shop. It closes the submenu stored through aktualizuj; with none stored,
 * it starts a single fade to the menu scene.
 */
using UnityEngine;

public class sklep_lista : MonoBehaviour {
	private sklep_menu menu;

	void Update() {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			if (menu != null) {
				menu.wyjscie();
				menu = null;
			}
			else if (GetComponent<fadeOut>() == null) {
				gameObject.AddComponent<fadeOut>().nazwa_sceny = "menu";
			}
		}
	}
	
	// Wartosc przekazywania przy inicjalizacji skryptu
	void aktualizuj(sklep_menu menu) {
		this.menu = menu;
	}
}
