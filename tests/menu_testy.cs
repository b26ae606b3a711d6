/*
 * Checks menu-level behaviour in small scenes built for each test: the music object surviving
 * level loads and fading under the volume button, menu and back buttons loading levels, and the
 * quit dialog. It also covers opening an address, showing a description, and the daily
 * achievement's progress. Levels are built either by Gospodarz.buduj or by lambdas stored in
 * Gospodarz.poziomy, which run when Application.LoadLevel names them.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// Zadania 15 i 16: muzyka i menu
public class menu_testy {
	/// <summary>
	/// xUnit creates a new instance for every test, so this reset runs before each one.
	/// </summary>
	public menu_testy() { Gospodarz.reset(); }

	[Fact]
	public void muzyka_zostaje_miedzy_poziomami_a_glosnosc_ja_wycisza() {
		AudioClip klip = new AudioClip();
		glosnosc przycisk = null;
		// Builder for the "menu" level; it runs on every load of that level, so the second load
		// below creates a second music object.
		Gospodarz.poziomy["menu"] = () => {
			GameObject m = new GameObject("muzyka");
			m.AddComponent<muzyka>().kontroler = m.AddComponent<AudioSource>();
			m.GetComponent<muzyka>().klip = klip;
			m.GetComponent<AudioSource>().volume = 0.8f;
			przycisk = scena.obiekt<glosnosc>("glosnosc");
			przycisk.glosnoscOff = new Material();
			new GameObject("cisza").AddComponent<osiagniecie_cisza>();
			scena.obiekt<particle_dzwiek>("fajerwerk").zrodlo = new GameObject("dzwiek").AddComponent<AudioSource>();
		};
		Application.LoadLevel("menu");
		Gospodarz.klatka();
		Gospodarz.klatka();
		AudioSource zrodlo = GameObject.Find("muzyka").GetComponent<AudioSource>();
		Assert.True(zrodlo.isPlaying);

		Gospodarz.dotknij(przycisk.gameObject);
		Assert.Equal(0, PlayerPrefs.GetInt("muzyka"));
		Assert.Same(przycisk.glosnoscOff, przycisk.renderer.sharedMaterial);
		// Muting fades out: after 1.2 s the volume must be under 0.1 and the source muted.
		runda.czekaj(1.2f);
		Assert.True(zrodlo.volume < 0.1f && zrodlo.mute);

		// Następny poziom: odtwarzacz ten sam, nowy się usuwa
		Application.LoadLevel("menu");
		runda.czekaj(0.2f);
		// The source from the first load must survive the reload, and only one object named muzyka
		// may remain.
		Assert.True(zrodlo != null);
		Assert.Single(GameObject.FindGameObjectsWithTag("Untagged"), g => g.name == "muzyka");
		// With music still off after the load, the cisza achievement progress is 0.1 and the
		// firework's sound source is disabled.
		Assert.Equal(0.1f, PlayerPrefs.GetFloat("osiagniecie_cisza_postep"));
		Assert.False(GameObject.Find("dzwiek").GetComponent<AudioSource>().enabled);

		Gospodarz.dotknij(przycisk.gameObject);
		runda.czekaj(1.2f);
		// Touching the button again fades back above 0.7 of the original 0.8 and unmutes.
		Assert.True(zrodlo.volume > 0.7f && !zrodlo.mute);
	}

	[Fact]
	public void menu_i_cofnij_prowadza_do_poziomow() {
		GameObject przycisk = null, dialog = null;
		Gospodarz.buduj(() => {
			przycisk = new GameObject("przycisk");
			przycisk.AddComponent<menu>().nazwa_sceny = "sklep";
			new GameObject("cofnij").AddComponent<cofnij>().scena = "start";
			dialog = new GameObject("dialog");
			dialog.znacznik = "menu";
		});
		Gospodarz.poziomy["sklep"] = () => new GameObject("cofnij").AddComponent<cofnij>().scena = "menu";
		Gospodarz.klatka();
		Gospodarz.nacisnij(KeyCode.Escape);
		runda.czekaj(0.5f);
		// cofnij points at "start", yet Escape here must leave the level name empty; the scene
		// also holds an object tagged "menu".
		Assert.Equal("", Application.loadedLevelName);

		Gospodarz.dotknij(przycisk);
		runda.czekaj(0.5f);
		Assert.Equal("sklep", Application.loadedLevelName);
		// One frame runs on the newly loaded "sklep" level before Escape, whose cofnij leads to
		// "menu".
		Gospodarz.klatka();
		Gospodarz.nacisnij(KeyCode.Escape);
		runda.czekaj(0.5f);
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void zamknij_otwiera_dialog_raz_a_tak_konczy_program() {
		Gospodarz.buduj(() => {
			zamknij z = new GameObject("zamknij").AddComponent<zamknij>();
			z.zamykanie = poziom_gra.menu("wylaczanie", true);
			z.zamykanie.AddComponent<menu_wylaczanie>();
			scena.przycisk(poziom_gra.obiekt("tak", z.zamykanie.GetComponent<menu_wysuwane>().komunikat));
		});
		Gospodarz.klatka();
		// Escape is pressed twice, yet exactly one quit dialog must exist.
		for (int i = 0; i < 2; i++) {
			Gospodarz.nacisnij(KeyCode.Escape);
			Gospodarz.klatka();
		}
		Assert.Single(GameObject.FindGameObjectsWithTag("Untagged"), g => g.GetComponent<menu_wylaczanie>() != null);

		// Dotyk poza komunikatem chowa dialog
		Gospodarz.dotknij(GameObject.Find("wylaczanie(Clone)"));
		runda.czekaj(0.7f);
		Assert.Null(UnityEngine.Object.FindObjectOfType(typeof(menu_wylaczanie)));

		Gospodarz.nacisnij(KeyCode.Escape);
		Gospodarz.klatka();
		Gospodarz.dotknij(GameObject.Find("tak"));
		runda.czekaj(0.5f);
		// Touching "tak" ends the program without loading any level.
		Assert.True(Gospodarz.zakonczony);
		Assert.Equal("", Application.loadedLevelName);
	}

	[Fact]
	public void otworz_adres_i_opis() {
		otworz_adres adres = null;
		opis o = null;
		Gospodarz.buduj(() => {
			adres = new GameObject("adres").AddComponent<otworz_adres>();
			adres.adres = "http://localhost/babelki";
			adres.osiagniecie = "pomoc";
			o = scena.obiekt<opis>("opis");
			o.id = "sklep/menu_tlo";
		});
		Gospodarz.klatka();
		Assert.Equal("Backgrounds", o.tekst.text);
		// Console output is redirected to catch what touching the address object writes, then
		// restored before the assertions.
		TextWriter konsola = Console.Out;
		StringWriter wyjscie = new StringWriter();
		Console.SetOut(wyjscie);
		Gospodarz.dotknij(adres.gameObject);
		Console.SetOut(konsola);
		Assert.Equal("http://localhost/babelki", wyjscie.ToString().Trim());
		Assert.Equal(1, PlayerPrefs.GetInt("osiagniecie_pomoc_aktywne"));
	}

	[Fact]
	public void codziennie_rosnie_nastepnego_dnia_a_po_przerwie_zeruje() {
		// A last visit one day back raises the daily progress to one seventh; three days back
		// resets it to zero.
		int dzis = DateTime.Now.DayOfYear;
		PlayerPrefs.SetInt("osiagniecie_codziennie_ostatni", dzis - 1);
		Gospodarz.buduj(() => new GameObject("codziennie").AddComponent<osiagniecie_codziennie>());
		Gospodarz.klatka();
		Assert.Equal(1 / 7f, PlayerPrefs.GetFloat("osiagniecie_codziennie_postep"));

		PlayerPrefs.SetInt("osiagniecie_codziennie_ostatni", dzis - 3);
		Gospodarz.buduj(() => new GameObject("codziennie").AddComponent<osiagniecie_codziennie>());
		Gospodarz.klatka();
		Assert.Equal(0f, PlayerPrefs.GetFloat("osiagniecie_codziennie_postep"));
	}
}
