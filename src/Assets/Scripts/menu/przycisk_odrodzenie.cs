/*
 * Counts down a bar over five seconds. When it empties, it reports "koniec_czasu" to its parents.
 * A click first reports "odrodzenie" instead. Either event clears aktywny, so the countdown stops
 * and no second event is sent.
 */
using UnityEngine;

public class przycisk_odrodzenie : MonoBehaviour {

	public pasek_ladowania pasek;
	public bool aktywny = true;

	float czas_animacji = 5;
	float wypelnienie = 1;

	void Start () {
		wypelnienie = 1;
	}

	void Update () {
		if(aktywny){
			if(wypelnienie > 0){
				// Drains 1/5 of the bar per second. At 50 frames per second that is 0.004 per
				// frame.
				wypelnienie -= Time.deltaTime/czas_animacji;
				pasek.aktualizuj(wypelnienie);
			}else{
				gameObject.SendMessageUpwards("klikniecie", "koniec_czasu");
				aktywny = false;
			}
		}
	}

	void OnMouseDown(){
		gameObject.SendMessageUpwards("klikniecie", "odrodzenie");
		wypelnienie = 1;
		aktywny = false;
	}

}
