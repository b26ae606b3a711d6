/*
 * Draws one link of the chain as a ball at its end and a line stretched back to its start,
 * recomputed every frame. With meta set, the end sits on that bubble; without it, the end eases
 * toward the cursor and is held within max_dlugosc of the start. Its colour picks material folders
 * named by the letters r, g and b.
 */
#region 
using UnityEngine;
#endregion


public class lacznik : MonoBehaviour {
	public Transform kulka;
	public Transform linia;
	
	public Transform start;
	public Transform meta;
	
	public Vector3 poczatek;
	public Vector3 koniec;
	private Vector3 roznica;
	
	public bool[] typ = { true, false, false };
	
	public float max_dlugosc = 2;
	
	#region Metody standardowe
	private void Start() {		
		poczatek = start.position;
		koniec = start.position;
		
		laduj_material();
		
		animuj_lacznik(true);
	}
	
	private void Update() {
		licz_pozycje();
	}
	#endregion
	
	#region Metody 'obliczaj' i 'generuj'
	public void laduj_material() {
		// typ {true, false, true} loads babelki/rb/3 for the ball and babelki/rb/4 for the line.
		string nazwa = ((typ[0] == true)? "r" : string.Empty) + ((typ[1] == true)? "g" : string.Empty) + ((typ[2] == true)? "b" : string.Empty);
		
		kulka.renderer.sharedMaterial = Resources.Load("babelki/" + nazwa + "/3") as Material;
		linia.renderer.sharedMaterial = Resources.Load("babelki/" + nazwa + "/4") as Material;
	}
	
	public void licz_pozycje() {
		if(start != null) {
			poczatek = start.position;
		}
		
		if(meta == null) {
			Vector3 kursor = Camera.main.ScreenToWorldPoint(Input.mousePosition) - new Vector3(0, 0, 10);
			// Lerp at 10 per second makes the end trail the cursor; the clamp below overrides it
			// once the cursor is out of reach.
			koniec = Vector3.Lerp(koniec, kursor, Time.deltaTime * 10);
			
			if((kursor - poczatek).magnitude > max_dlugosc) {
				koniec = poczatek + (kursor - poczatek).normalized * max_dlugosc;
			}
		} else {
			koniec = meta.position;
		}
		
		roznica = koniec - poczatek;
		
		kulka.position = koniec + Vector3.forward * 0.15f;
		linia.position = koniec - roznica / 2f + Vector3.forward * 0.1f;
		
		linia.localScale = new Vector3(((koniec - poczatek).magnitude / 2), 0.25f, 1);
		
		float kat = Mathf.Atan2(roznica.y, roznica.x) * Mathf.Rad2Deg;
		// Angles outside (-135, 45) are turned by 180°, which keeps the line on the same axis; for
		// example, 90 becomes -90.
		linia.localRotation = Quaternion.Euler(0f, 0f, ((kat > -135f && kat < 45f)? kat : kat - 180));
	}
	
	public void animuj_lacznik(bool stan) {
		kulka.gameObject.AddComponent<przezroczystosc>().animuj(stan? 1f : 0f, 0.25f);
		linia.gameObject.AddComponent<przezroczystosc>().animuj(stan? 1f : 0f, 0.25f);
		
		// Hiding fades over 0.25 s, and the object is destroyed when the fade ends.
		if(!stan) { Destroy(gameObject, 0.25f); }
	}
	#endregion
}
