/*
 * Builds single shop items in small scenes. It checks buying upgrades by level, add-ons with their
 * notice and list button, instant items, backgrounds, premium coins through IABAndroid, and the
 * sliding category list with Escape. pozycja creates an item tagged "aktualizacja" and turns its
 * second child into a button. kup touches that same child, so every buy is a touch on it. Each
 * test sets the waluta coin preference before building.
 */
using UnityEngine;
using Xunit;

// Zadania 7 do 12: sklep
public class sklep_testy {
	public sklep_testy() { Gospodarz.reset(); }

	static T pozycja<T>(string nazwa) where T : Component {
		// scena.obiekt adds children for the item's field types, and the child at index 1 becomes
		// the buy button.
		T p = scena.obiekt<T>(nazwa, null, "aktualizacja");
		scena.przycisk(p.transform.GetChild(1).gameObject);
		return p;
	}

	static void kup(Component p) { Gospodarz.dotknij(p.transform.GetChild(1).gameObject); }

	[Fact]
	public void ulepszenie_kupowane_poziomami() {
		PlayerPrefs.SetInt("waluta", 250);
		sklep_upgrade u = null;
		Gospodarz.buduj(() => {
			u = pozycja<sklep_upgrade>("punkty");
			u.id = "punkty";
			// Prices per level: with 250 coins the first buy costs 100 and leaves 150. The next
			// shown price is 200, which 150 cannot pay.
			u.cena = new[] { 100, 200, 300, 400, 500 };
			u.pasek = new GameObject("pasek").AddComponent<sklep_pasek>();
			for (int i = 0; i < 5; i++) u.pasek.tablica[i] = poziom_gra.obiekt("kreska", u.pasek.gameObject);
			scena.obiekt<osiagniecie_upgrade>("osiagniecia", null, "aktualizacja");
		});
		Gospodarz.klatka();
		kup(u);
		Assert.Equal(1, PlayerPrefs.GetInt("bonus_punkty"));
		Assert.Equal(150, PlayerPrefs.GetInt("waluta"));
		Assert.True(u.pasek.tablica[0].renderer.enabled && !u.pasek.tablica[1].renderer.enabled);
		Assert.Equal("Level 1:\nBubbles give more points", u.opis.text);
		// After the first level the upgrade achievement progress is 1/9.
		Assert.Equal(1 / 9f, PlayerPrefs.GetFloat("osiagniecie_upgrade1_postep"));
		Assert.Equal("200", u.sklep_cena.cena.text);

		// Za mało monet
		kup(u);
		Assert.Equal(1, PlayerPrefs.GetInt("bonus_punkty"));

		// With the level forced to 4 and 500 coins, aktualizuj refreshes the item. The last level
		// then costs 500, leaving 0 and showing the fully upgraded text.
		PlayerPrefs.SetInt("bonus_punkty", 4);
		PlayerPrefs.SetInt("waluta", 500);
		u.SendMessage("aktualizuj");
		kup(u);
		Assert.Equal(0, PlayerPrefs.GetInt("waluta"));
		Assert.Equal("Fully upgraded", u.sklep_cena.zakupiony.text);
	}

	/// <summary>
	/// Filled by dodatki_buduj and read by the add-on tests.
	/// </summary>
	sklep_dodatek[] dodatki;

	void dodatki_buduj() {
		Gospodarz.buduj(() => {
			dodatki = new sklep_dodatek[3];
			string[] id = { "lacznik", "bomby", "mnoznik" };
			// Three add-ons, lacznik, bomby and mnoznik, each priced 1500, are shared by the
			// availability, notice and list-button objects.
			for (int i = 0; i < 3; i++) {
				dodatki[i] = pozycja<sklep_dodatek>(id[i]);
				dodatki[i].id = id[i];
				dodatki[i].cena = 1500;
			}
			scena.obiekt<sklep_dodatek_dostepnosc>("dostepnosc").tablica = dodatki;
			scena.obiekt<sklep_dodatek_powiadomienie>("powiadomienie");
			sklep_dodatek_przycisk p = scena.obiekt<sklep_dodatek_przycisk>("dodatki");
			p.menu_pomoc = poziom_gra.obiekt("menu_pomoc", null).AddComponent<menu_pomoc>();
		});
		Gospodarz.klatka();
	}

