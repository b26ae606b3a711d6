/*
 * Runs one round of the bubble game: bubbles are spawned as children of this object on a timer
 * that keeps shrinking, and the player chains bubbles that share a colour channel. rejestruj is
 * called for each touched bubble and narrows the shared kolor mask. Once neither mouse nor touch
 * is held, akcja_update calls sumuj_babelki, which scores chains of three or more, strips the
 * mask's channels from the chained bubbles and resets the chain state. While help is on, a
 * scripted plan loaded by pomoc_start replaces random spawning until its rows run out. Reaching 55
 * children, or a bomb when three are already counted, opens the revive menu, and podsumuj_plansze
 * saves the round's totals before loading the summary scene.
 */
#region 
using UnityEngine;
using System.Collections.Generic;
#endregion

public class generator : MonoBehaviour {
	#region Sa - publiczne
	public GameObject babelek;
	public GameObject lacznik;
	/// <summary>
	/// Multiplier applied to each chain's points; set to 10 at start and raised by one per combo.
	/// </summary>
	private int mnoznik = 10;
	private int punkty;
	public int waluta;
	private int klucze;
	private int babelki_ilosc;
	private bool pomoc;
	
	private bool dzialanie;
	
	public slonce slonce;
	
	/// <summary>
	/// Seconds between spawns; after every spawn it is multiplied by czestosc_mnoznik, so spawning
	/// keeps speeding up. pozostalo counts down to the next spawn, giving about one second before
	/// the first.
	/// </summary>
	private float czestosc = 1.75f;
	private float czestosc_mnoznik = 0.99f;
	private float pozostalo = 1f;
	
	/// <summary>
	/// Average number of spawns between bonus bubbles; bonus_pozostalo counts the spawns left until
	/// the next one.
	/// </summary>
	public int bonus_czestosc;
	
	public int bonus_pozostalo;
	
	/// <summary>
	/// Same pair as for bonuses, but for key bubbles.
	/// </summary>
	private int klucz_czestosc;
	
	private int klucz_pozostalo;
	
	
	/// <summary>
	/// Bubbles in the current chain, in the order they were touched.
	/// </summary>
	public List<babelek> babelki = new List<babelek>();
	/// <summary>
	/// Every connector made for the current chain, so they can all be faded when the chain ends.
	/// </summary>
	private List<lacznik> laczniki = new List<lacznik>();
	
	/// <summary>
	/// Connector trailing from the last chained bubble toward the cursor; its start point is used
	/// for the reach check.
	/// </summary>
	private lacznik l;
	
	private float lacznik_max;
	
	/// <summary>
	/// RGB mask shared by the chain: all true when empty, then AND-ed with each added bubble's
	/// colour.
	/// </summary>
	private bool[] kolor = new bool[] { true, true, true };
	/// <summary>
	/// Bonus colours found in the scored chain: 0 red+green, 1 red+blue, 2 green+blue, 3 all three.
	/// </summary>
	private bool[] wynik_bonus = new bool[4];
	
	public liczba wyswietlacz_waluta;
	public liczba wyswietlacz_punkty;
	public GameObject combo;
	public GameObject bonus_particle;
	
	public spowolnienie_czasu spowolnienie_czasu;
	public GameObject menu_odrodzenie;
	
	public GameObject menu_pauza;
	public bool pauza;
	
	public bomba_licznik bomba_licznik;
	public int bomba_ilosc;
	private bool bomba;
	
	#endregion
	
	#region Sa - prywatne
	public GameObject pomoc_podpowiedz;
	/// <summary>
	/// Help plan rows split into trimmed tab-separated fields; pomoc_epizod is the next row,
	/// pomoc_pozostalo the seconds until it runs.
	/// </summary>
	private string[][] pomoc_bufor;
	private int pomoc_epizod;
	private float pomoc_pozostalo;
	#endregion
	
