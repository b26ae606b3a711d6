/*
 * Closes the sliding menu on this object, either on a click or when a child button sends
 * klikniecie.
 */
using UnityEngine;

public class menu_premium : MonoBehaviour {

	void OnMouseDown(){
		gameObject.GetComponent<menu_wysuwane>().animacja_koniec();
	}

	public void klikniecie(){
		OnMouseDown();
	}


}
