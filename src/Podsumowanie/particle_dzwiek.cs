/*
 * Once on start, disables this effect's audio source when the stored muzyka setting is 0, then
 * randomizes its volume and pitch.
 */
using UnityEngine;

public class particle_dzwiek : MonoBehaviour {
	public AudioSource zrodlo;

// Losowa glosnosc i wysokosc dzwieku
	void Start() {
		if (PlayerPrefs.GetInt("muzyka", 1) == 0) {
			zrodlo.enabled = false;
		}
		// Scales the inspector volume by a random factor between 0.5 and 1.
		zrodlo.volume = (Random.value*0.5f + 0.5f)*zrodlo.volume;
		// Pitch falls between 0.5 and 1.25.
		zrodlo.pitch = Random.value*0.75f + 0.5f;
	}
}
