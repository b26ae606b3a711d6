using UnityEngine;

// Obiekt sceny ze skryptem i znacznikiem; jego pola obiektów, tekstów, cen, pasków i cząsteczek dostają dzieci o nazwach pól
public static class scena {
	public static T obiekt<T>(string nazwa, GameObject rodzic = null, string znacznik = "Untagged") where T : Component {
		GameObject g = poziom_gra.obiekt(nazwa, rodzic);
		g.znacznik = znacznik;
		T s = g.AddComponent<T>();
		// Only public fields are filled, in GetFields order. That order fixes child indices such
		// as GetChild(1) in sklep_testy. Other field types stay at their defaults.
		foreach (var f in typeof(T).GetFields()) {
			if (f.FieldType == typeof(GameObject)) f.SetValue(s, poziom_gra.obiekt(f.Name, g));
			if (f.FieldType == typeof(TextMesh)) f.SetValue(s, poziom_gra.obiekt(f.Name, g).AddComponent<TextMesh>());
			if (f.FieldType == typeof(wartosc_licznik)) f.SetValue(s, poziom_gra.licznik(g));
			if (f.FieldType == typeof(pasek_ladowania)) f.SetValue(s, poziom_gra.pasek(g));
			if (f.FieldType == typeof(ParticleSystem)) f.SetValue(s, poziom_gra.obiekt(f.Name, g).AddComponent<ParticleSystem>());
		}
		return s;
	}

	// Przycisk wysyłający "klikniecie" w górę
	public static GameObject przycisk(GameObject g, string id = "") {
		// id defaults to "" for buttons that need none.
		g.AddComponent<przycisk>().id = id;
		return g;
	}
}
