/*
 * Keeps one background music player alive across scenes. It fades volume between 0 and the volume
 * set in the inspector. aktualizuj reads the "muzyka" pref and starts one of two fade coroutines.
 * Each coroutine sets the direction (stan) and raises zmiana for one second. While zmiana is set,
 * Update moves the volume.
 */
using UnityEngine;
using System.Collections;

public class muzyka : MonoBehaviour {

	public AudioSource kontroler;
	public AudioClip klip;

	/// <summary>
	/// Inspector volume, captured in Awake; it is the fade ceiling.
	/// </summary>
	float glosnosc_maksymalna;
	bool stan;
	bool zmiana;

	void Awake(){
		// Destroys itself when another object named "muzyka" is found first. Destroy takes effect
		// later, so the rest of Awake still runs.
		if(GameObject.Find("muzyka") != gameObject)
			Destroy (gameObject);
		glosnosc_maksymalna = kontroler.volume;
	}

	void Start () {
		kontroler.clip = klip;
		if(!kontroler.isPlaying)
			kontroler.Play ();
		if(PlayerPrefs.GetInt("muzyka", 1) == 0)
			kontroler.volume = 0;
		aktualizuj ();
		// Survives scene loads, so only one instance of the player is ever needed.
		DontDestroyOnLoad (gameObject);
	}

	public void aktualizuj () {
		if(PlayerPrefs.GetInt("muzyka", 1) == 1)
			StartCoroutine("podglasniaj");
		else
			StartCoroutine("zciszaj");
	}

	void Update () {
		// The rate is glosnosc_maksymalna per second, so a full fade takes about one second,
		// matching the coroutines' wait. If the volume crosses a bound, it is set back to that
		// bound on the next frame.
		if(zmiana)
			if(kontroler.volume < 0)
				kontroler.volume = 0;
			else if (kontroler.volume > glosnosc_maksymalna)
				kontroler.volume = glosnosc_maksymalna;
			else if(stan)
				kontroler.volume += Time.deltaTime * glosnosc_maksymalna;
			else
				kontroler.volume -= Time.deltaTime * glosnosc_maksymalna;
	}

	public IEnumerator podglasniaj(){
		// Stops other running coroutines on this object, so a fade started earlier cannot later
		// clear zmiana or mute the source mid-fade.
		StopAllCoroutines();
		stan = true;
		kontroler.mute = false;
		zmiana = true;
		yield return new WaitForSeconds(1);
		zmiana = false;
	}

	public IEnumerator zciszaj(){
		StopAllCoroutines();
		stan = false;
		zmiana = true;
		yield return new WaitForSeconds(1);
		zmiana = false;
		// Muted only after the fade-out window ends.
		kontroler.mute = true;
	}
}