	#region Metody standardowe
	private void Start() {
		if(PlayerPrefs.GetInt("pomoc_gra", 1) == 1) {
			// Help is turned off for later rounds unless pomoc_id holds 2 (its default), but this
			// round still plays the plan.
			if(PlayerPrefs.GetInt("pomoc_id", 2) != 2) { PlayerPrefs.SetInt("pomoc_gra", 0); }
			pomoc_start();
			pomoc = true;
		}
		
		tworzenie_start();
		akcja_start();
	}
	
	private void Update() {
		if(pomoc) {
			pomoc_update();
		} else {
			tworzenie_update();
		}
		akcja_update();
		
		pauza_update();
	}
	#endregion
	
	#region Metody 'tworzenie'
	private void tworzenie_start() {
		mnoznik = 10;
		// With bonus_szybkosc 5 the interval starts at 2.0 s and shrinks by 0.997 per spawn; with
		// 0 it is 1.75 s and 0.9955.
		czestosc = 1.75f + ((PlayerPrefs.GetInt("bonus_szybkosc", 0) / 5f) * .25f);
		czestosc_mnoznik = 0.9955f + ((PlayerPrefs.GetInt("bonus_szybkosc", 0) / 5f) * .0015f);
		
		// With bonus_czestosc 2, a bonus comes about every 29 spawns and a key about every 260.
		bonus_czestosc = 35 - 3 * PlayerPrefs.GetInt("bonus_czestosc", 0);
		klucz_czestosc = 300 - (20 * PlayerPrefs.GetInt("bonus_czestosc", 0));
		
		// Random first offsets in [0, interval) so the first bonus and key don't arrive at fixed
		// spawn counts.
		bonus_pozostalo = (int) (Random.value * bonus_czestosc);
		klucz_pozostalo = (int) (Random.value * klucz_czestosc);
	}
	
	private void tworzenie_update() {
		if(pozostalo < 0) {
			// x in [-5, 5); the start height grows by 1 per 20 existing children, so new bubbles
			// start higher as the field fills.
			GameObject b = Instantiate(babelek, new Vector3(Random.value * 10 - 5, (11.5f + Random.value + transform.childCount / 20f), 0), Quaternion.identity) as GameObject;
			b.GetComponent<babelek>().generator = this;
			b.transform.parent = transform;
			b.name = "babelek";
			czestosc *= czestosc_mnoznik;
			
			// A bonus takes priority; if a key is due on the same spawn, its counter stays at or
			// below zero and it appears on the next non-bonus spawn.
			if(bonus_pozostalo <= 0) {
				b.GetComponent<babelek>().bonus = true;
				// The next bonus lands about bonus_czestosc spawns later, shifted by up to 5
				// either way; keys shift by up to 50.
				bonus_pozostalo = bonus_czestosc + (int) ((Random.value * 2 - 1) * 5);
				
			} else if(klucz_pozostalo <= 0) {
				b.GetComponent<babelek>().klucz = true;
				klucz_pozostalo = klucz_czestosc + (int) ((Random.value * 2 - 1) * 50);
			}					
			
			b.GetComponent<babelek>().losuj_material();
			b.GetComponent<babelek>().laduj_material();
			bonus_pozostalo--;
			klucz_pozostalo--;
			
			if(slonce != null) {
				slonce.koloruj(transform.childCount);
			}
			
			
			// At 55 bubbles the round is lost; odrodzenie_akcja opens at most one revive menu.
			if(transform.childCount >= 55) {
				odrodzenie_akcja();
			}
			
			pozostalo = czestosc;
		}
		
		// The countdown stops while paused; the spawn check above still runs, but pozostalo only
		// drops below zero while unpaused.
		if(!pauza) {
			pozostalo -= Time.deltaTime;
		}
	}
	#endregion
	
	#region Metody 'akcja'
	private void akcja_start() {
		// One-round add-ons: instant_waluta grants 250 currency, and dodatek_lacznik extends link
		// reach from 3 to 4 units.
		if(PlayerPrefs.GetInt("instant_waluta",0) == 1) {
			waluta += 250; wyswietlacz_waluta.wartosc_przeladuj(waluta);
		}
		if(PlayerPrefs.GetInt("dodatek_lacznik", 0) == 1) {
			lacznik_max = 4.0f;
		} else {
			lacznik_max = 3.0f;
		}
	}
	
