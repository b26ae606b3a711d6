/*
 * Shows a coin pack with its amount as the price and, on click, asks the billing component to buy
 * the pack for wartosc.
 */
using UnityEngine;

public class sklep_premium : MonoBehaviour {
	public int id;
	public int wartosc;
	public GameObject obrazek;
	public GameObject przycisk;
	public wartosc_licznik cena;
	
// Wczytywanie danych
	void Start() {
		aktualizuj();
	}
	
// Aktualizacja
	void aktualizuj() {
		cena.aktualizuj(wartosc);

		przycisk.renderer.material = Resources.Load("przyciski/tlo/1") as Material;
		obrazek.renderer.material = Resources.Load("miniatury/premium/"+id) as Material;
	}
	
// Przycisk
	public void klikniecie() {
		// The scene must contain an object named inicjalizacja that carries
		// sklep_premium_inicjalizacja.
		GameObject.Find("inicjalizacja").GetComponent<sklep_premium_inicjalizacja>().zakup(wartosc);
	}
}
