/*
 * Plays one round of the level "gra" as a phone player would. Main registers poziom_gra.buduj,
 * loads the level and steps Gospodarz in 1/60 s frames. Every 30 frames graj picks the longest
 * same-colour chain of nearby bubbles and, if it has three or more, lacz replays it as a touch,
 * drags and a release. The summary is then read from PlayerPrefs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// Przykład: gospodarz gra jedną rundę poziomu "gra" jak gracz na telefonie
public static class Program {
	const float klatka = 1 / 60f;

	public static void Main() {
		Gospodarz.poziomy["gra"] = poziom_gra.buduj;
		Application.LoadLevel("gra");
		Gospodarz.klatka(klatka);

		// The loop stops once the level is no longer "gra", or after 99,999 more frames. At 60
		// frames a second, i % 30 tries a move every half second.
		for (int i = 1; Application.loadedLevelName == "gra" && i < 100000; i++) {
			Gospodarz.klatka(klatka);
			if (i % 30 == 0) graj(FindObjectOfType<generator>());
		}

		Console.WriteLine("punkty:  " + PlayerPrefs.GetInt("podsumowanie_punkty"));
		Console.WriteLine("waluta:  " + PlayerPrefs.GetInt("podsumowanie_waluta"));
		Console.WriteLine("mnoznik: " + PlayerPrefs.GetInt("podsumowanie_mnoznik"));
		Console.WriteLine("babelki: " + PlayerPrefs.GetInt("podsumowanie_babelki"));
		Console.WriteLine("klucze:  " + PlayerPrefs.GetInt("podsumowanie_klucze"));
		Console.WriteLine("poziom:  " + Application.loadedLevelName);
	}

	static T FindObjectOfType<T>() where T : Component { return UnityEngine.Object.FindObjectOfType(typeof(T)) as T; }

	static void graj(generator g) {
		if (g == null || g.pauza) return;
		List<babelek> ciag = znajdz_ciag(g);
		if (ciag.Count >= 3) lacz(ciag.ToArray());
	}

	// Dotyk pierwszego bąbelka ciągu, przesuwanie palca po kolejnych, podniesienie
	public static void lacz(params babelek[] ciag) {
		Gospodarz.dotknij(ciag[0].gameObject);
		// A frame after each event makes the game handle the touch, every drag and the release on
		// separate frames.
		Gospodarz.klatka(klatka);
		for (int i = 1; i < ciag.Length; i++) {
			Gospodarz.przesun(ciag[i].gameObject);
			Gospodarz.klatka(klatka);
		}
		Gospodarz.pusc();
		Gospodarz.klatka(klatka);
	}

	// Najdłuższy ciąg pobliskich bąbelków ze wspólną barwą
	static List<babelek> znajdz_ciag(generator g) {
		List<babelek> najlepszy = new List<babelek>();
		for (int barwa = 0; barwa < 3; barwa++) {
			List<babelek> kandydaci = new List<babelek>();
			foreach (Transform t in g.transform) {
				babelek b = t.GetComponent<babelek>();
				if (b.aktywny && b.typ[barwa]) kandydaci.Add(b);
			}
			foreach (babelek start in kandydaci) {
				if (!trafiony(start)) continue;
				List<babelek> ciag = new List<babelek> { start };
				// Only the start has to pass the raycast. The chain then grows greedily by the
				// nearest unused candidate closer than 2.5 to its last bubble, up to 8. With
				// neighbours at 1.0 and 2.0, the one at 1.0 is taken; one at 3.0 never is.
				while (ciag.Count < 8) {
					babelek nastepny = null;
					float odleglosc = 2.5f;
					foreach (babelek b in kandydaci) {
						float d = (b.transform.position - ciag[ciag.Count - 1].transform.position).magnitude;
						if (!ciag.Contains(b) && d < odleglosc) { nastepny = b; odleglosc = d; }
					}
					if (nastepny == null) break;
					ciag.Add(nastepny);
				}
				if (ciag.Count > najlepszy.Count) najlepszy = ciag;
			}
		}
		return najlepszy;
	}

	// Czy promień spod punktu ekranu bąbelka trafia ten bąbelek, jak w klikniecie
	static bool trafiony(babelek b) {
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(Gospodarz.ekran(b.transform.position));
		// True only when the first collider the ray meets belongs to this bubble, so a covered
		// bubble is never chosen as a start.
		return Physics.Raycast(ray, out hit) && hit.transform == b.transform;
	}
}
