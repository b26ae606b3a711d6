/*
 * On click, slides the list 13 units toward +x over 0.5 s and, if a help menu is set, calls
 * wygaszanie on it.
 */
using UnityEngine;

public class sklep_dodatek_przycisk : MonoBehaviour {
	public GameObject lista;
	public menu_pomoc menu_pomoc;
	
	void OnMouseDown () {
		lista.AddComponent<polozenie>().animuj(lista.transform.position-Vector3.left*13, 0.5f, true);
		if (menu_pomoc != null) {
			menu_pomoc.wygaszanie();
		}
	}
}
