/*
 * Loads the text asset at teksty/ plus id once, in Start, and shows it in the text mesh.
 */
using UnityEngine;

public class opis : MonoBehaviour {

	public string id;
	public TextMesh tekst;

	void Start () {
		TextAsset plik = Resources.Load("teksty/" + id) as TextAsset;
		tekst.text = plik.text;
	}
}
