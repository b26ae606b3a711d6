/*
 * Starts the tutorial round from the help button, then records every bubble the generator spawns.
 * From these it checks the lesson plan's order and colours, the hint text, and that normal
 * spawning resumes afterwards.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Zadanie 2: runda z pomocą
public class pomoc_testy {
	public pomoc_testy() { Gospodarz.reset(); }

	[Fact]
	public void pomoc_przycisk_prowadzi_przez_plan_lekcji() {
		Gospodarz.poziomy["gra"] = poziom_gra.buduj;
		PlayerPrefs.SetInt("pomoc_gra", 0);
		GameObject przycisk = null;
		Gospodarz.buduj(() => {
			przycisk = new GameObject("pomoc");
			przycisk.AddComponent<pomoc_przycisk>();
			przycisk.AddComponent<osiagniecie_pomoc>();
		});
		Assert.Equal(1, PlayerPrefs.GetInt("osiagniecie_pomoc_zdobyte"));
		Gospodarz.dotknij(przycisk);
		Assert.Equal(1, PlayerPrefs.GetInt("pomoc_gra"));
		runda.czekaj(0.5f);
		Assert.Equal("gra", Application.loadedLevelName);

		// Bąbelki planu w jego kolejności i barwach
		generator gen = (generator)Object.FindObjectOfType(typeof(generator));
		// Each bubble child is recorded once, on its first appearance: r, g and b for its colours,
		// + for a bonus and k for a key, so "" is a bubble with none of them.
		var widziane = new HashSet<Transform>();
		var barwy = new List<string>();
		menu_podpowiedz podpowiedz = null;
		for (int i = 0; i < 332; i++) {
			Gospodarz.klatka(0.1f);
			// Keeps the first hint menu found over all the frames.
			podpowiedz = podpowiedz ?? (menu_podpowiedz)Object.FindObjectOfType(typeof(menu_podpowiedz));
			foreach (Transform t in gen.transform)
				if (widziane.Add(t)) {
					babelek b = t.GetComponent<babelek>();
					barwy.Add((b.typ[0] ? "r" : "") + (b.typ[1] ? "g" : "") + (b.typ[2] ? "b" : "") + (b.bonus ? "+" : "") + (b.klucz ? "k" : ""));
				}
		}
		Assert.Equal(new[] { "r", "r", "r", "", "r", "r", "rg+", "g", "g", "rgbk" }, barwy);
		Assert.Equal("Touch three bubbles of one colour, one after another.", podpowiedz.opis.text);

		// Po planie generator tworzy bąbelki jak zwykle
		runda.czekaj(5);
		Assert.True(gen.transform.childCount >= 2);
	}
}