	private void akcja_update() {
		// The chain is resolved on the first frame with no mouse button and no touch held.
		if (Input.GetMouseButton(0) == false && Input.touches.Length <= 0) {
			if(babelki.Count > 0) { sumuj_babelki(); }
		}
	}
	#endregion
	
	#region Metody
	public void rejestruj(babelek b) {
		if(pauza) { return; }
		
		// A bubble with no colour is a bomb: it is removed, counted, and the current chain is
		// ended without scoring. Its empty colour then fails sprawdz_kolor, so it never joins a
		// chain.
		if(b.typ[0] == false && b.typ[1] == false && b.typ[2] == false) {		
			b.animuj_babelek(false, false);
			bomba_akcja();
		}
		
		// The bubble must share a channel with the mask and lie closer than lacznik_max to the
		// trailing connector's start; with no connector yet the reach check passes.
		if(sprawdz_kolor(b.typ) && sprawdz_odleglosc(b.transform.position)) {
			aktualizuj_kolor(b.typ);
		
			b.animuj_babelek(false, true);
			babelki.Add(b);
			
			
			// The first bubble gets a connector whose start and end are both on it; later bubbles
			// pin the previous trailing connector's end onto themselves, turning it into a fixed
			// link.
			if(babelki.Count == 1) {
				l = (Instantiate(lacznik) as GameObject).GetComponent<lacznik>();
				l.start = b.transform;
				l.meta = b.transform;
				l.typ = b.typ;
				laczniki.Add(l);
			} else {
				l.meta = b.transform;
			}
			
			// New trailing connector from this bubble, coloured with the narrowed mask and
			// following the cursor until the next bubble pins it.
			l = (Instantiate(lacznik, Vector3.forward * 100, Quaternion.identity) as GameObject).GetComponent<lacznik>();
			l.start = b.transform;
			l.typ = kolor;
			l.max_dlugosc = lacznik_max;
			laczniki.Add(l);
		}
	}
	
	private void sumuj_babelki() {
		foreach(lacznik lacznik in laczniki) {
			lacznik.animuj_lacznik(false);
		}
		
		// Example: yellow (RG), red (R), yellow (RG) leaves mask R; the red bubble matches and is
		// removed, while both yellows lose red, become green and stay. Chains shorter than three
		// are simply released.
		if(babelki.Count >= 3) {
			podsumuj_ciag();
			foreach(babelek babelek in babelki) {
				if(porownaj_kolor(kolor, babelek.typ) == false) {
					babelek.typ = odejmij_barwe(babelek.typ);
					babelek.laduj_material();
			
					babelek.animuj_babelek(true, true);
					
				} else {
					babelek.animuj_babelek(false, false);
				}
			}
			
			wykonaj_bonus();
			
			wyswietlacz_punkty.wartosc_przeladuj(punkty);
			wyswietlacz_waluta.wartosc_przeladuj(waluta);
			
		} else {
			foreach(babelek babelek in babelki) {
				babelek.animuj_babelek(true, true);
			}
		}
		
		// Reset the mask and lists so the next touch starts a new chain.
		kolor[0] = true; kolor[1] = true; kolor[2] = true;
		
		babelki.Clear();
		laczniki.Clear();
	}
	
	private void podsumuj_ciag() {
		// During a bomb the chain is still cleared by the mask rules, but it earns no points,
		// currency, keys, bonuses or combo.
		if(!bomba) {
			licz_punkty();
			licz_walute();
			licz_bonus();
			licz_klucz();
			licz_combo();
		}
	}
	
	private void licz_punkty() {
		int p = 0;
		foreach(babelek babelek in babelki) {
			if(stopien_koloru(babelek.typ) == 1) {
				// Points grow with the number of channels. With bonus_punkty 0, a chain R, RG, RGB
				// gives 5+10+20 = 35, times mnoznik 10 = 350.
				p += 5 + 1 * PlayerPrefs.GetInt("bonus_punkty", 0);
			} else if(stopien_koloru(babelek.typ) == 2) {
				p += 10 + 2 * PlayerPrefs.GetInt("bonus_punkty", 0);
			} else if(stopien_koloru(babelek.typ) == 3) {
				p += 20 + 4 * PlayerPrefs.GetInt("bonus_punkty", 0);
			}
		}		
		
		p *= mnoznik;
		punkty += p;
		
		// Counts scored bubbles for the round summary.
		babelki_ilosc += babelki.Count;
	}
	
