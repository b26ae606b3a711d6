/*
 * Makes the object pulse by scaling it with a sine wave whose amplitude eases toward a target.
 * wlacz sets the target and wylacz sets it to zero.
 */
using UnityEngine;

public class powiadomienie : MonoBehaviour {

	public float intensywnosc = 0.1f;

	/// <summary>
	/// Starts at 0, so the pulse grows in smoothly after Awake.
	/// </summary>
	float aktualna_intensywnosc;
	float intensywnosc_docelowa;
	Vector3 skala_poczatkowa;

	void Awake(){
		skala_poczatkowa = transform.localScale;
		wlacz(intensywnosc);
	}

	public void wylacz(){
		intensywnosc_docelowa = 0;
	}

	public void wlacz(float wartosc = 0){
		// A value of 0 means "use the default intensywnosc", so zero amplitude can only be
		// requested through wylacz.
		if(wartosc == 0)
			wartosc = intensywnosc;
		intensywnosc_docelowa = wartosc;
	}

	void Update () {
		// Scale multiplier is 1 ± amplitude. With amplitude 0.1 the scale swings between 0.9 and
		// 1.1 of the original, about 0.64 cycles per second.
		transform.localScale = skala_poczatkowa * (Mathf.Sin(Time.time * 4) * aktualna_intensywnosc + 1);
		// Moves a frame-rate-scaled fraction of the remaining distance toward the target each
		// frame, giving an exponential ease.
		aktualna_intensywnosc = Mathf.Lerp (aktualna_intensywnosc, intensywnosc_docelowa, Time.deltaTime * 5);
	}
}
