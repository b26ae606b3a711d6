/*
 * Shows a single popup named "bonus", and destroys any earlier object with that name on Awake. It
 * grows from skala_poczatek toward skala_koniec, fades in during the first czas seconds, fades out
 * until 2·czas, and then destroys itself. combo selects the upper texture half.
 */
using UnityEngine;

public class bonus : MonoBehaviour 
{
	public float skala_poczatek;
	public float skala_koniec;
	private Vector3 proporcje;
	
	public bool combo = true;
	public bool[] typ = new bool[3];
	public float czas = 0.5f;
	public float szybkosc = 15;
	
	private float czas_aktywnosci;
	
	void Awake() 
	{
		if(GameObject.Find("bonus") != null)
		{
			Destroy(GameObject.Find("bonus"));
		}

		gameObject.name = "bonus";
	}

	void Start() 
	{
		if(combo)
		{
			renderer.material.mainTextureOffset = new Vector2(0, 0.5f);
		}
		
		else
		{
			renderer.material.mainTextureOffset = new Vector2(0, 0f);
		}

		// Normalising keeps the prefab's axis ratios, while the skala values set the overall size.
		proporcje = transform.localScale.normalized;
		transform.localScale = proporcje * skala_poczatek;
		renderer.material.color = new Color32(255,255,255,0);
	}
	
	void Update() 
	{		
		transform.localScale = Vector3.Lerp(transform.localScale, proporcje * skala_koniec, Time.deltaTime / czas);
		
		if(czas_aktywnosci <= czas)
		{
			renderer.material.color = Color32.Lerp(renderer.material.color, new Color32(255,255,255,255), Time.deltaTime * szybkosc);
		}
		
		else if(czas_aktywnosci < czas * 2)
		{
			renderer.material.color = Color32.Lerp(renderer.material.color, new Color32(255,255,255,0), Time.deltaTime * szybkosc);
		}

		else
		{
			Destroy(gameObject);
		}
		
		czas_aktywnosci += Time.deltaTime;
	}
}
