/*
 * Loads the background material for the saved tlo_aktywny index and moves the sun to that index's
 * preset position, shifted three units along negative z.
 */
using UnityEngine;

public class tlo_ladowanie :MonoBehaviour 
{
public GameObject tlo_tyl;
public GameObject slonce;
public Vector3[] slonce_pozycje;

void Start()
{
	aktualizuj();
}
public void aktualizuj()
{
int aktywne_tlo = PlayerPrefs.GetInt("tlo_aktywny",0);
tlo_tyl.renderer.material = Resources.Load("tlo/"+aktywne_tlo) as Material;
slonce.transform.position = slonce_pozycje[aktywne_tlo]-Vector3.forward*3;
}
}
