/*
 * Scrolls this object vertically by mouse drag, with easing and momentum. While the button is
 * held, each frame's world-y drag delta is smoothed into przesuniecie; after release that speed
 * decays toward zero. pozycja is clamped to [wysokosc_min, wysokosc_max].
 */
using UnityEngine;

public class lista_przesuwana : MonoBehaviour {
	public Camera kamera;
	public float wysokosc_min, wysokosc_max;
	private bool przesuwanie;
	private float polozenie_wczesniej, polozenie_teraz;
	private float przesuniecie;
	public float pozycja;

	private void Start() {
		pozycja = transform.position.y;
	}
	
	private void Update() {		
		if(Input.GetMouseButtonDown(0)) {
			// Both samples start equal, so the first frame of a drag adds no jump.
			polozenie_wczesniej = polozenie_teraz = kamera.ScreenToWorldPoint(Input.mousePosition).y;
			przesuwanie = true;
		}
		
		if(Input.GetMouseButtonUp(0)) {
			przesuwanie = false;
		}
		
		
		if(przesuwanie) {
			polozenie_teraz = kamera.ScreenToWorldPoint(Input.mousePosition).y;

			
			przesuniecie = Mathf.Lerp(przesuniecie, polozenie_teraz - polozenie_wczesniej, Time.deltaTime * 10);
			polozenie_wczesniej = polozenie_teraz;
		} else {
			przesuniecie = Mathf.Lerp(przesuniecie, 0, Time.deltaTime * 4);
		}
		
		pozycja += przesuniecie;
		if(pozycja < wysokosc_min) {
			pozycja = wysokosc_min;
		} else if(pozycja > wysokosc_max) {
			pozycja = wysokosc_max;
		}
		
		transform.position = new Vector3(transform.position.x, pozycja, transform.position.z);
	}
}
