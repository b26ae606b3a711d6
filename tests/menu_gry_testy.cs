/*
 * Drives rounds on the "gra" level that the runda base constructor loads. One test opens the pause
 * menu with Escape and checks its resume, restart and menu buttons. The others play until the
 * respawn menu appears, then check how its price is paid from round and saved coins, and how
 * letting its timer run out ends the round.
 */
using UnityEngine;
using Xunit;

// Zadania 3 i 4: pauza i odrodzenie w rundzie
public class menu_gry_testy : runda {
	/// <summary>
	/// Returns the first found component of type T, or null when there is none, so callers can poll
	/// for menus.
	/// </summary>
	T znajdz<T>() where T : Component { return (T)Object.FindObjectOfType(typeof(T)); }

	// Runda trwa, aż generator dojdzie do 55 bąbelków
	menu_odrodzenie do_konca() {
		// Steps up to 2000 frames of 0.1 s and stops as soon as a respawn menu exists; one more
		// frame then runs before that menu is returned.
		for (int i = 0; i < 2000 && znajdz<menu_odrodzenie>() == null; i++) Gospodarz.klatka(0.1f);
		Gospodarz.klatka(0.1f);
		return znajdz<menu_odrodzenie>();
	}

	[Fact]
	public void escape_pauzuje_a_przyciski_wracaja_restartuja_i_wychodza() {
		Gospodarz.klatka();
		babelek b = czerwony(0);
		Gospodarz.nacisnij(KeyCode.Escape);
		Gospodarz.klatka();
		Assert.NotNull(znajdz<menu_pauza>());
		Assert.True(gen.pauza && b.pauza);

		Gospodarz.dotknij(GameObject.Find("powrot"));
		Assert.False(gen.pauza || b.pauza);
		czekaj(1);
		Assert.Null(znajdz<menu_pauza>());

		PlayerPrefs.SetInt("dodatek_lacznik", 1);
		Gospodarz.nacisnij(KeyCode.Escape);
		Gospodarz.klatka();
		Gospodarz.dotknij(GameObject.Find("restart"));
		// Restart sets dodatek_lacznik back to 0 at once; the "gra" level is reloaded half a
		// second later.
		Assert.Equal(0, PlayerPrefs.GetInt("dodatek_lacznik"));
		czekaj(0.5f);
		// Relies on Unity's overloaded ==: the generator destroyed by the reload compares equal to
		// null.
		Assert.True(gen == null);
		Assert.Equal("gra", Application.loadedLevelName);

		czekaj(0.5f);
		Gospodarz.nacisnij(KeyCode.Escape);
		Gospodarz.klatka();
		Gospodarz.dotknij(GameObject.Find("menu"));
		czekaj(0.5f);
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void odrodzenie_placone_z_rundy_i_zapisu_a_potem_za_malo_monet() {
		PlayerPrefs.SetInt("waluta", 2500);
		Gospodarz.klatka();
		gen.waluta = 300;
		menu_odrodzenie menu = do_konca();
		Assert.Equal("2000", menu.cena.cena.text);
		Assert.True(gen.pauza);

		Gospodarz.dotknij(GameObject.Find("przycisk_odrodzenie"));
		// The 2000 is taken from the round first: 300 round coins drop to 0, and the remaining
		// 1700 come from the saved 2500, leaving 800.
		Assert.Equal(0, gen.waluta);
		Assert.Equal(800, PlayerPrefs.GetInt("waluta"));
		Assert.False(gen.pauza);
		czekaj(1);
		Assert.True(gen.transform.childCount < 3);
		Assert.Equal(1, PlayerPrefs.GetInt("statystyka_odrodzenia"));
		Assert.Equal(0.2f, PlayerPrefs.GetFloat("osiagniecie_odrodzenia_postep"));

		// Drugie odrodzenie kosztuje 2500: za mało monet, od razu skrzynki
		do_konca();
		czekaj(0.5f);
		Assert.Equal("skrzynki", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("odrodzenie_ilosc"));
	}

	[Fact]
	public void pasek_odrodzenia_konczy_runde() {
		PlayerPrefs.SetInt("waluta", 1000);
		PlayerPrefs.SetInt("instant_odrodzenie", 1);
		Gospodarz.klatka();
		menu_odrodzenie menu = do_konca();
		Assert.Equal("1000", menu.cena.cena.text);
		// Nobody touches the respawn button here: after 4.5 s the level is still "gra", one second
		// later it is "skrzynki", and no coins were taken.
		czekaj(4.5f);
		Assert.Equal("gra", Application.loadedLevelName);
		czekaj(1);
		Assert.Equal("skrzynki", Application.loadedLevelName);
		Assert.Equal(1000, PlayerPrefs.GetInt("waluta"));
		Assert.True(PlayerPrefs.GetFloat("podsumowanie_czas_gry") > 60);
	}
}
