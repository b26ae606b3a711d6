/*
 * Builds the round summary scene with point and statistics displays plus the achievement and
 * statistics components on one object. It checks what a round's podsumowanie_* values do to the
 * record, the statistics and achievement progress. The constructor saves a record of 3000, so 5000
 * points beat it and 1000 do not. Each test sets its round values before buduj, whose first frame
 * runs before the assertions read the results.
 */
using UnityEngine;
using Xunit;

// Zadanie 6: podsumowanie rundy
public class podsumowanie_testy {
	podsumowanie_punkty punkty;
	podsumowanie_statystyki statystyki;

	public podsumowanie_testy() {
		Gospodarz.reset();
		PlayerPrefs.SetInt("statystyka_rekord", 3000);
	}

	// Obiekty sceny "podsumowanie"
	void buduj() {
		Gospodarz.buduj(() => {
			punkty = scena.obiekt<podsumowanie_punkty>("punkty");
			// The firework prefab used for a new record gets its own sound source and a removal
			// time of 2.
			punkty.rekord_particle = Gospodarz.prefab("fajerwerk");
			punkty.rekord_particle.AddComponent<particle_dzwiek>().zrodlo = punkty.rekord_particle.AddComponent<AudioSource>();
			punkty.rekord_particle.AddComponent<czasowe_usuwanie>().czas = 2;
			statystyki = scena.obiekt<podsumowanie_statystyki>("statystyki");
			GameObject o = new GameObject("osiagniecia");
			o.AddComponent<statystyki_zapis>();
			o.AddComponent<osiagniecie_czas>();
			o.AddComponent<osiagniecie_dodatki>();
			o.AddComponent<osiagniecie_mnoznik>();
			o.AddComponent<osiagniecie_nowicjusz>();
			o.AddComponent<osiagniecie_osiagniecia>();
			o.AddComponent<osiagniecie_pobicie>();
			o.AddComponent<osiagniecie_rekord>();
			o.AddComponent<osiagniecie_skarbonka>();
			o.AddComponent<osiagniecie_upgrade>();
			o.AddComponent<osiagniecie_codziennie>();
			new GameObject("powiadomienie").AddComponent<osiagniecia_powiadomienie>();
		});
		Gospodarz.klatka();
	}

	[Fact]
	public void nowy_rekord_liczony_zapisany_i_pokazany() {
		PlayerPrefs.SetInt("podsumowanie_punkty", 5000);
		PlayerPrefs.SetInt("podsumowanie_waluta", 120);
		PlayerPrefs.SetInt("podsumowanie_babelki", 40);
		PlayerPrefs.SetInt("podsumowanie_klucze", 2);
		PlayerPrefs.SetInt("podsumowanie_mnoznik", 12);
		PlayerPrefs.SetFloat("podsumowanie_czas_gry", 75);
		PlayerPrefs.SetInt("osiagniecie_pomoc_aktywne", 1);
		buduj();
		// 75 s of play is shown as 1m 15s.
		Assert.Equal("120 40 2 1m 15s 12", string.Join(" ", statystyki.waluta.text, statystyki.babelki.text, statystyki.klucze.text, statystyki.czas_gry.text, statystyki.mnoznik.text));
		Assert.Equal(5000, PlayerPrefs.GetInt("statystyka_rekord"));
		Assert.Equal(1, PlayerPrefs.GetInt("statystyka_ilosc_gier"));
		// Round points are cleared after being counted, and the game count becomes 1.
		Assert.Equal(0, PlayerPrefs.GetInt("podsumowanie_punkty"));
		Assert.Equal(0.2f, PlayerPrefs.GetFloat("osiagniecie_nowicjusz_postep"));
		Assert.Equal(0.1f, PlayerPrefs.GetFloat("osiagniecie_punkty50k_postep"));
		Assert.Equal(0.1f, PlayerPrefs.GetFloat("osiagniecie_pobicie10_postep"));
		Assert.NotNull(GameObject.Find("powiadomienie"));

		// The point counter animates: after 1 s it has not reached 5000, and after 3 s it shows
		// 5000 with the record notice scaled up.
		runda.czekaj(1);
		Assert.NotEqual("5000", punkty.punkty_napis.cena.text);
		runda.czekaj(2);
		Assert.Equal("5000", punkty.punkty_napis.cena.text);
		Assert.True(punkty.rekord_powiadomienie.transform.localScale.x > 0.5f);
	}

	[Fact]
	public void runda_ponizej_rekordu_nie_bije_go() {
		PlayerPrefs.SetInt("podsumowanie_punkty", 1000);
		buduj();
		// 1000 is under the 3000 record: no pobicie progress, the record is unchanged and no
		// notice object exists.
		Assert.Equal(0f, PlayerPrefs.GetFloat("osiagniecie_pobicie10_postep"));
		Assert.Equal(3000, PlayerPrefs.GetInt("statystyka_rekord"));
		Assert.Null(GameObject.Find("powiadomienie"));
		runda.czekaj(3);
		Assert.Equal(0f, punkty.rekord_powiadomienie.transform.localScale.x);
	}
}
