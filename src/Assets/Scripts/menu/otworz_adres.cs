/*
 * A click opens the configured URL and activates the achievement whose id is in the osiagniecie
 * field.
 */
using UnityEngine;

public class otworz_adres : MonoBehaviour {

	public string adres;
	public string osiagniecie;

	void OnMouseDown(){
		Application.OpenURL(adres);
		osiagniecie_zarzadzaj osiagniecia = new osiagniecie_zarzadzaj();
		osiagniecia.aktywuj (this.osiagniecie);
	}
}
