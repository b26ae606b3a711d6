/*
 * When scena is non-empty and no "menu"-tagged object exists, Escape fades to that scene, adding
 * at most one fadeOut.
 */
using UnityEngine;

public class cofnij : MonoBehaviour {
	public string scena;
	
	private void Update () {
		if(scena != string.Empty && GameObject.FindGameObjectWithTag("menu") == null && Input.GetKeyDown(KeyCode.Escape) && GetComponent<fadeOut>() == null) {
			 gameObject.AddComponent<fadeOut>().nazwa_sceny = scena;
		}
	}
}
