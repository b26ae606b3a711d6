/*
 * On creation it rolls one reward type, adds the amount to saved totals in PlayerPrefs, and shows
 * the amount with a matching thumbnail while scaling in from zero.
 */
using UnityEngine;

public class skrzynka_nagroda :MonoBehaviour 
{
public TextMesh licznik;
public GameObject miniatura;

private string typ;
private int wartosc;


void Awake()
{	float losowa = Random.value;
	//WALUTA
	int mnoznik = (int)(Random.value * PlayerPrefs.GetInt("bonus_szczescie", 0) + 1.5f);
	// Bands of losowa: up to 1/3 currency, up to 0.8 points, up to 13/15 bombs, up to 14/15
	// lacznik, above that multipliers.
	if (losowa <= 1f/3)
	{
		typ = "waluta";
		wartosc = mnoznik*250;
		PlayerPrefs.SetInt("waluta",PlayerPrefs.GetInt("waluta",0)+wartosc);
		PlayerPrefs.SetInt("podsumowanie_waluta",PlayerPrefs.GetInt("podsumowanie_waluta",0)+wartosc);
	}
	//PUNKTY
	if (losowa > 1f/3 && losowa <= 0.8f)
	{
		typ = "punkty";
		wartosc = mnoznik*10000;
		PlayerPrefs.SetInt("podsumowanie_punkty",PlayerPrefs.GetInt("podsumowanie_punkty",0)+wartosc);
	}
	//BOMBY
	if (losowa > 0.8f && losowa <= 13f/15)
	{
		typ = "bomby";
		wartosc =  mnoznik/3 + 1;
		PlayerPrefs.SetInt("dodatek_bomby_ilosc",PlayerPrefs.GetInt("dodatek_bomby_ilosc",0)+wartosc);
	}
	//lacznik
	if (losowa > 13f/15 && losowa <= 14f/15)
	{
		typ = "lacznik";
		wartosc = mnoznik/3 + 1;
		PlayerPrefs.SetInt("dodatek_lacznik_ilosc",PlayerPrefs.GetInt("dodatek_lacznik_ilosc",0)+wartosc);
	}
	//MNOZNIK
	if (losowa > 14f/15)
	{
		typ = "mnoznik";
		wartosc = mnoznik/4 + 1;
		PlayerPrefs.SetInt("dodatek_mnoznik_ilosc",PlayerPrefs.GetInt("dodatek_mnoznik_ilosc",0)+wartosc);
	}
	if(typ =="bomby" || typ == "lacznik" || typ == "mnoznik")
	{
		licznik.fontSize = 60;
		
		miniatura.transform.localScale = Vector3.one*0.6f;
		miniatura.transform.position -= Vector3.right*0.2f;
	}
	if(typ != null)
	{
		licznik.text = wartosc.ToString();
		miniatura.renderer.material = Resources.Load("miniatury/skrzynki/"+typ) as Material;
		// Larger numbers shift further left: 250 moves about 0.48, 10000 moves 0.8.
		transform.localPosition += Vector3.left*Mathf.Log10(wartosc)/5f;
		transform.localScale = Vector3.zero;
		gameObject.AddComponent<skala>().animuj(Vector3.one,0.5f,true);
	}
	else
	{
		Destroy(gameObject);
	}
}
}
