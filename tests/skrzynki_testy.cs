/*
 * Builds the chest scene with six chests, a key bar, a key generator and messages. It checks how
 * keys from the round or bought with coins open chests, what rewards pay, and when the summary
 * level loads. Reward chests and keys depend on preferences read in buduj's first frame, so tests
 * set podsumowanie_klucze, waluta or bonus_szczescie before calling it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Zadanie 5: skrzynie na poziomie "skrzynki"
public class skrzynki_testy {
	skrzynki_mechanika m;

	public skrzynki_testy() { Gospodarz.reset(); }

	// Obiekty sceny "skrzynki": pasek kluczy, sześć skrzyń, generator klucza, komunikaty, cena
	void buduj() {
		Gospodarz.buduj(() => {
			GameObject klucz = Gospodarz.prefab("klucz");
			klucz.AddComponent<klucz>();
			pasek_kluczy pasek = new GameObject("pasek_kluczy").AddComponent<pasek_kluczy>();
			pasek.klucz = klucz;
			GameObject nagroda = scena.obiekt<skrzynka_nagroda>("nagroda", Gospodarz.prefab("nagrody")).gameObject;
			m = new GameObject("skrzynki").AddComponent<skrzynki_mechanika>();
			m.pasek_kluczy = pasek;
			m.klucz = klucz;
			m.generator_klucza = new GameObject("generator_klucza").AddComponent<generator_klucza>();
			m.generator_klucza.klucz = klucz;
			m.komunikat1 = new GameObject("komunikat1");
			m.komunikat2 = new GameObject("komunikat2");
			m.sklep_cena = poziom_gra.licznik(m.komunikat2);
			poziom_gra.obiekt("pominiecie", m.gameObject).AddComponent<przycisk>().id = "pominiecie";
			m.tablica = new skrzynka[6];
			for (int i = 0; i < 6; i++) {
				skrzynka s = m.tablica[i] = poziom_gra.obiekt("skrzynka" + i, null).AddComponent<skrzynka>();
				s.mechanika = m;
				s.pasek = pasek;
				s.dym = Gospodarz.prefab("dym");
				s.skrzynka_nagroda = nagroda;
			}
		});
		Gospodarz.klatka();
	}

	[Fact]
	public void klucze_z_rundy_otwieraja_skrzynie_z_nagrodami() {
		PlayerPrefs.SetInt("podsumowanie_klucze", 2);
		buduj();
		// Two keys give two reward chests; opening one deactivates it and leaves one key.
		Assert.Equal(2, m.tablica.Count(s => s.nagroda));
		skrzynka z_nagroda = m.tablica.First(s => s.nagroda);
		Gospodarz.dotknij(z_nagroda.gameObject);
		Assert.False(z_nagroda.aktywnosc);
		Assert.Equal(1, m.pasek_kluczy.ilosc_kluczy_pozostalych);
		runda.czekaj(1.6f);

		// Nagroda dodaje to, co pokazuje
		skrzynka_nagroda n = (skrzynka_nagroda)Object.FindObjectOfType(typeof(skrzynka_nagroda));
		string typ = n.miniatura.renderer.sharedMaterial.name;
		string klucz = typ == "waluta" ? "waluta" : typ == "punkty" ? "podsumowanie_punkty" : "dodatek_" + typ + "_ilosc";
		Assert.Equal(n.licznik.text, PlayerPrefs.GetInt(klucz).ToString());

		// Ostatni klucz, brak monet: podsumowanie
		Gospodarz.dotknij(m.tablica.First(s => s.aktywnosc).gameObject);
		runda.czekaj(4.5f);
		Assert.Equal("podsumowanie", Application.loadedLevelName);
	}

	[Fact]
	public void bez_kluczy_klucz_kosztuje_1000_a_szczescie_daje_trzy_nagrody() {
		PlayerPrefs.SetInt("waluta", 1500);
		// bonus_szczescie 3 gives three reward chests. With no keys, a touch buys a key for 1000,
		// taking 1500 to 500, and gives 0.2 klucze5 progress.
		PlayerPrefs.SetInt("bonus_szczescie", 3);
		buduj();
		Assert.Equal(3, m.tablica.Count(s => s.nagroda));
		Gospodarz.dotknij(m.tablica[0].gameObject);
		Assert.Equal(500, PlayerPrefs.GetInt("waluta"));
		Assert.Equal(0.2f, PlayerPrefs.GetFloat("osiagniecie_klucze5_postep"));
		// pominiecie leads to the summary.
		Gospodarz.dotknij(GameObject.Find("pominiecie"));
		runda.czekaj(0.5f);
		Assert.Equal("podsumowanie", Application.loadedLevelName);
	}

	[Fact]
	public void za_ostatnie_monety_klucz_a_potem_podsumowanie() {
		PlayerPrefs.SetInt("waluta", 2500);
		buduj();
		Gospodarz.dotknij(m.tablica[0].gameObject);
		Gospodarz.dotknij(m.tablica[1].gameObject);
		// Two keys bought from 2500 leave 500, under the 1000 price, and the summary follows.
		Assert.Equal(500, PlayerPrefs.GetInt("waluta"));
		runda.czekaj(4.5f);
		Assert.Equal("podsumowanie", Application.loadedLevelName);
	}

	[Fact]
	public void ostatnia_skrzynia_laduje_podsumowanie_raz() {
		PlayerPrefs.SetInt("podsumowanie_klucze", 6);
		buduj();
		// Six keys open every chest; after 4.1 s only one fadeOut exists on the mechanics object,
		// so the summary load started once.
		foreach (skrzynka s in m.tablica) Gospodarz.dotknij(s.gameObject);
		runda.czekaj(4.1f);
		Assert.Single(m.gameObject.GetComponents(typeof(fadeOut)));
	}

	[Fact]
	public void bez_kluczy_i_monet_od_razu_podsumowanie() {
		// With no keys and no coins the summary loads during buduj's first frame.
		buduj();
		Assert.Equal("podsumowanie", Application.loadedLevelName);
	}
}
