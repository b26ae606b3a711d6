/*
 * Whitens the icon at index ilosc−1 for counts up to three, and spawns particles at its position.
 */
using UnityEngine;

public class bomba_licznik : MonoBehaviour 
{
	public GameObject particle;
	public GameObject[] bomby = new GameObject[3];

	public void aktualizuj(int ilosc) 
	{
		if(ilosc <= 3)
		{
			bomby[ilosc - 1].renderer.material.color = Color.white;
			Instantiate(particle, bomby[ilosc - 1].transform.position, Quaternion.identity);
		}
	}
}