	[Fact]
	public void dodatki_kupione_i_uzyte_a_przycisk_wysuwa_liste() {
		// With instant_bonus set, buying lacznik takes 600 down to 100. bomby is used from the two
		// owned, leaving 1 and costing no coins. mnoznik stays at state 0.
		PlayerPrefs.SetInt("waluta", 600);
		PlayerPrefs.SetInt("instant_bonus", 1);
		PlayerPrefs.SetInt("dodatek_bomby_ilosc", 2);
		dodatki_buduj();
		Assert.Equal("You own add-ons: touch one to use it", GameObject.Find("powiadomienie").transform.GetChild(1).GetComponent<TextMesh>().text);
		kup(dodatki[0]);
		Assert.Equal(100, PlayerPrefs.GetInt("waluta"));
		Assert.Equal(1, PlayerPrefs.GetInt("dodatek_lacznik"));
		Assert.Equal("Used", dodatki[0].sklep_cena.zakupiony.text);
		kup(dodatki[1]);
		Assert.Equal(1, PlayerPrefs.GetInt("dodatek_bomby_ilosc"));
		Assert.Equal(1, PlayerPrefs.GetInt("dodatek_bomby"));
		Assert.Equal(0, dodatki[2].stan);

		sklep_dodatek_przycisk p = (sklep_dodatek_przycisk)Object.FindObjectOfType(typeof(sklep_dodatek_przycisk));
		// The add-ons button slides the list beyond x 12 and removes the help menu.
		Gospodarz.dotknij(p.gameObject);
		runda.czekaj(1);
		Assert.True(p.lista.transform.position.x > 12);
		Assert.Null(GameObject.Find("menu_pomoc"));
	}

	[Fact]
	public void bez_posiadanych_opis1a_a_bez_dostepnych_od_razu_gra() {
		// With 1500 coins and nothing owned, the notice component is gone and a single child holds
		// the buy prompt. After a reset with no coins and nothing owned, the scene loads "gra" at
		// once.
		PlayerPrefs.SetInt("waluta", 1500);
		dodatki_buduj();
		GameObject p = GameObject.Find("powiadomienie");
		Assert.Null(p.GetComponent<sklep_dodatek_powiadomienie>());
		Assert.Equal(1, p.transform.childCount);
		Assert.Equal("Buy an add-on for the next game", p.transform.GetChild(0).GetComponent<TextMesh>().text);

		Gospodarz.reset();
		dodatki_buduj();
		Assert.Equal("gra", Application.loadedLevelName);
	}

	[Fact]
	public void przedmiot_instant_kupiony() {
		// 1000 − 750 leaves 250 and marks instant_waluta as bought.
		PlayerPrefs.SetInt("waluta", 1000);
		sklep_instant p = null;
		Gospodarz.buduj(() => {
			p = pozycja<sklep_instant>("waluta");
			p.id = "waluta";
			p.cena = 750;
		});
		Gospodarz.klatka();
		kup(p);
		Assert.Equal(250, PlayerPrefs.GetInt("waluta"));
		Assert.Equal(1, PlayerPrefs.GetInt("instant_waluta"));
		Assert.Equal("Purchased", p.sklep_cena.zakupiony.text);
	}

	[Fact]
	public void tlo_kupione_wybrane_i_pokazane() {
		PlayerPrefs.SetInt("waluta", 1000);
		// Backgrounds 1 to 4 are already owned. Buying 5 for all 1000 coins gives the galeria
		// achievement, and a second touch makes 5 active and shows material "5".
		for (int i = 1; i < 5; i++) PlayerPrefs.SetInt("tlo_" + i, 1);
		sklep_tlo tlo = null;
		tlo_ladowanie ladowanie = null;
		Gospodarz.buduj(() => {
			tlo = pozycja<sklep_tlo>("tlo");
			tlo.id = 5;
			tlo.cena = 1000;
			ladowanie = scena.obiekt<tlo_ladowanie>("tlo_ladowanie", null, "aktualizacja");
			ladowanie.slonce_pozycje = new Vector3[6];
			scena.obiekt<osiagniecie_galeria>("galeria", null, "aktualizacja");
		});
		Gospodarz.klatka();
		kup(tlo);
		Assert.Equal(0, PlayerPrefs.GetInt("waluta"));
		Assert.Equal(1, PlayerPrefs.GetInt("osiagniecie_galeria_zdobyte"));
		kup(tlo);
		Assert.Equal(5, PlayerPrefs.GetInt("tlo_aktywny"));
		Assert.Equal("5", ladowanie.tlo_tyl.renderer.sharedMaterial.name);
	}