	private void licz_walute() {
		int w = 0;
		// Same chain R, RG, RGB gives 1+2+4 = 7 currency, or 14 with dodatek_mnoznik.
		foreach(babelek babelek in babelki) {
			if(stopien_koloru(babelek.typ) == 1) {
				w += 1;
			} else if(stopien_koloru(babelek.typ) == 2) {
				w += 2;
			} else if(stopien_koloru(babelek.typ) == 3) {
				w += 4;
			}
		}
		
		if(PlayerPrefs.GetInt("dodatek_mnoznik", 0) == 1) {
			w *= 2;
		}
		
		waluta += w;
	}
	
	private void licz_combo() {
		// Relies on licz_bonus having run first: a chain holding a red+blue bonus gets no combo.
		if(babelki.Count >= 6 && wynik_bonus[1] == false) {
			Instantiate(combo, new Vector3(0, 0, 5), Quaternion.identity);
			mnoznik++;
		}
	}
	
	private void licz_klucz() {
		foreach(babelek babelek in babelki) {
			if(babelek.klucz) { 
				klucze++;
				
				GameObject p = Instantiate(bonus_particle, babelek.transform.position + Vector3.forward * 3, Quaternion.identity) as GameObject;
				// Key pickups use an all-channel (white) effect; the key flag is cleared and the
				// bubble removed.
				p.GetComponent<bonus_particle>().typ = new bool[] { true, true, true };
				
				babelek.klucz = false;
				babelek.animuj_babelek(false, false); 
			}
		}
	}
	
	private void licz_bonus() {		
		foreach(babelek babelek in babelki) {
			if(babelek.bonus) {
				// Single-colour bonus bubbles set no flag but still show the effect and are
				// removed.
				if(babelek.typ[0] && babelek.typ[1] && babelek.typ[2] == false) {
					wynik_bonus[0] = true;
				} else if(babelek.typ[0] && babelek.typ[1] == false && babelek.typ[2]) { 
					wynik_bonus[1] = true;
				} else if(babelek.typ[0] == false && babelek.typ[1] && babelek.typ[2]) { 
					wynik_bonus[2] = true;
				} else if(babelek.typ[0] && babelek.typ[1] && babelek.typ[2]) {
					wynik_bonus[3] = true;
				}
				
				GameObject p = Instantiate(bonus_particle, babelek.transform.position + Vector3.forward * 3, Quaternion.identity) as GameObject;
				p.GetComponent<bonus_particle>().typ = new bool[] { babelek.typ[0], babelek.typ[1], babelek.typ[2] };
				
				babelek.bonus = false;
				babelek.animuj_babelek(false, false);
			}
		}
	}
	
	private void wykonaj_bonus() {
		// Only the first flagged bonus, in index order, takes effect; all flags are then cleared.
		if(wynik_bonus[0] == true) {
			bonus_waluta();
		} else if(wynik_bonus[1] == true) {
			bonus_babelki();
		} else if(wynik_bonus[2] == true) {
			bonus_czas();
		} else if(wynik_bonus[3] == true) {
			bonus_mnoznik();
		}
		
		
		
		
		wynik_bonus[0] = false;
		wynik_bonus[1] = false;
		wynik_bonus[2] = false;
		wynik_bonus[3] = false;
	}
	
	private void bonus_czas() {
		spowolnienie_czasu.akumuluj();
	}
	
