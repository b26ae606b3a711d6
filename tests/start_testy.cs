/*
 * Walks the quick start through the "start" level to "menu" and checks that the starting coins are
 * given only once. The assembly attribute turns off parallel runs for all test classes, which
 * share Gospodarz and PlayerPrefs.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Zadanie 16: start gry
public class start_testy {
	public start_testy() { Gospodarz.reset(); }

	[Fact]
	public void szybki_start_prowadzi_przez_start_do_menu() {
		Gospodarz.poziomy["start"] = () => {
			GameObject g = new GameObject("start");
			g.AddComponent<start_skrypt>();
			g.AddComponent<waluta_poczatkowa>();
		};
		Gospodarz.buduj(() => new GameObject("szybki_start").AddComponent<szybki_start>());
		Gospodarz.klatka(0.1f);
		Assert.Equal("start", Application.loadedLevelName);

		// After 6 s the 2500 starting coins exist but no curtain yet; two frames later the curtain
		// appears, and three more load "menu".
		for (int i = 0; i < 59; i++) Gospodarz.klatka(0.1f);
		Assert.Equal(2500, PlayerPrefs.GetInt("waluta"));
		Assert.Null(GameObject.Find("zaslona(Clone)"));
		Gospodarz.klatka(0.1f);
		Gospodarz.klatka(0.1f);
		Assert.NotNull(GameObject.Find("zaslona(Clone)"));
		Assert.Equal("start", Application.loadedLevelName);
		for (int i = 0; i < 3; i++) Gospodarz.klatka(0.1f);
		Assert.Equal("menu", Application.loadedLevelName);

		// Drugi raz waluta zostaje
		PlayerPrefs.SetInt("waluta", 100);
		Application.LoadLevel("start");
		Gospodarz.klatka(0.1f);
		Gospodarz.klatka(0.1f);
		Assert.Equal(100, PlayerPrefs.GetInt("waluta"));
	}
}
