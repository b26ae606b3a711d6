/*
 * On Escape, spawns the zamykanie prefab at z = 3. It does this only when no object tagged "menu"
 * and no menu_wylaczanie exist, so pressing again while either is present does nothing.
 */
using UnityEngine;

public class zamknij : MonoBehaviour {

	public GameObject zamykanie;

	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
			if(GameObject.FindGameObjectWithTag("menu") == null)
				if(FindObjectOfType(typeof(menu_wylaczanie)) == null)
					Instantiate(zamykanie, Vector3.forward * 3, Quaternion.identity);
	}
}
