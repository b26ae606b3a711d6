/*
 * Plays the score summary. Start reads the saved score and record and sets the animacja flag,
 * which lets Update count a displayed value upward. Start then snaps the display to the exact
 * score and launches fireworks, with more of them on a new record. Start and Update share rekord,
 * punkty and the flag, so the wait length in Start limits how far the count-up runs.
 */
using UnityEngine;
using System.Collections;

public class podsumowanie_punkty : MonoBehaviour {
	public wartosc_licznik punkty_napis;
	public pasek_ladowania pasek;
	public GameObject rekord_powiadomienie;
	public GameObject rekord_particle;
	private int rekord;
	private int punkty;
	private int punkty_wskaznik;
	private bool animacja;
	private float czas_trwania = 2f;

// Animacja naliczania punktow
	IEnumerator Start() {
		rekord = PlayerPrefs.GetInt("statystyka_rekord", 1);
		punkty = PlayerPrefs.GetInt("podsumowanie_punkty", 1000);
		if (punkty > rekord) {
			// Raising the record to the score makes the bar end full, and it makes punkty ==
			// rekord the new-record test below.
			rekord = punkty;
		}
		
		rekord_powiadomienie.transform.localScale = Vector3.zero;
		animacja = true;
		// Update adds rekord/czas_trwania per second, so reaching punkty takes punkty/rekord*2 s;
		// for example, 500 of 1000 waits 1 s.
		yield return new WaitForSeconds((float)punkty/rekord*czas_trwania);
		animacja = false;
		// Truncated per-frame steps and frame timing leave the counter off the score, so the exact
		// value is set here.
		punkty_napis.aktualizuj(punkty);
		pasek.aktualizuj((float)punkty/rekord);
		
		// Random.value*2+0.5 truncates to 0, 1 or 2, giving 4 to 6 fireworks, plus 4 more on a
		// record.
		int ilosc_fajerwerkow = 4 + (int)(Random.value*2 + 0.5f);
		if (punkty == rekord) { // nowy rekord
			pasek.gameObject.AddComponent<skala>().animuj(Vector3.zero, 0.75f, true);
			rekord_powiadomienie.AddComponent<skala>().animuj(Vector3.one, 0.75f, true);
			ilosc_fajerwerkow += 4;
		}
		
		for (int i=1; i<=ilosc_fajerwerkow; i++) {
			// Each firework spawns at a random point within a radius of 5 around this object,
			// shifted 6 units along -z.
			Instantiate(rekord_particle, transform.position + (Vector3)Random.insideUnitCircle*5 - Vector3.forward*6, Quaternion.identity);
			yield return new WaitForSeconds(Random.value*0.15f + 0.5f);
		}
	}
	
	void Update() {
		if (animacja) {
			// The cast drops the fraction each frame; with rekord 1000 at 60 fps the step is 8
			// rather than 8.33.
			punkty_wskaznik += (int)(rekord*Time.deltaTime/czas_trwania);
			punkty_napis.aktualizuj(punkty_wskaznik);
			pasek.aktualizuj((float)punkty_wskaznik/rekord);
		}
	}
}
