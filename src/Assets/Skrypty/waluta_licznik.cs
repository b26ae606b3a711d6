/*
 * Shows the saved waluta amount once at start, defaulting to zero.
 */
using UnityEngine;

public class waluta_licznik :MonoBehaviour 
{
public TextMesh licznik;
public GameObject moneta;

void Start()
{
	aktualizuj();
}
private void aktualizuj()
{
	licznik.text = PlayerPrefs.GetInt("waluta",0).ToString();
}
}
