/*
 * Tracks consecutive daily launches by day-of-year. Each qualifying day adds 1/7 progress to
 * "codziennie", and a gap of more than one day resets it to 0.
 */
using UnityEngine;
using System;

public class osiagniecie_codziennie : MonoBehaviour {

	void Start () {
		int wartosc = DateTime.Now.DayOfYear;
		int ostatnia = PlayerPrefs.GetInt("osiagniecie_codziennie_ostatni", -1);
		// The day is stored before comparing, so a second launch on the same day falls through
		// both branches and changes nothing.
		PlayerPrefs.SetInt("osiagniecie_codziennie_ostatni", wartosc);

		osiagniecie_zarzadzaj zarzadzanie = new osiagniecie_zarzadzaj ();
		// A drop of 300 or more means the year wrapped. For example, last = 365 and today = 1
		// gives 364, which counts as the next day.
		if(ostatnia == -1 || wartosc == (ostatnia + 1) || (ostatnia-wartosc) >= 300)
			zarzadzanie.dodaj_postep ("codziennie", 1f/7f);
		else if(wartosc-ostatnia > 1)
			zarzadzanie.zmien_postep ("codziennie", 0);
	}	
}
