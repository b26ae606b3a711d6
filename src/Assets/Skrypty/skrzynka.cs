/*
 * On the first click a chest hands itself to the mechanics; otworz, run as a coroutine, shows
 * smoke, fades the chest and spawns a reward if nagroda is set.
 */
using UnityEngine;
using System.Collections;

public class skrzynka :MonoBehaviour 
{
public skrzynki_mechanika mechanika;
public pasek_kluczy pasek;
public GameObject dym;
public GameObject skrzynka_nagroda;
public bool nagroda = false;

public bool aktywnosc = true;

void OnMouseDown()
{
if(aktywnosc)
{
	// Cleared before the call so later clicks are ignored and the mechanics can count chests still
	// closed.
	aktywnosc = false;
	mechanika.otwieranie(this);
	
}
}
public IEnumerator  otworz()
{
	yield return new WaitForSeconds(0.75f);
Instantiate(dym,transform.localPosition + Vector3.forward,Quaternion.identity);
yield return new WaitForSeconds(0.5f);
gameObject.AddComponent<przezroczystosc>().animuj(0.4f,0.5f);
yield return new WaitForSeconds(0.25f);
if(nagroda)
{
	Instantiate(skrzynka_nagroda,transform.localPosition + Vector3.forward*1,Quaternion.identity);
}
}
}
