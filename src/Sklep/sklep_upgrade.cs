/*
 * A five-level upgrade entry. Start splits the bonus text file into one line per level. aktualizuj
 * reads the level from bonus_<id> to choose the price, state, description and bar fill. klikniecie
 * raises the level by one when it is affordable, then refreshes the tagged entries.
 */
using UnityEngine;

public class sklep_upgrade : MonoBehaviour {
	public string id;
	public int[] cena = new int[5];
	public GameObject obrazek;
	public GameObject przycisk;
	public wartosc_licznik sklep_cena;
	public sklep_pasek pasek;
	public TextMesh opis;
	private string[] teksty;
	private int stan = 0; // 0 - nie mozna kupic, 1 - mozna kupic, 2 - zakup w pelni
	private int poziom;

// Wczytywanie danych
	void Start() {
		// teksty needs lines for indexes 0 to 5, because the full level 5 also shows its own text.
		teksty = (Resources.Load("teksty/bonus/"+id) as TextAsset).text.Split("\n"[0]);
		aktualizuj();
	}
	
// Aktualizacja
	void aktualizuj () {
		poziom = PlayerPrefs.GetInt("bonus_"+id, 0);
		
		// Level 5 is the cap, and cena[poziom] for levels 0 to 4 is the price of the next step.
		if (poziom == 5) { // pelny
			sklep_cena.aktualizuj(0, "Fully upgraded");
			stan = 2;
		}
		else {
			sklep_cena.aktualizuj(cena[poziom]);
			if (cena[poziom] <= PlayerPrefs.GetInt("waluta", 0)) { // mozna kupic
				stan = 1;
			}
			else { // nie mozna kupic
				stan = 0;
			}
		}
		
		// The text lines hold literal backslash-n sequences, which are turned into real line
		// breaks here.
		opis.text = teksty[poziom].Replace(@"\n", "\n");
		pasek.wartosc = poziom;
		pasek.aktualizuj();
		przycisk.renderer.material = Resources.Load("przyciski/upgrade/"+stan) as Material;
		obrazek.renderer.material = Resources.Load("miniatury/bonus/"+id) as Material;
	}

// Przycisk
	void klikniecie() {
		if (stan == 1) { // Zakupienie ulepszenia
			// GetInt without a default returns 0 when the key is unset, so the first purchase
			// stores 1.
			PlayerPrefs.SetInt("bonus_"+id, PlayerPrefs.GetInt("bonus_"+id) + 1);
			// poziom still holds the pre-purchase level, so the charge matches the shown price;
			// for example, at level 2 it charges cena[2].
			PlayerPrefs.SetInt("waluta", PlayerPrefs.GetInt("waluta", 0) - cena[poziom]);
			GameObject[] przyciski = GameObject.FindGameObjectsWithTag("aktualizacja");
			
			foreach (GameObject przycisk in przyciski) {
				przycisk.SendMessage("aktualizuj");
			}
		}
	}
}
