/*
 * Clicking this object's collider fades to the scene named in nazwa_sceny.
 */
using UnityEngine;

public class menu : MonoBehaviour {
	public string nazwa_sceny;
	
	private void OnMouseDown()
	{
		gameObject.AddComponent<fadeOut>().nazwa_sceny = nazwa_sceny;
	}
}
