using UnityEngine;
using System.Collections;

public class klucz :MonoBehaviour 
{
private Vector3 pozycja_docelowa;

void Start()
{
	renderer.material.color = new Color32(255,255,255,0);//przeźroczyste
	gameObject.AddComponent<przezroczystosc>().animuj(1f,0.25f);//szybkie przejście
}
public void animuj(Transform pozycja_docelowa)
{
	// The position is copied now, so the key's flight target does not follow later moves of that
	// transform.
	this.pozycja_docelowa = pozycja_docelowa.position;//skopiowanie pozycji docelowej
	transform.parent = null;//odłączenie z paska
	StartCoroutine("animacja_yield");//animowanie przy użyciu Coroutine
	}
IEnumerator animacja_yield()
{
	//przewiń do pozycji docelowej
	gameObject.AddComponent<polozenie>().animuj(pozycja_docelowa+Vector3.forward,1.25f,true);
	// Waits 1 s of the 1.25 s move, then fades for 0.25 s, matching the destroy delay.
	yield return new WaitForSeconds(1);
	gameObject.AddComponent<przezroczystosc>().animuj(0f,0.25f);//zniknij
	Destroy(gameObject,0.25f);
}
}
