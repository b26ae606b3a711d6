/*
 * Shows the first wartosc renderers of the array and hides the rest as a level bar; wartosc must
 * be set before aktualizuj is called.
 */
using UnityEngine;

public class sklep_pasek : MonoBehaviour {
	public int wartosc;
	public GameObject[] tablica = new GameObject[5];
	
// Aktualizacja wyswietlania
	public void aktualizuj() {
		for (int i=0; i<tablica.Length; i++) {
			if (i < wartosc) {
				tablica[i].renderer.enabled = true;
			}
			else {
				tablica[i].renderer.enabled = false;
			}
		}
	}
}
