/*
 * Manages one bubble: losuj_material draws a colour value and maps it to three channel flags, then
 * laduj_material reads those flags to load background and fruit materials, and turns a bubble with
 * no flag into a timed bomb. Holding the mouse button over an active, unpaused bubble hands it to
 * generator.rejestruj, and either expiry or animuj_babelek fades and removes it.
 */
using UnityEngine;
using System.Collections;

public class babelek : MonoBehaviour 
{
	public Transform tlo;
	public Transform owoc;
	public float kolor;
	public bool bonus;
	public bool klucz;
	public GameObject bomba_particle;
	public generator generator;
	public bool pauza;
	public bool usuwanie;
	public float usuwanie_czas;
		
	public bool[] typ = new bool[3];
	public bool aktywny = true;
	private static System.Random losowanie = new System.Random();
	
	void LateUpdate() 
	{
		// Keeps the background upright in world space after the frame's movement.
		tlo.rotation = Quaternion.identity;
	}

	void Update() 
	{	
		if(usuwanie)
		{
			usuwanie_update();
		}
	}
		
	public void losuj_material() 
	{
		if(klucz)
		{
			kolor = 5f/6;
		}
		
		else if(bonus)
		{
			// Every enabled bonus draws a random score, and only a strictly higher score replaces
			// the pick; the multiplier's score is scaled by 0.85. With no bonus enabled, the
			// bubble turns ordinary.
			float wynik_max = 0;
			float wynik = 0;
			
			wynik = (float)losowanie.NextDouble();
			
			if(PlayerPrefs.GetInt("bonus_waluta", 0) != 0 && wynik > wynik_max)
			{
				wynik_max = wynik;
				kolor = 7f/12;
			}
			
			wynik = (float)losowanie.NextDouble();
			
			if(PlayerPrefs.GetInt("bonus_babelki", 0) != 0 && wynik > wynik_max)
			{
				wynik_max = wynik;
				kolor = 2f/3;
			}
			
			wynik = (float)losowanie.NextDouble();
			
			if(PlayerPrefs.GetInt("bonus_czas", 0) != 0 && wynik > wynik_max)
			{
				wynik_max = wynik;
				kolor = 3f/4;
			}
			
			wynik = (float)losowanie.NextDouble() * 0.85f;
			
			if(PlayerPrefs.GetInt("bonus_mnoznik", 0) != 0 && wynik > wynik_max)
			{
				wynik_max = wynik;
				kolor = 5f/6;
			}

			if(wynik_max == 0)
			{
				bonus = false;
				kolor = (float)losowanie.NextDouble();
			}
		}
		
		else if(PlayerPrefs.GetInt("dodatek_bomby", 0) == 1)
		{
			// This value is capped below 10/12, so it never draws a bomb with no channels; the
			// plain branch below can exceed 10/12 and yield one.
			kolor = (float)losowanie.NextDouble() * 10f / 12f;
		}
		
		else
		{
			kolor = (float)losowanie.NextDouble();
		}
		
		typ[0] = false;
		typ[1] = false;
		typ[2] = false;
		
		// Maps kolor to channel sets by thresholds; for example 0.7 is at most 9/12 and gives
		// typ[1] and typ[2]. Above 10/12, every flag stays false.
		if(kolor <= 1f/6)
		{
			typ[0] = true;
		}

		else if(kolor <= 1f/3)
		{
			typ[1] = true;
		}

		else if(kolor <= 1f/2)
		{
			typ[2] = true;
		}

		else if(kolor <= 7f/12)
		{
			typ[0] = true;
			typ[1] = true;
		}

		else if(kolor <= 8f/12)
		{
			typ[0] = true;
			typ[2] = true;
		}

		else if(kolor <= 9f/12)
		{
			typ[1] = true;
			typ[2] = true;
		}

		else if(kolor <= 10f/12)
		{
			typ[0] = true;
			typ[1] = true;
			typ[2] = true;
		}
	}

	public void laduj_material() 
	{
		string kolory = (typ[0] ? "r" : string.Empty) + (typ[1] ? "g" : string.Empty) + (typ[2] ? "b" : string.Empty);

		if(!typ[0] && !typ[1] && !typ[2])
		{
			kolory = "bomb";
			// The bomb's lifetime shrinks by half a second per bonus_bomba level, so level 4 gives
			// 8 seconds.
			usuwanie_czas = 10f - 0.5f * PlayerPrefs.GetInt("bonus_bomba", 0);
			usuwanie = true;
			bomba_particle = Instantiate(bomba_particle, transform.position + new Vector3(0,0,1), Quaternion.identity) as GameObject;
			bomba_particle.transform.parent = transform;
			bomba_particle.particleSystem.enableEmission = true;
		}
		
		else if(bonus || klucz)
		{
			usuwanie_czas = 10f;
			usuwanie = true;
		}
		
		tlo.renderer.sharedMaterial = Resources.Load("babelki/" + kolory + "/1") as Material;
	
		if(bonus)
		{
			owoc.renderer.sharedMaterial = Resources.Load("babelki/bonus/" + kolory) as Material;
		}
		
		else if(klucz)
		{
			owoc.renderer.sharedMaterial = Resources.Load("babelki/bonus/klucz") as Material;
		}
	
		else
		{		
			owoc.renderer.sharedMaterial = Resources.Load("babelki/" + kolory + "/2") as Material;
		}
	}

	public void animuj_babelek(bool owoc_stan, bool tlo_stan) 
	{
		// The fruit fades to full or zero alpha in 0.25 s, and aktywny follows it. A false
		// tlo_stan also fades the background, shrinks the bubble and destroys it after 0.5 s.
		owoc.gameObject.AddComponent<przezroczystosc>().animuj(owoc_stan == true ? 1 : 0, 0.25f);
		
		if(tlo_stan == false)
		{
			tlo.gameObject.AddComponent<przezroczystosc>().animuj(0, 0.4f);
			gameObject.AddComponent<skala>().animuj(Vector3.zero, 0.5f);
			Destroy(gameObject, 0.5f);
		}
		
		aktywny = owoc_stan;
	}

	void OnMouseEnter() 
	{
		najechanie();
	}
	
	void OnMouseDown() 
	{
		najechanie();
	}
	
	void najechanie() 
	{
		if(Input.GetMouseButton(0) && aktywny && !pauza)
		{
			// With an empty list, the bubble is registered once. Otherwise registration repeats
			// every 0.2 s while the bubble stays active and the list is not empty.
			if(generator.babelki.Count == 0)
			{
				generator.rejestruj(this);
			}

			else
			{
				StartCoroutine("babelek_wprowadz");
			}
		}
	}
	
	IEnumerator babelek_wprowadz() 
	{
		while(aktywny && generator.babelki.Count >= 1)
		{
			generator.rejestruj(this);
			yield return new WaitForSeconds(0.2f);
		}
	}
	
	void usuwanie_update() 
	{
		// The countdown runs only while unpaused. On expiry, a bubble that is still active pops
		// and its particle emission stops.
		if(usuwanie_czas < 0)
		{
			if(aktywny)
			{
				animuj_babelek(false, false);
				bomba_particle.particleSystem.enableEmission = false;
			}
			usuwanie = false;
		}

		if(!pauza)
		{
			usuwanie_czas -= Time.deltaTime;
		}
	}
}
