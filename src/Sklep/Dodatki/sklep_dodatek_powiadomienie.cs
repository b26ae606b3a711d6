/*
 * On start, picks one of two description texts depending on whether any of three add-ons has an
 * owned count of at least 1.
 */
using UnityEngine;

public class sklep_dodatek_powiadomienie : MonoBehaviour {
	public GameObject powiadomienie;
	public TextMesh opis;
	
	void Start () {
		if ((PlayerPrefs.GetInt("dodatek_lacznik_ilosc", 0) >= 1) || (PlayerPrefs.GetInt("dodatek_bomby_ilosc", 0) >= 1) || (PlayerPrefs.GetInt("dodatek_mnoznik_ilosc", 0) >= 1)) {
			opis.text = (Resources.Load("teksty/dodatek/opis1b") as TextAsset).text;
		}
		else {
			opis.text = (Resources.Load("teksty/dodatek/opis1a") as TextAsset).text;
			// When nothing is owned, the notice and this component are removed after the text is
			// set.
			Destroy(powiadomienie);
			Destroy(this);
		}
	}
}
