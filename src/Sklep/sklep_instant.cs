/*
 * Shows one one-time purchase entry. aktualizuj picks a state from 0 to 2 from the instant_ flag
 * and the currency, then sets the label and materials. klikniecie buys the entry in state 1 and
 * asks every aktualizacja-tagged object to refresh. klikniecie is private, so outside code can
 * reach it only through Unity messages.
 */
using UnityEngine;

public class sklep_instant : MonoBehaviour {
	public string id;
	public int cena;
	public GameObject obrazek;
	public GameObject przycisk;
	public wartosc_licznik sklep_cena;
	public TextMesh opis;
	private int stan = 0; // 0 - nie mozna kupic, 1 - mozna kupic, 2 - kupiony

	void Start() {
		opis.text = (Resources.Load("teksty/instant/"+id) as TextAsset).text;
		aktualizuj();
	}
	
// Aktualizacja
	void aktualizuj() {
		// A purchased entry ignores price and currency and shows Purchased.
		if (PlayerPrefs.GetInt("instant_"+id, 0) == 1) {
			sklep_cena.aktualizuj(0, "Purchased");
			stan = 2;
		}
		else {
			sklep_cena.aktualizuj(cena);
			if (cena <= PlayerPrefs.GetInt("waluta", 0)) { // mozna kupic
				stan = 1;
			}
			else { // nie mozna kupic
				stan = 0;
			}
		}
		
		// The state number selects the button material; for example, przyciski/instant/2 is used
		// once the entry is bought.
		przycisk.renderer.material = Resources.Load("przyciski/instant/"+stan) as Material;
		obrazek.renderer.material = Resources.Load("miniatury/instant/"+id) as Material;
	}

// Przycisk
	void klikniecie() {
		if (stan == 1) { // Zakupienie ulepszenia
			// The flag is stored before the refresh, so this entry's own aktualizuj moves it to
			// state 2.
			PlayerPrefs.SetInt("instant_"+id, 1);
			PlayerPrefs.SetInt("waluta", PlayerPrefs.GetInt("waluta", 0) - cena);
			GameObject[] przyciski = GameObject.FindGameObjectsWithTag("aktualizacja");
			
			foreach (GameObject przycisk in przyciski) {
				przycisk.SendMessage("aktualizuj");
			}
		}
	}
}