	private void bonus_babelki() {
		babelki.Clear();
		laczniki.Clear();
		
		// Example: 40 children and bonus_babelki 1 give (int)(4 * 2) = 8 random picks; a child can
		// be picked more than once.
		int ile = (int)(transform.childCount / 10f * (PlayerPrefs.GetInt("bonus_babelki") + 1));
		System.Random r = new System.Random();
		
		for(int i = 1; i <= ile && transform.childCount >= 1; i++) {
			babelek b = transform.GetChild(r.Next(0, transform.childCount)).GetComponent<babelek>();
			if(b.typ[0] || b.typ[1] || b.typ[2]) { babelki.Add(b); }
			b.animuj_babelek(false, false);
		}
		
		babelki.Clear();
		laczniki.Clear();
	}
	
	private void bonus_waluta() {
		waluta += 25 + 25 * PlayerPrefs.GetInt("bonus_waluta", 0);
	}
	
	private void bonus_mnoznik() {
		// Adds a tenth of current points per bonus_mnoznik level: 1000 points at level 3 gain 300.
		punkty += (int) ((float) punkty * PlayerPrefs.GetInt("bonus_mnoznik", 0) / 10);
	}
	
	private void odrodzenie_akcja() {
		if(FindObjectOfType(typeof(menu_odrodzenie)) == null) {
			GameObject a = Instantiate(menu_odrodzenie, new Vector3(0, 0, 2), Quaternion.identity) as GameObject;
			a.GetComponent<menu_odrodzenie>().generator = this;
			
			// Restores normal time scale, ending any slow-motion while the revive menu is shown.
			spowolnienie_czasu.przyspiesz();
			
		}
	}
	
	/// <summary>
	/// Clears the field: every child bubble and connector fades out and the chain state is reset.
	/// Called by the revive menu and by help "reset" rows.
	/// </summary>
	public void odrodzenie_babelki() {
		foreach (Transform babelek in transform) {
			babelek.GetComponent<babelek>().animuj_babelek(false, false);
		}
		foreach (lacznik l in laczniki) {
			l.animuj_lacznik(false);
		}
		
		kolor[0] = true; kolor[1] = true; kolor[2] = true;
		
		babelki.Clear();
		laczniki.Clear();
		
		// Slow-motion only lasts as long as spowolnienie_czasu has accumulated time left.
		spowolnienie_czasu.spowolnij();
	}
	
