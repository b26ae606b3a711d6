/*
 * One achievement row. wczytaj_dane loads a data array by id and sets the text, thumbnail, reward,
 * progress bar and particles. klikniecie pays out the reward of an achievement that is earned but
 * unclaimed. wjedz and wyjedz slide the row in from the right or out to the left after a delay
 * staggered by numer. klikniecie depends on wczytaj_dane having run, because the reward comes from
 * dane[2].
 */
using UnityEngine;
using System.Collections;

public class osiagniecie : MonoBehaviour {
	public int numer;
	public string id;
	public GameObject miniatura;
	public TextMesh opis;
	public pasek_ladowania przycisk;
	public ParticleSystem particle_gwiazdki;
	public ParticleSystem particle_monety;
	public wartosc_licznik nagroda;
	private Vector3 docelowo;
	/// <summary>
	/// Filled by wczytaj_dane; indexes 1, 2 and 4 hold the thumbnail name, the reward amount and
	/// the description.
	/// </summary>
	private string[] dane = new string[5];
	
// Wczytywanie danych
	public void wczytaj_dane() {
		osiagniecia_wczytywanie plik = new osiagniecia_wczytywanie();
		dane = plik.wczytaj_osiagniecie(id);
		opis.text = dane[4];
		miniatura.renderer.material = Resources.Load("miniatury/osiagniecia/"+dane[1]) as Material;
		nagroda.aktualizuj(int.Parse(dane[2]));
		// The aktywne flag marks an earned but unclaimed achievement, which shows a full bar, an
		// alternate button material and star particles.
		if (PlayerPrefs.GetInt("osiagniecie_"+id+"_aktywne", 0) == 1) {
			przycisk.pelny.renderer.material = Resources.Load("przyciski/osiagniecia/2") as Material;
			przycisk.aktualizuj(1);
			particle_gwiazdki.Play();
		}
		else {
			// Otherwise the bar shows the stored progress, from 0 to 1.
			przycisk.aktualizuj(PlayerPrefs.GetFloat("osiagniecie_"+id+"_postep", 0));
			particle_gwiazdki.Stop();
		}
		particle_monety.Stop();
	}

// Obsluga uzycia przycisku
	public void klikniecie() {
		if (PlayerPrefs.GetInt("osiagniecie_"+id+"_aktywne", 0) == 1) {
			PlayerPrefs.SetInt("waluta", PlayerPrefs.GetInt("waluta", 0) + int.Parse(dane[2]));
			// Setting odebrane and clearing aktywne means a second click pays nothing, and
			// osiagniecie_zarzadzaj.aktywuj skips this id from then on.
			PlayerPrefs.SetInt("osiagniecie_"+id+"_odebrane", 1);
			PlayerPrefs.SetInt("osiagniecie_"+id+"_aktywne", 0);
			// With SendMessage's default options, the parent must have an aktualizuj receiver.
			transform.parent.SendMessage("aktualizuj");
			particle_gwiazdki.Stop();
			particle_monety.Play();
		}
	}

// Wjazd osiagniecia
	public void wjedz() {
		// Rows start at x=13 and stop at 0, keeping their y and z.
		transform.localPosition = new Vector3(13, transform.localPosition.y, transform.localPosition.z);
		docelowo = new Vector3(0, transform.localPosition.y, transform.localPosition.z);
		StartCoroutine("animacja");
	}
	
// Wyjazd osiagniecia
	public void wyjedz() {
		docelowo = new Vector3(-13, transform.localPosition.y, transform.localPosition.z);
		StartCoroutine("animacja");
		// The 3 s lifetime covers the 1.5 s base delay, 0.05 s per numer and the 0.5 s slide for
		// numer up to 20.
		Destroy(gameObject, 3);
	}
	
// Animacja wjazdu i wyjazdu
	IEnumerator animacja() {
		// For example, numer 4 waits 1.7 s, so rows move one after another.
		yield return new WaitForSeconds(numer*0.05f + 1.5f);
		gameObject.AddComponent<polozenie>().animuj(docelowo, 0.5f, true);
	}
}