	[Fact]
	public void monety_premium_tylko_po_przepuszczonym_zakupie() {
		sklep_premium p = null;
		Gospodarz.buduj(() => {
			sklep_premium_inicjalizacja i = scena.obiekt<sklep_premium_inicjalizacja>("inicjalizacja");
			i.komunikat_problem = poziom_gra.menu("problem", true);
			i.komunikat_problem.AddComponent<menu_premium_problem>();
			scena.przycisk(poziom_gra.obiekt("sklep", i.komunikat_problem.GetComponent<menu_wysuwane>().komunikat));
			i.komunikat_powodzenie = poziom_gra.menu("powodzenie", true);
			i.komunikat_powodzenie.AddComponent<menu_premium>();
			p = pozycja<sklep_premium>("premium");
			p.wartosc = 5000;
		});
		Gospodarz.klatka();
		// Before any purchase is let through, the problem dialog appears at start and buying adds
		// nothing. After IABAndroid.przepusc_zakup the next buy adds 5000, and the dialog's sklep
		// button loads "sklep".
		Assert.NotNull(Object.FindObjectOfType(typeof(menu_premium_problem)));
		kup(p);
		Assert.Equal(0, PlayerPrefs.GetInt("waluta"));

		IABAndroid.przepusc_zakup();
		kup(p);
		Assert.Equal(5000, PlayerPrefs.GetInt("waluta"));
		Assert.Equal(1, PlayerPrefs.GetInt("osiagniecie_premium_zdobyte"));
		Assert.NotNull(Object.FindObjectOfType(typeof(menu_premium)));

		Gospodarz.dotknij(GameObject.Find("sklep"));
		runda.czekaj(0.5f);
		Assert.Equal("sklep", Application.loadedLevelName);
	}

	[Fact]
	public void kategoria_wjezdza_lista_przesuwa_sie_a_escape_wraca() {
		PlayerPrefs.SetInt("waluta", 1234);
		sklep_menu m = null;
		lista_przesuwana lista = null;
		waluta_licznik waluta = null;
		Gospodarz.buduj(() => {
			GameObject kamera = new GameObject("kamera");
			// Tagged as the main camera and given to the sliding list, which starts disabled.
			kamera.znacznik = "MainCamera";
			sklep_lista sklep = scena.obiekt<sklep_lista>("sklep");
			m = scena.obiekt<sklep_menu>("upgrade", poziom_gra.obiekt("kategorie", sklep.gameObject));
			m.id = "upgrade";
			lista = m.podmenu.AddComponent<lista_przesuwana>();
			lista.kamera = kamera.AddComponent<Camera>();
			lista.wysokosc_max = 5;
			lista.enabled = false;
			waluta = scena.obiekt<waluta_licznik>("waluta");
		});
		Gospodarz.klatka();
		Assert.Equal("1234", waluta.licznik.text);
		Gospodarz.dotknij(m.gameObject);
		runda.czekaj(1);
		// Touching the category slides its submenu in to x of about 0 or more.
		Assert.True(m.podmenu.transform.localPosition.x > -0.01f);

		Gospodarz.dotknij(Vector3.zero);
		Gospodarz.klatka();
		// A drag up by 3 leaves the position above 0 and at most 5; a drag up by 100 stops at
		// wysokosc_max, 5.
		Gospodarz.przesun(Vector3.up * 3);
		runda.czekaj(0.2f);
		Gospodarz.pusc();
		Gospodarz.klatka();
		Assert.True(lista.pozycja > 0 && lista.pozycja <= 5);
		Gospodarz.dotknij(Vector3.zero);
		Gospodarz.klatka();
		Gospodarz.przesun(Vector3.up * 100);
		runda.czekaj(1);
		Assert.Equal(5, lista.pozycja);
		Gospodarz.pusc();

		// The first Escape slides the submenu back beyond x −12.9; the second loads "menu".
		Gospodarz.nacisnij(KeyCode.Escape);
		runda.czekaj(1);
		Assert.True(m.podmenu.transform.localPosition.x < -12.9f);
		Gospodarz.nacisnij(KeyCode.Escape);
		runda.czekaj(0.5f);
		Assert.Equal("menu", Application.loadedLevelName);
	}
}
