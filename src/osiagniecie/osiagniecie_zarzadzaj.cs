/*
 * A plain helper that stores achievement progress in PlayerPrefs and, when progress reaches 1,
 * activates the achievement by setting its zdobyte and aktywne flags.
 */
using UnityEngine;

public class osiagniecie_zarzadzaj {
// Aktywuj osiagniecie
	public void aktywuj(string id) {
		// An achievement that is already earned or claimed is left unchanged, so activation
		// happens once.
		if (PlayerPrefs.GetInt("osiagniecie_"+id+"_zdobyte", 0) == 0 && PlayerPrefs.GetInt("osiagniecie_"+id+"_odebrane", 0) == 0) {
			PlayerPrefs.SetInt("osiagniecie_"+id+"_zdobyte", 1);
			PlayerPrefs.SetInt("osiagniecie_"+id+"_aktywne", 1);
		}
	}
	
// Dodaj postep osiagniecia
	public void dodaj_postep(string id, float przyrost) {
		// Unset progress reads as 0.
		float nowy = PlayerPrefs.GetFloat("osiagniecie_"+id+"_postep");
		nowy += przyrost;
		
		// Progress is clamped at 1; for example, 0.95 plus 0.1 stores 1 and activates the
		// achievement.
		if (nowy >= 1) {
			aktywuj(id);
			nowy = 1;
		}
		
		PlayerPrefs.SetFloat("osiagniecie_"+id+"_postep", nowy);
	}

// Zmien postep osiagniecia
	public void zmien_postep(string id, float postep) {
		// This replaces the stored progress instead of adding to it, so a value below 1 can lower
		// the stored progress.
		if (postep >= 1) {
			aktywuj(id);
			postep = 1;
		}
		
		PlayerPrefs.SetFloat("osiagniecie_"+id+"_postep", postep);
	}
}
