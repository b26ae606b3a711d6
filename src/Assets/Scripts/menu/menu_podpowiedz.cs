/*
 * Slides a hint panel in, fills its text from a resource, waits, then slides it out and destroys
 * it. Start runs the steps in that order, so the text is set while the entry animation is still
 * running.
 */
using UnityEngine;
using System.Collections;

public class menu_podpowiedz : MonoBehaviour {

	public int id;
	public TextMesh opis;
	/// <summary>
	/// Seconds the hint stays up after the entry animation starts.
	/// </summary>
	public float czas_wyswietlania = 5f;
	float czas_animacji = 0.666f;

	IEnumerator Start(){
		animacja_poczatek ();
		wczytywanie ();
		yield return new WaitForSeconds (czas_wyswietlania);
		animacja_koniec ();
	}

	void wczytywanie(){
		// The resource path ends in the numeric id, so each hint id needs its own text asset under
		// teksty/pomoc/podpowiedzi.
		TextAsset plik = Resources.Load("teksty/pomoc/podpowiedzi/" + id) as TextAsset;
		opis.text = plik.text;
	}

	void animacja_poczatek(){
		// Starts at height 12 and animates to 4; the exit animation returns to 12.
		transform.localPosition = Vector3.up * 12;
		gameObject.AddComponent<polozenie> ().animuj (Vector3.up * 4, czas_animacji, true);
	}

	void animacja_koniec(){
		gameObject.AddComponent<polozenie> ().animuj (Vector3.up * 12, czas_animacji, true);
		// The destroy delay equals the animation time, so the exit animation finishes first.
		Destroy (gameObject, czas_animacji);
	}

}
