using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class liczba : MonoBehaviour {

	public int wartosc;
	public GameObject kwadrat;
	public float wyrownanie;

	private Transform obiekt;
	private Vector3 skala;
	public float szerokosc = 0.5f;//szerokosc cyfry
	
	public List<cyfra> tablica = new List<cyfra>();
	
	void Start () {
	skala = transform.localScale;
	wartosc_przeladuj(0);
	}

	public void wartosc_przeladuj(int wartosc)
	{
		this.wartosc = wartosc;
		// Restarting drops an unfinished reload, so only the newest value gets built.
		StopCoroutine("przeladuj");
		StartCoroutine("przeladuj");
	}
	IEnumerator przeladuj()
	{
		// This is the digit count minus one, e.g. 250 gives 2. Log10 of 0 or a negative value is
		// not finite, so the clamp below forces one digit.
		int ilosc = (int)Mathf.Log10(wartosc);
		if(ilosc <=0){ilosc = 0;}

		{
			//zmien stan na przeźroczysty, poczekaj 
			animuj_cyfry(false);									//znikanie
			yield return new WaitForSeconds(0.2f);
		
		
			foreach(Transform t in transform){Destroy(t.gameObject);}	//usun stare cyfry
			tablica.Clear();											//wyczysc tablice
			for(int i =0; i <= ilosc; i ++)												//dla poszczegolnych cyfr
			{	
			// Digit i counts from the right, e.g. 250 with i=1 gives 5.
			int cyfra = (int)((wartosc / (double)Mathf.Pow(10,i))%10);			//oblicz cyfre
			obiekt = (Instantiate(kwadrat) as GameObject).transform;		//stwórz obiekt
			obiekt.parent = transform;									//przypisz do rodzica
			obiekt.name = i.ToString();									//zmien nazwe na aktualna pozycje
			tablica.Add(obiekt.gameObject.GetComponent<cyfra>());			//dodaj do tablicy
			// wyrownanie 0 centres the row on the origin, 1 starts it at the origin, and -1 ends
			// it there.
			tablica[i].gameObject.transform.localPosition = new Vector3(i*szerokosc + (((wyrownanie/2)-0.5f))*szerokosc*ilosc,0,0);
			tablica[i].wartosc = cyfra;
			}
			
			yield return new WaitForSeconds(0.2f);
			//zmien stan na widoczny, zaczekaj
			animuj_cyfry(true);											//pojawianie
		
			transform.localScale = skala;
		}
	}
	private void animuj_cyfry(bool stan)//true = widac, false = nie widac
	{
	foreach(cyfra c in tablica)
		{
		c.zmien_stan(stan);
		}
	}
}
