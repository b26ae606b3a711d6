/*
 * Sets the pomoc_gra flag before fading into the "gra" scene, so the flag is already stored when
 * that scene loads.
 */
using UnityEngine;

public class pomoc_przycisk : MonoBehaviour {

	void OnMouseDown(){
		PlayerPrefs.SetInt("pomoc_gra", 1);
		gameObject.AddComponent<fadeOut>().nazwa_sceny = "gra";
	}

}
