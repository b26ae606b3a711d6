/*
 * Three tween components move, fade or scale their GameObject. Each animuj call records the target
 * and removes the other components of the same type on the object, so only the newest one drives
 * the property. It also schedules its own destruction, and Update then steps the value every
 * frame.
 */
using UnityEngine;

public class polozenie : MonoBehaviour 
{
	private Vector3 poczatkowo;
	private Vector3 docelowo;
	private float przejscie;
	private float czas_trwania;
	private bool interpolacja = true;

	public void animuj(Vector3 docelowo, float czas_trwania, bool interpolacja = true)
	{
		poczatkowo = transform.localPosition;
		this.docelowo = docelowo;
		this.czas_trwania = czas_trwania;
		this.interpolacja = interpolacja;
		
		foreach(Component component in gameObject.GetComponents(typeof(polozenie)))
		{
			if((component as polozenie) != this) Destroy(component);
		}

		if(interpolacja)
		{
			Destroy(this, czas_trwania * 4f);
		}

		else
		{
			Destroy(this, czas_trwania * 1.25f);
		}
	}

	void Update() 
	{
		if(interpolacja)
		{
			// Eased mode closes a fraction smoothDeltaTime·3/czas_trwania of the remaining gap
			// each frame, so it only approaches the target. The component is removed after
			// 4·czas_trwania.
			transform.localPosition = Vector3.Lerp(transform.localPosition, docelowo, Time.smoothDeltaTime * 3f / czas_trwania);
		}
		
		else
		{
			// In linear mode, przejscie climbs from 0 to 1 over czas_trwania and is clamped at 1.
			transform.localPosition = Vector3.Lerp(poczatkowo, docelowo, przejscie);
			przejscie += Time.smoothDeltaTime / czas_trwania;
			if(przejscie > 1) przejscie = 1;
		}
	}
}

public class przezroczystosc : MonoBehaviour 
{
	public float docelowo;
	private float roznica;
	public float czas_trwania;

	public void animuj(float docelowo, float czas_trwania)
	{
		this.docelowo = docelowo;
		this.czas_trwania = czas_trwania;
		roznica = renderer.material.color.a - docelowo; 
		
		foreach(Component component in gameObject.GetComponents(typeof(przezroczystosc)))
		{
			if((component as przezroczystosc) != this) Destroy(component);
		}

		Destroy (this, czas_trwania);
	}

	void Update() 
	{
		// Color.black has only alpha set, so only alpha changes. Removing roznica/czas_trwania per
		// second covers the whole gap; for example, alpha 1 to 0 over 0.25 s drops 4 per second.
		renderer.material.color -= Color.black * Time.smoothDeltaTime * roznica / czas_trwania;
	}
}

public class skala : MonoBehaviour 
{
	public Vector3 docelowo;
	private Vector3 roznica;
	public float czas_trwania;
	private bool interpolacja = true;

	public void animuj(Vector3 docelowo, float czas_trwania, bool interpolacja = true)
	{
		this.docelowo = docelowo;
		this.czas_trwania = czas_trwania;
		this.interpolacja = interpolacja;
		roznica = transform.localScale - docelowo;
		
		foreach(Component component in gameObject.GetComponents(typeof(skala)))
		{
			if((component as skala) != this) Destroy(component);
		}
		
		Destroy (this, interpolacja ? czas_trwania * 4f : czas_trwania);
	}
	
	void Update() 
	{
		if(interpolacja)
		{
			transform.localScale = Vector3.Lerp(transform.localScale, docelowo, Time.deltaTime * 4f / czas_trwania);
		}

		else
		{
			transform.localScale -= roznica * Time.deltaTime / czas_trwania;
		
			if(transform.localScale.x < 0 && transform.localScale.y < 0 && transform.localScale.z < 0)
			{
				transform.localScale = Vector3.zero;
			}
		}
	}
	
	void OnDestroy() 
	{
		// Snaps to the exact target on removal, which covers the eased mode that never quite
		// arrives and the linear mode's last step.
		transform.localScale = docelowo;
	}
}
