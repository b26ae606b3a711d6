/*
 * Spawns the curtain transparent and fades it to opaque over 0.2 s. Start then loads nazwa_sceny,
 * or quits if the name is empty or null.
 */
using UnityEngine;
using System.Collections;

public class fadeOut : MonoBehaviour 
{
	public string nazwa_sceny;
	
	private GameObject zaslona;
	private float czas_trwania = 0.2f;
	
	void Awake() 
	{
		zaslona = Resources.Load ("prefaby/zaslona") as GameObject;
		zaslona = Instantiate (zaslona, new Vector3(0,0,9), Quaternion.identity) as GameObject;
		zaslona.renderer.material.color = new Color32(255,255,255,0);

		zaslona.gameObject.AddComponent<przezroczystosc>().animuj(1, czas_trwania);
	}
	
	IEnumerator Start() 
	{
		// Start runs after Awake, so a name assigned right after AddComponent is already in place
		// here.
		yield return new WaitForSeconds(czas_trwania);
		
		if(nazwa_sceny != string.Empty && nazwa_sceny != null)
		{
			Application.LoadLevel(nazwa_sceny);
		}
		
		else
		{
			Application.Quit();
		}
	}
}
