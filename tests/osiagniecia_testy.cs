/*
 * Builds the achievements screen from a template entry copied into three list slots. It checks
 * which achievements fill the slots, what claiming one pays, and how the tabs slide the list. A
 * second test checks that saved statistics are formatted into the statistics texts. The
 * preferences set before Gospodarz.buduj decide the list contents.
 */
using UnityEngine;
using Xunit;

// Zadania 13 i 14: ekran osiągnięć i statystyk
public class osiagniecia_testy {
	public osiagniecia_testy() { Gospodarz.reset(); }

	[Fact]
	public void lista_pokazuje_trzy_a_odebranie_daje_nagrode() {
		PlayerPrefs.SetInt("osiagniecie_pomoc_aktywne", 1);
		PlayerPrefs.SetInt("osiagniecie_nowicjusz_odebrane", 1);
		// pomoc is active, nowicjusz is already claimed and czas15 is at 0.9 progress; the
		// expected list leaves out the claimed nowicjusz.
		PlayerPrefs.SetFloat("osiagniecie_czas15_postep", 0.9f);
		osiagniecia_lista lista = null;
		osiagniecia_menu menu = null;
		Gospodarz.buduj(() => {
			menu = scena.obiekt<osiagniecia_menu>("menu");
			menu.osiagniecia_przycisk.AddComponent<powiadomienie>();
			menu.statystyki_przycisk.AddComponent<powiadomienie>();
			scena.przycisk(menu.statystyki_przycisk, "statystyki");
			scena.przycisk(menu.osiagniecia_przycisk, "osiagniecia");
			lista = scena.obiekt<osiagniecia_lista>("lista", menu.lista);
			lista.kolider = lista.gameObject.AddComponent<BoxCollider>();
			osiagniecie wzor = scena.obiekt<osiagniecie>("osiagniecie", Gospodarz.prefab("wzor"));
			scena.przycisk(wzor.przycisk.gameObject);
			lista.osiagniecie = wzor.gameObject;
			for (int i = 0; i < 3; i++) {
				// Each slot is a copy of the template, parented under the list and numbered from
				// 1.
				lista.tablica[i] = (Object.Instantiate(wzor.gameObject) as GameObject).GetComponent<osiagniecie>();
				lista.tablica[i].transform.parent = lista.transform;
				lista.tablica[i].numer = i + 1;
			}
			new GameObject("sortowanie").AddComponent<osiagniecia_sortowanie>();
		});
		Gospodarz.klatka();
		Assert.Equal(new[] { "pomoc", "czas15", "premium" }, System.Array.ConvertAll(lista.tablica, o => o.id));
		Assert.Equal("Play the tutorial", lista.tablica[0].opis.text);
		// The chosen ids are also saved under osiagniecia_lista1 to osiagniecia_lista3.
		Assert.Equal("pomoc czas15 premium", string.Join(" ", PlayerPrefs.odczytaj_tekst("osiagniecia_lista1"), PlayerPrefs.odczytaj_tekst("osiagniecia_lista2"), PlayerPrefs.odczytaj_tekst("osiagniecia_lista3")));

		Gospodarz.dotknij(lista.tablica[0].przycisk.gameObject);
		// Claiming pomoc pays 250 coins from an empty balance and marks it claimed, and the
		// remaining entries move up one slot.
		Assert.Equal(250, PlayerPrefs.GetInt("waluta"));
		Assert.Equal(1, PlayerPrefs.GetInt("osiagniecie_pomoc_odebrane"));
		Assert.Equal(new[] { "czas15", "premium" }, new[] { lista.tablica[0].id, lista.tablica[1].id });

		// Zakładki przesuwają listę
		Gospodarz.dotknij(menu.statystyki_przycisk);
		runda.czekaj(1);
		// The statistics tab slides the list beyond x 12.9; the achievements tab brings it back
		// near 0.
		Assert.True(menu.lista.transform.localPosition.x > 12.9f);
		Gospodarz.dotknij(menu.osiagniecia_przycisk);
		runda.czekaj(1);
		Assert.True(menu.lista.transform.localPosition.x < 0.1f);
	}

	[Fact]
	public void statystyki_pokazuja_zapisane_wartosci() {
		PlayerPrefs.SetInt("statystyka_ilosc_gier", 7);
		PlayerPrefs.SetFloat("statystyka_czas_gry", 3723);
		PlayerPrefs.SetInt("statystyka_rekord", 5000);
		PlayerPrefs.SetInt("statystyka_mnoznik", 14);
		PlayerPrefs.SetInt("statystyka_waluta", 300);
		PlayerPrefs.SetInt("statystyka_babelki", 90);
		PlayerPrefs.SetInt("statystyka_odrodzenia", 2);
		PlayerPrefs.SetInt("statystyka_osiagniecia_ilosc", 38);
		PlayerPrefs.SetInt("statystyka_osiagniecia_zdobyte", 19);
		statystyki s = null;
		Gospodarz.buduj(() => s = scena.obiekt<statystyki>("statystyki"));
		Gospodarz.klatka();
		// 3723 s is shown as 1h 2m 3s, and 19 earned of 38 as 50%.
		Assert.Equal("7|1h 2m 3s|5000|14|300|90|2|19/38 (50%)", string.Join("|", s.ilosc_gier.text, s.czas_grania.text, s.rekord.text, s.mnoznik.text, s.waluta.text, s.babelki.text, s.odrodzenia.text, s.osiagniecia.text));
	}
}
