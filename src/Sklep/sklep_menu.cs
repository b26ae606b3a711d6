/*
 * One shop category button. Start loads its text and thumbnail and caches the submenu's scroll
 * list. A click registers this menu with an ancestor through aktualizuj and plays wejscie, and
 * wyjscie reverses it. Start must run before wejscie or wyjscie, because both use the cached list.
 */
using UnityEngine;

public class sklep_menu : MonoBehaviour {
	public string id;
	public GameObject miniatura;
	public TextMesh opis;
	public GameObject podmenu;
	private lista_przesuwana lista;
	private float czas_animacji = 0.5f;

// Wczytywanie danych
	void Start () {
		opis.text = (Resources.Load("teksty/sklep/menu_"+id) as TextAsset).text;
		miniatura.renderer.material = Resources.Load("miniatury/sklep/menu_"+id) as Material;
		lista = podmenu.GetComponent<lista_przesuwana>();
	}
	
// Przycisk
	void OnMouseDown () {
		// SendMessageUpwards starts at the parent, so an ancestor such as sklep_lista can store
		// this menu for Escape handling.
		transform.parent.SendMessageUpwards("aktualizuj", this);
		wejscie();
	}
	
// Animacja wejsca
	public void wejscie() {
		// The parent slides to x=+13, while the submenu starts at x=-13 and slides to 0 with its
		// list reset to position 0 and enabled.
		transform.parent.gameObject.AddComponent<polozenie>().animuj(-Vector3.left*13, czas_animacji, true);
		podmenu.transform.localPosition = new Vector3(-13, 0, 1);
		lista.pozycja = 0;
		lista.enabled = true;
		podmenu.AddComponent<polozenie>().animuj(Vector3.zero, czas_animacji, true);
	}
	
// Animacja wyjsca z menu
	public void wyjscie() {
		transform.parent.gameObject.AddComponent<polozenie>().animuj(-Vector3.zero, czas_animacji, true);
		lista.enabled = false;
		// The list sits on the submenu object, so the submenu heads to 13 units left of its
		// current local position.
		podmenu.AddComponent<polozenie>().animuj(lista.transform.localPosition-Vector3.right*13, czas_animacji, true);
	}
}
