using UnityEngine;

/// <summary>
/// A direct click closes the sliding menu, while klikniecie starts a fade into the "sklep" scene.
/// </summary>
public class menu_premium_problem : MonoBehaviour {

	void OnMouseDown(){
		gameObject.GetComponent<menu_wysuwane>().animacja_koniec();
	}

	public void klikniecie(){
		gameObject.AddComponent<fadeOut>().nazwa_sceny = "sklep";
	}

}
