/*
 * Pause menu: Escape or "powrot" resumes play and slides the menu away; "restart" and "menu" clear
 * the one-round add-ons and fade to the gra or menu scene.
 */
using UnityEngine;

public class menu_pauza : MonoBehaviour {
	public GameObject komunikat, przyslona;
	public generator generator;
	private float czas_animacji = 0.5f;

	private void Update() {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			powrot();
		}
	}
	
	private void powrot() {
		generator.pauza_koniec();
		gameObject.GetComponent<menu_wysuwane>().animacja_koniec();
	}
	
	public void klikniecie(string id) {
		if(id == "restart") {
			generator.resetuj_dodatki();
			gameObject.AddComponent<fadeOut>().nazwa_sceny = "gra";
		} else if(id == "menu") {
			generator.resetuj_dodatki();
			gameObject.AddComponent<fadeOut>().nazwa_sceny = "menu";
		} else if(id == "powrot") {
			powrot();
		}
	}
}
