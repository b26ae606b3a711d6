/*
 * Rotates the sun each frame and reapplies a tint to the background material, both set by koloruj.
 */
using UnityEngine;

public class slonce :MonoBehaviour 
{
public Material tlo;

private Color32 kolor = new Color32(255,255,255,32);
private float szybkosc = 5f;

void Start()
{
	koloruj(0);
}

void Update()
{
	//slonce
	transform.Rotate(0f,0f,szybkosc*Time.deltaTime);
	//tlo
	tlo.color = kolor;
}
public void koloruj(int ilosc)//0-50
{
	// At 25 the alpha is 48 and the speed 17.5 degrees per second.
	kolor = Color32.Lerp(new Color32(255,255,255,32),new Color32(255,255,255,64),ilosc/50f);
	szybkosc = Mathf.Lerp(5,30,ilosc/50f);
}
}
