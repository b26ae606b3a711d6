/*
 * Small standalone components: timed self-destruction, frame-rate checks that coarsen physics or
 * drop the sun object, touch forwarding, resource preloading, an FPS readout, a title-screen
 * bubble rain, startup scene timing and first-run currency.
 */
using UnityEngine;
using System.Collections;

public class czasowe_usuwanie : MonoBehaviour 
{
	public float czas;

	IEnumerator Start() 
	{
		yield return new WaitForSeconds(czas);
	
		// Detaching takes the object out of its parent right away, since Destroy only completes
		// after the current frame.
		transform.parent = null;
		Destroy (gameObject);
	}
}

public class dynamiczna_wydajnosc : MonoBehaviour 
{
	public GameObject slonce;

	void Start() 
	{
		StartCoroutine("slonce_wydajnosc");
		StartCoroutine("fizyka_wydajnosc");
		Application.targetFrameRate = 60;
	}
	
	IEnumerator fizyka_wydajnosc() 
	{
		yield return new WaitForSeconds(3);
		int ilosc = 0;
		
		while(true)
		{
			// After a three-second warm-up, this samples once per second. Each reading under 40
			// fps sets a 0.05 s physics step and adds to the count, and seven such readings end
			// the loop.
			if(1/Time.smoothDeltaTime < 40)
			{
				Time.fixedDeltaTime = 0.05f;
				ilosc++;
			}
			
			if(ilosc >= 7)
			{
				break;
			}
			
			yield return new WaitForSeconds(1);
		}
	}

	IEnumerator slonce_wydajnosc() 
	{
		yield return new WaitForSeconds(3);
		int ilosc = 0;
		
		while(true)
		{
			if(1/Time.smoothDeltaTime < 35 && slonce != null)
			{
				slonce.GetComponent<slonce>().enabled = false;
				Destroy(slonce);
				ilosc++;
			}
		
			if(ilosc >= 7)
			{
				break;
			}
		
			yield return new WaitForSeconds(1);
		}
	}
}

public class klikniecie : MonoBehaviour 
{
	void Update() 
	{
		RaycastHit hit = new RaycastHit();
		
		for(int i = 0; i < Input.touchCount; i++)
		{
			if(Input.GetTouch(i).phase.Equals(TouchPhase.Began))
			{
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				
				if(Physics.Raycast(ray, out hit))
				{
					// A touch that begins on a collider triggers the same OnMouseEnter handler
					// that a mouse would.
					hit.transform.gameObject.SendMessage("OnMouseEnter");
				}
			}
		}
	}
}

public class ladowanie_assetow : MonoBehaviour {

	void Start() {
		Resources.LoadAll (string.Empty);
		DontDestroyOnLoad(gameObject);
	}
}

public class licznik_fps : MonoBehaviour 
{	
	private int ilosc;
	private float czas;	
	private float fps = 100;
	private float mpf = 100;

	void Update() 
	{
		czas += Time.deltaTime;
		ilosc++;
		
		if(czas > 1.0f)
		{
			// Averages over just over a second; for example, 61 frames in 1.01 s gives about 60
			// fps and 16.6 ms per frame.
			fps = ilosc / czas;
			mpf = (czas / ilosc) * 1000;
			czas = 0; ilosc = 0;
		}
	}
	
	void OnGUI() 
	{
		GUI.color = Color.black;
		GUI.skin.label.fontSize = 15;
		GUI.Label(new Rect(5, 5, 125, 30), "beta 0.9.3.3");
		GUI.Label(new Rect(5, 20, 125, 30), "FPS: " + ((int)fps).ToString());
		GUI.Label(new Rect(5, 35, 125, 30), "MPF: " + ((int)mpf).ToString());
	}
}

public class start_generator : MonoBehaviour 
{
	public GameObject babelek;
	public float szybkosc;

	IEnumerator Start() 
	{
		bool[] typ = new bool[3];
		float losowa = Random.value;
		
		while(true)
		{
			GameObject nowy = (Instantiate (babelek, new Vector3(Random.value * 10 - 5, Random.value * 6 + 14, -2), Quaternion.identity) as GameObject);
			babelek b = nowy.GetComponent<babelek>();
			
			// Each channel is on with chance 0.6, so all three are off, which laduj_material turns
			// into a bomb, with chance 0.064.
			typ[0] = Random.value >= 0.4f ? true : false;
			typ[1] = Random.value >= 0.4f ? true : false;
			typ[2] = Random.value >= 0.4f ? true : false;
			
			b.typ = typ;
			b.laduj_material();
			
			// These are set after laduj_material, so this random timer of under 3 s replaces any
			// bomb timer that laduj_material set.
			b.usuwanie = true;
			b.usuwanie_czas = Random.value * 3;
			nowy.rigidbody.AddForce(Vector3.down * 100);
		
			yield return new WaitForSeconds(1 / szybkosc);
		}
	}
}

public class start_skrypt : MonoBehaviour {

	IEnumerator Start() 
	{
		// Uses a coarse 0.1 s physics step for the six-second intro, then 1/30 s before fading to
		// the menu.
		Time.fixedDeltaTime = 0.1f;
		yield return new WaitForSeconds(6);
		Time.fixedDeltaTime = 1/30f;
		gameObject.AddComponent<fadeOut>().nazwa_sceny = "menu";
	}
}

public class szybki_start : MonoBehaviour {

	void Awake() 
	{
		Application.LoadLevel("start");
	}
}

public class waluta_poczatkowa : MonoBehaviour 
{
	void Start () 
	{
		// Only on the first run: sets the flag and grants 2500 currency.
		if(PlayerPrefs.GetInt("waluta_poczatkowa", 0) == 0)
		{
			PlayerPrefs.SetInt("waluta_poczatkowa", 1);
			PlayerPrefs.SetInt("waluta", 2500);
		}
	}
}
