using UnityEngine;

public class cyfra :MonoBehaviour 
{
public int wartosc;


void Start()
{
	transform.renderer.material.color = new Color32(255,255,255,0);//przeźroczyste
}
//laduj material
void laduj_material()
{
	// The material is chosen by digit value, so wartosc must be set before fading in. Each new
	// material starts fully transparent.
	transform.renderer.material = Resources.Load("cyfry/"+wartosc) as Material;
	transform.renderer.material.color = new Color32(255,255,255,0);//przeźroczyste
}
//przezroczystosc
public void zmien_stan(bool stan)//true=fadeIn, false=fadeOut
{
	//ladowanie materialu jesli fadeIn
	if(stan)
	{
		laduj_material();
	}
	
	//animuj
	gameObject.AddComponent<przezroczystosc>().animuj((stan)? 1f : 0f,0.2f);
	
}
}
