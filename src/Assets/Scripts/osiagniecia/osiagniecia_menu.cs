/*
 * Switches between the achievements and statistics views. It slides the list and moves the pulse
 * highlight to the selected button. Start selects achievements, and child przycisk buttons call
 * klikniecie with their ids.
 */
using UnityEngine;

public class osiagniecia_menu : MonoBehaviour {

	public GameObject lista;
	public GameObject osiagniecia_przycisk;
	public GameObject statystyki_przycisk;

	void Start () {
		klikniecie ("osiagniecia");
	}

	public void klikniecie(string id){
		if(id == "osiagniecia"){
			lista.AddComponent<polozenie>().animuj(Vector3.zero, 0.5f, true);
			// wlacz(0) uses that button's default pulse intensity.
			osiagniecia_przycisk.GetComponent<powiadomienie>().wlacz(0);
			statystyki_przycisk.GetComponent<powiadomienie>().wylacz();
		}else if(id == "statystyki"){
			// -Vector3.left * 13 equals (13, 0, 0), which moves the list 13 units right to reveal
			// statistics.
			lista.AddComponent<polozenie>().animuj(-Vector3.left * 13, 0.5f, true);
			osiagniecia_przycisk.GetComponent<powiadomienie>().wylacz();
			statystyki_przycisk.GetComponent<powiadomienie>().wlacz(0);
		}
	}
}
