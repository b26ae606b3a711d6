using UnityEngine;
using System.Collections;

public class skrzynki_mechanika :MonoBehaviour 
{
public skrzynka[] tablica;
public pasek_kluczy pasek_kluczy;
public generator_klucza generator_klucza;
public GameObject klucz;
public GameObject komunikat2;
public GameObject komunikat1;
public wartosc_licznik sklep_cena;
private int cena_klucza = 1000;	

void Awake()
{
	//sprawdz czy gracz ma kasę na klucz
	if(pasek_kluczy.ilosc_kluczy_pozostalych==0)
	{
		// With no keys left and too little currency, the summary scene loads immediately.
		if(PlayerPrefs.GetInt("waluta",0)<cena_klucza)
		{
			Application.LoadLevel("podsumowanie");
			return;
		}
		else
		{
			//przesun komunikaty w srodek
		komunikat1.transform.position -= Vector3.left*13;
		komunikat2.transform.position -= Vector3.left*13;
		}
	}
}

void Start()
{
	//aktualizuj cene w sklepie
	sklep_cena.aktualizuj(cena_klucza, string.Empty);
	//przydziel nagrody
	przydziel_nagrody();
}
public void otwieranie(skrzynka s)
{
	
	//jesli macie na tym poziomie klucze - UZYJ KLUCZA
	if(pasek_kluczy.ilosc_kluczy_pozostalych>0)
	{
		s.StartCoroutine("otworz");
		pasek_kluczy.przelacz(s.transform);
	}
	//inaczej jesli macie kase - NOWY KLUCZ
	else if(PlayerPrefs.GetInt("waluta",0)>=cena_klucza)
	{
	s.StartCoroutine("otworz");
	generator_klucza.generuj(s.transform);
	PlayerPrefs.SetInt("waluta",PlayerPrefs.GetInt("waluta",0)-cena_klucza);
	
	}
	//jesli nie macie nic
	if(pasek_kluczy.ilosc_kluczy_pozostalych<=0)
	{
		if(PlayerPrefs.GetInt("waluta",0)>=cena_klucza)
		{
				//przesun komunikaty w srodek
		komunikat1.AddComponent<polozenie>().animuj(-Vector3.left*13,0.5f,true);
		komunikat2.AddComponent<polozenie>().animuj(Vector3.zero,0.5f,true);
		pasek_kluczy.ilosc_kluczy_pozostalych = -1;
		}
		else
		{
			//zaladuj podsumowanie
			StopCoroutine("laduj_podsumowanie");
			StartCoroutine("laduj_podsumowanie");
		}
	}
	//sprawdz czy juz skonczyles
	bool stan = false;
	// Once no chest is active, the summary loads after 4 s, and restarting keeps one pending load.
	foreach(skrzynka  ss in tablica)
	{
		if(ss.aktywnosc){stan = true;break;}
	}
	if(!stan)
	{
		//LOAD LOAD LOAD
		StopCoroutine("laduj_podsumowanie");
		StartCoroutine("laduj_podsumowanie");
	}
			
}
public void klikniecie(string id)
{
	if(id == "pominiecie")
	{
		gameObject.AddComponent<fadeOut>().nazwa_sceny = "podsumowanie";
	}
}
IEnumerator laduj_podsumowanie()
{
	yield return new WaitForSeconds(4);
		gameObject.AddComponent<fadeOut>().nazwa_sceny = "podsumowanie";
}

private void przydziel_nagrody()
{int il = (Random.value*2.5f <= PlayerPrefs.GetInt("bonus_szczescie",0))? 3 : 2;
while(il>=1)//2 za normal, 3 za lucky
{
	// Indices 0 to 5 assume six chests. The loop repeats until il distinct chests are marked.
	int numer = (int)(Random.value*6);
	if(!tablica[numer].nagroda)
	{
		tablica[numer].nagroda = true;
		il --;
	}
}
}
}
