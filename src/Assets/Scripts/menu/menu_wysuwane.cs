/*
 * Drives a sliding dialog and its backdrop. The dialog slides in from x = -13 to the origin while
 * the backdrop's alpha rises from 0 to 0.4. Closing reverses both, waits for the animation, then
 * destroys the whole object. Other menu scripts call animacja_koniec to close it, and Escape also
 * closes it when auto_koniec is set.
 */
using UnityEngine;
using System.Collections;

public class menu_wysuwane : MonoBehaviour {

	public GameObject komunikat;
	public GameObject przyslona;
	public bool auto_poczatek = true;
	public bool auto_koniec = true;

	float czas_animacji = 0.5f;

	void Start(){
		if(auto_poczatek)
			animacja_poczatek();
	}
	
	void Update () {
		if(auto_koniec)
			if(Input.GetKeyDown(KeyCode.Escape))
				animacja_koniec();
	}

	public void animacja_poczatek(){
		// The backdrop is unparented for the open phase; the closing coroutine parents it back
		// before Destroy so it is removed along with this object.
		przyslona.transform.parent = null;
		// Alpha is reset to 0 so the fade always starts from fully transparent.
		przyslona.renderer.material.color = new Color32(0, 0, 0, 0);
		przyslona.AddComponent<przezroczystosc>().animuj(0.4f, czas_animacji);
		komunikat.transform.localPosition = Vector3.left * 13;
		komunikat.gameObject.AddComponent<polozenie>().animuj(Vector3.zero, czas_animacji, true);
	}

	public void animacja_koniec(){
		// Runs as a coroutine so the object can be destroyed only after the animations have had
		// czas_animacji seconds.
		StartCoroutine("animacja_koniec_yield");
	}

	IEnumerator animacja_koniec_yield(){
		przyslona.AddComponent<przezroczystosc>().animuj(0f, czas_animacji);
		komunikat.gameObject.AddComponent<polozenie>().animuj(Vector3.left * 13, czas_animacji, true);
		yield return new WaitForSeconds(czas_animacji);
		// Parented back first, because Destroy on this object also takes its children.
		przyslona.transform.parent = transform;
		Destroy(gameObject);
	}

}
