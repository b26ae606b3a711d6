/*
 * Keeps this overlay only while help is enabled (pomoc_dzialanie, default 1) and pomoc_id equals
 * 2. In every other case it destroys itself.
 */
using UnityEngine;

public class pomoc_przyslona : MonoBehaviour {

	void Start(){
		if(PlayerPrefs.GetInt("pomoc_dzialanie", 1) == 0 || PlayerPrefs.GetInt("pomoc_id", 0) != 2)
			Destroy(gameObject);
	}
}
