/*
 * Displays either a price with a coin icon or a text label. aktualizuj switches between the two
 * and, for prices, shifts the whole object sideways according to the number's digit count.
 */
using UnityEngine;

public class wartosc_licznik : MonoBehaviour {
	public TextMesh cena;
	public GameObject moneta;
	public TextMesh zakupiony;
	private Vector3? polozenie_poczatkowe = null;

// Aktualizacja wyswietlania
	public void aktualizuj (int wartosc, string tekst = "") {
		// The first call records the start position, and later calls reset to it so that shifts do
		// not accumulate.
		if (polozenie_poczatkowe == null) {
			polozenie_poczatkowe = transform.localPosition;
		}
		else {
			transform.localPosition = polozenie_poczatkowe.Value;
		}
		
		// An empty tekst, the default, selects price mode.
		if (tekst == string.Empty) {
			cena.gameObject.renderer.enabled = true;
			moneta.renderer.enabled = true;
			zakupiony.renderer.enabled = false;
			cena.text = wartosc.ToString();
			// The shift is scale.x*(log10(value)-3)/8: 1000 stays put, 10000 moves 1/8 of the
			// scale left, and 100 moves 1/8 right.
			transform.localPosition += Vector3.left*transform.localScale.x*(Mathf.Log10(wartosc) - 3)/8;
		}
		else {
			zakupiony.text = tekst;
			cena.gameObject.renderer.enabled = false;
			moneta.renderer.enabled = false;
			zakupiony.gameObject.renderer.enabled = true;
		}
		
		tekst = string.Empty;
	}
}
