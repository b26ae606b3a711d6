using UnityEngine;

/// <summary>
/// A direct click closes the sliding menu, while klikniecie adds a fadeOut with no scene name set.
/// </summary>
public class menu_wylaczanie : MonoBehaviour {

	void OnMouseDown(){
		gameObject.GetComponent<menu_wysuwane>().animacja_koniec();
	}

	public void klikniecie(){
		gameObject.AddComponent<fadeOut>();
	}

}
