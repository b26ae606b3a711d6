/*
 * Spawns a centred row of keys from the saved key count, capped at six; each przelacz call sends
 * the next unused key to the given transform and eases the row half a key spacing left.
 */
using UnityEngine;

public class pasek_kluczy :MonoBehaviour 
{

public GameObject klucz;
public klucz[] tablica;
public int ilosc_kluczy;
public int ilosc_kluczy_uzytych;
public int ilosc_kluczy_pozostalych;
private Vector3 nowa_pozycja;

void Awake()
{
	if(PlayerPrefs.GetInt("podsumowanie_klucze",0)>=6){PlayerPrefs.SetInt("podsumowanie_klucze",6);}
	ilosc_kluczy = PlayerPrefs.GetInt("podsumowanie_klucze",0);
	ilosc_kluczy_pozostalych = ilosc_kluczy;
	//tworze nowa tablice z kluczami
	tablica = new klucz[ilosc_kluczy];
	for(int i=0;i<ilosc_kluczy;i++)
	{
	GameObject g = Instantiate(klucz) as GameObject;
	g.transform.parent = transform;
	// Centres the row on the parent: with 3 keys the x offsets are -1.25, 0 and 1.25.
	g.transform.localPosition = new Vector3((i-(ilosc_kluczy-1)/2f)*1.25f,0f,0f);
	tablica[i] = g.GetComponent<klucz>();
	}
	//ustawiam pasek na środku
	nowa_pozycja = transform.position;
}
void Update()
{
	transform.position = Vector3.Lerp(transform.position,nowa_pozycja, Time.deltaTime*2);
}
public void przelacz(Transform skrzynka)
{
	// Needs at least one unused key, as tablica holds only ilosc_kluczy entries.
	tablica[ilosc_kluczy_uzytych].animuj(skrzynka);
	ilosc_kluczy_uzytych ++;
	ilosc_kluczy_pozostalych = ilosc_kluczy - ilosc_kluczy_uzytych;
	//przewijam w lewo o 1/2
	nowa_pozycja = nowa_pozycja + Vector3.left/2*1.25f;
}

}
