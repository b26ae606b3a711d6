/*
 * A click sends klikniecie with this button's id up the hierarchy, where parent scripts such as
 * osiagniecia_menu branch on it.
 */
using UnityEngine;

public class przycisk : MonoBehaviour {

	public string id;

	void OnMouseDown(){
		gameObject.SendMessageUpwards("klikniecie", id);
	}
}