	private void pauza_update() {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			// Escape opens the pause menu only when neither the pause menu nor the revive menu is
			// already present.
			if(FindObjectOfType(typeof(menu_pauza)) == null && FindObjectOfType(typeof(menu_odrodzenie)) == null) {
				GameObject a = Instantiate(menu_pauza, new Vector3(0, 0, 2), Quaternion.identity) as GameObject;
				a.GetComponent<menu_pauza>().generator = this;
				
				pauza_start();
			}
		}
	}
	
	/// <summary>
	/// pauza is set before pauza_babelki so the bubbles receive the new state; resuming goes
	/// through spowolnij, like a revive.
	/// </summary>
	public void pauza_start() { pauza = true; pauza_babelki(); spowolnienie_czasu.przyspiesz(); }
	public void pauza_koniec() { pauza = false; pauza_babelki(); spowolnienie_czasu.spowolnij(); }
	
	private void pauza_babelki()
	{
		// Any chain in progress is ended first, and is scored if it is long enough.
		sumuj_babelki();
		
		foreach (Transform babelek in transform) {
			babelek.GetComponent<babelek>().pauza = pauza;
			if(pauza) { 		
				babelek.rigidbody.Sleep();
			} else {
				babelek.rigidbody.WakeUp();
			}
		}
	}
	
	private void bomba_akcja() {
		if(bomba_ilosc < 3) {
			bomba_ilosc++;
			bomba_licznik.aktualizuj(bomba_ilosc);
		} else {
			odrodzenie_akcja();
		}
		
		// The flag brackets sumuj_babelki so podsumuj_ciag skips scoring, and it is then cleared
		// for normal chains.
		bomba = true;
		sumuj_babelki();
		bomba = false;
	}
	
	public void podsumuj_plansze() {
		PlayerPrefs.SetInt("podsumowanie_punkty", punkty);
		PlayerPrefs.SetInt("podsumowanie_waluta", waluta);
		PlayerPrefs.SetInt("podsumowanie_mnoznik", mnoznik);
		
		PlayerPrefs.SetInt("podsumowanie_babelki", babelki_ilosc);
		PlayerPrefs.SetInt("podsumowanie_klucze", klucze);
		// The round's currency is added to the saved balance; the add-on flags are copied into
		// summary keys before resetuj_dodatki zeroes them.
		PlayerPrefs.SetInt("waluta", PlayerPrefs.GetInt("waluta") + waluta);
		
		PlayerPrefs.SetFloat("podsumowanie_czas_gry", Time.timeSinceLevelLoad);
		
		PlayerPrefs.SetInt("podsumowanie_dodatek_lacznik", PlayerPrefs.GetInt("dodatek_lacznik", 0));
		PlayerPrefs.SetInt("podsumowanie_dodatek_bomby", PlayerPrefs.GetInt("dodatek_bomby", 0));
		PlayerPrefs.SetInt("podsumowanie_dodatek_mnoznik", PlayerPrefs.GetInt("dodatek_mnoznik", 0));
		
		resetuj_dodatki();
		
		gameObject.AddComponent<fadeOut>().nazwa_sceny = "skrzynki";
	}
	#endregion
	
	#region Metody 'sprawdzaj'
	private bool sprawdz_odleglosc(Vector3 pozycja) {
		if(l == null || (l.poczatek - pozycja).magnitude < lacznik_max) {
			return true;
		} else {
			return false;
		}
	}
	
	private bool sprawdz_kolor(bool[] k) {
		// True if any channel is shared; mask RG and bubble GB pass through green. This keeps the
		// mask from ever becoming empty after aktualizuj_kolor.
		if((kolor[0] && k[0]) || (kolor[1] && k[1]) || (kolor[2] && k[2])) {			
			return true;
		} else {
			return false;
		}
	}
	
	private bool porownaj_kolor(bool[] k, bool[] b) {
		if(k[0] == b[0] && k[1] == b[1] && k[2] == b[2]) {
			return true;
		} else {
			return false;
		}
	}
	
	private void aktualizuj_kolor(bool[] k) {
		kolor[0] &= k[0]; kolor[1] &= k[1]; kolor[2] &= k[2];
	}
	
	private bool[] odejmij_barwe(bool[] k) {
		// Mutates the bubble's own array in place and returns the same reference; mask R turns RG
		// into G.
		k[0] = k[0] & !kolor[0]; k[1] = k[1] & !kolor[1]; k[2] = k[2] & !kolor[2];
		return k;
	}
	#endregion
	
	#region Metody 'generuj'
	/// <summary>
	/// Number of true channels, from 0 (bomb) to 3 (white).
	/// </summary>
	private int stopien_koloru(bool[] k) {
		if((k[0] == true && k[1] == false && k[2] == false) || (k[0] == false && k[1] == true && k[2] == false) || (k[0] == false && k[1] == false && k[2] == true)) {
			return 1;
		} else if(k[0] == true && k[1] == true && k[2] == true) {
			return 3;
		} else if(k[0] == false && k[1] == false && k[2] == false) {
			return 0;
		} else {
			return 2;
		}
	}	
	
	#endregion
	
	#region Metody statyczne
	/// <summary>
	/// Clears the one-round add-ons; also used by the pause menu before it leaves the scene.
	/// </summary>
	public void resetuj_dodatki() {
		PlayerPrefs.SetInt("dodatek_lacznik", 0);
		PlayerPrefs.SetInt("dodatek_bomby", 0);
		PlayerPrefs.SetInt("dodatek_mnoznik", 0);
	}
	#endregion
	
	#region Metody - pomoc
	private void pomoc_start() {
		// Replaces one level of blank lines, then splits the plan into rows on newline.
		string[] bufor = ((TextAsset) Resources.Load("teksty/pomoc/podpowiedzi/plan")).text.Replace("\n\n", "\n").Split("\n"[0]);
		pomoc_bufor = new string[bufor.Length][];
			for(int i = 0; i < bufor.Length; i++) {
				// Each pass halves runs of tabs, so four passes collapse runs of up to 16 tabs
				// into one separator.
				bufor[i] = bufor[i].Replace("\t\t", "\t");
				bufor[i] = bufor[i].Replace("\t\t", "\t");
				bufor[i] = bufor[i].Replace("\t\t", "\t");
				bufor[i] = bufor[i].Replace("\t\t", "\t");
				
				pomoc_bufor[i] = bufor[i].Split("\t"[0]);
				for(int j = 0; j < pomoc_bufor[i].Length; j++) {
					pomoc_bufor[i][j] = pomoc_bufor[i][j].Trim();
					// A literal backslash-n followed by a space in the file becomes a real line
					// break.
					pomoc_bufor[i][j] = pomoc_bufor[i][j].Replace("\\n ", "\n");
				}
			}
	}
	
	public void pomoc_update() {
		if(pomoc_pozostalo < 0) {
			string typ = pomoc_bufor[pomoc_epizod][0];
			// Bubble rows: babelek and bonus read letters R, G and B from fields 1–3 (any other
			// value turns that channel off) and a delay from field 4. bomba and klucz read only a
			// delay from field 1.
			if(typ == "babelek" || typ == "bomba" || typ == "bonus" || typ == "klucz") {
				
				GameObject bufor = Instantiate(babelek, new Vector3(Random.value * 10 - 5, 14, 0), Quaternion.identity) as GameObject;
				bufor.GetComponent<babelek>().generator = this;
				bufor.transform.parent = transform;
				bufor.name = "babelek";
				
				babelek b = bufor.GetComponent<babelek>();
				if(typ == "babelek") {
					b.typ[0] = (pomoc_bufor[pomoc_epizod][1] == "R")? true : false;
					b.typ[1] = (pomoc_bufor[pomoc_epizod][2] == "G")? true : false;
					b.typ[2] = (pomoc_bufor[pomoc_epizod][3] == "B")? true : false;
					
					pomoc_pozostalo = float.Parse(pomoc_bufor[pomoc_epizod][4]);
				} else if(typ == "bomba") {
					// A fresh all-false array makes this a bomb.
					b.typ = new bool[3];
					
					pomoc_pozostalo = float.Parse(pomoc_bufor[pomoc_epizod][1]);
				} else if(typ == "bonus") {					
					b.bonus = true;
						
					b.typ[0] = (pomoc_bufor[pomoc_epizod][1] == "R")? true : false;
					b.typ[1] = (pomoc_bufor[pomoc_epizod][2] == "G")? true : false;
					b.typ[2] = (pomoc_bufor[pomoc_epizod][3] == "B")? true : false;
					
					pomoc_pozostalo = float.Parse(pomoc_bufor[pomoc_epizod][4]);
				} else if(typ == "klucz") {
					b.klucz = true;
					
					b.typ = new bool[] { true, true, true };
					
					pomoc_pozostalo = float.Parse(pomoc_bufor[pomoc_epizod][1]);
				}
				b.laduj_material();
				
			} else if(typ == "komunikat") {
				// Hint row: field 1 is the hint id, field 2 its display time, field 3 the delay.
				menu_podpowiedz a = (Instantiate(pomoc_podpowiedz) as GameObject).GetComponent<menu_podpowiedz>();
				a.id = int.Parse(pomoc_bufor[pomoc_epizod][1]);
				a.czas_wyswietlania = float.Parse(pomoc_bufor[pomoc_epizod][2]);
				pomoc_pozostalo = float.Parse(pomoc_bufor[pomoc_epizod][3]);
				
			} else if(typ == "reset") {
				odrodzenie_babelki();
				pomoc_pozostalo = float.Parse(pomoc_bufor[pomoc_epizod][1]);
				
			}
			
			// After the last row, help ends and Update switches to random spawning.
			if(pomoc_epizod < pomoc_bufor.Length - 1) {
				pomoc_epizod++;
			} else {
				pomoc = false;
			}
		}
		// An unknown row type sets no delay, so the timer stays negative and the next row runs on
		// the next frame.
		if(!pauza) {
			pomoc_pozostalo -= Time.deltaTime;
		}
	}
	#endregion
}
