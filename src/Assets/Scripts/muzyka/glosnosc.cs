/*
 * Toggles music on or off and stores the choice in the "muzyka" pref. It swaps this object's
 * material to match and tells the persistent music controller to update.
 */
using UnityEngine;

public class glosnosc : MonoBehaviour {

	muzyka kontroler;

	public Material glosnoscOn;
	public Material glosnoscOff;

	bool stan;

	void Start () {
		kontroler = GameObject.Find ("muzyka").GetComponent<muzyka>();
		// Pref defaults to 1, so music is on until switched off.
		stan = PlayerPrefs.GetInt("muzyka", 1) == 1 ? true : false;
		aktualizuj ();
	}

	void aktualizuj(){
		if(stan)
			renderer.material = glosnoscOn;
		else
			renderer.material = glosnoscOff;
	}

	void OnMouseDown(){
		stan = !stan;
		// The pref must be written before kontroler.aktualizuj, because that method reads the pref
		// to decide whether to fade in or out.
		PlayerPrefs.SetInt ("muzyka", stan ? 1 : 0);
		aktualizuj ();
		kontroler.aktualizuj ();
	}
}
