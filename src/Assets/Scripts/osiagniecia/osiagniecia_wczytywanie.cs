/*
 * Parses the achievements table from a tab-separated text resource into rows of trimmed fields. It
 * also keeps the parsed rows in bufor for lookup by id. Column 0 is the id, and column 3 holds the
 * integer other scripts divide by 25.
 */
using UnityEngine;

public class osiagniecia_wczytywanie {

	string[][] bufor;

	public string[][] wczytaj_liste_osiagniec(){
		TextAsset plik = Resources.Load ("teksty/osiagniecia/wlasciwosci") as TextAsset;
		// One pass that merges doubled newlines before splitting on '\n'.
		string[] linie = plik.text.Replace("\n\n", "\n").Split("\n"[0]);
		bufor = new string[linie.Length][];
		for (int i = 0; i<linie.Length; i++){
			// Three passes each shrink a tab run to about half its length, so runs of up to eight
			// tabs become one separator (8 → 4 → 2 → 1).
			linie[i] = linie[i].Replace("\t\t", "\t");
			linie[i] = linie[i].Replace("\t\t", "\t");
			linie[i] = linie[i].Replace("\t\t", "\t");
			bufor[i] = linie[i].Split("\t"[0]);
			for(int j=0; j<bufor[i].Length; j++){
				bufor[i][j] = bufor[i][j].Trim();
				// Trim also drops a trailing '\r'. A literal backslash-n followed by a space
				// becomes a real newline inside the text.
				bufor[i][j] = bufor[i][j].Replace("\\n ", "\n");
			}
		}
		return bufor;
	}

	public string[] wczytaj_osiagniecie(string id){
		// Reloads the file on every lookup and does a linear search on column 0; returns null if
		// no row matches.
		wczytaj_liste_osiagniec ();
		for (int i = 0; i < bufor.Length; i++)
			if (bufor [i] [0] == id)
				return bufor [i];
		return null;
	}
}
