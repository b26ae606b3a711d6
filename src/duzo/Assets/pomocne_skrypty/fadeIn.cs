/*
 * Spawns the curtain prefab fully opaque at z 9, fades its alpha to zero over 0.2 s, and destroys
 * it at that moment.
 */
using UnityEngine;

public class fadeIn : MonoBehaviour 
{
	private GameObject zaslona;
	private float czas_trwania = 0.2f;

	void Awake() 
	{
		zaslona = Resources.Load ("prefaby/zaslona") as GameObject;
		zaslona = Instantiate (zaslona, new Vector3(0,0,9), Quaternion.identity) as GameObject;
		zaslona.renderer.material.color = new Color32(255,255,255,255);
		
		zaslona.AddComponent<przezroczystosc>().animuj(0, czas_trwania);
		Destroy (zaslona, czas_trwania);
	}
}
