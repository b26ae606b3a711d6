/*
 * Builds the level "gra" in code the way a scene would hold it, by creating prefabs and scene
 * objects and filling their fields. It finishes with the generator, which gets references to
 * everything built before it. Objects made through obiekt always carry a Renderer, so code such as
 * the bomb tint can use renderer.material directly. Program registers buduj in Gospodarz.poziomy
 * under "gra" before loading that level.
 */
using UnityEngine;

// Poziom "gra" zbudowany w kodzie tak, jak trzyma go scena: obiekty, ich pola i znaczniki, prefaby
public static class poziom_gra {
	public static void buduj() {
		GameObject kamera = new GameObject("Main Camera");
		// Program.trafiony casts its rays through Camera.main, which in Unity is the camera tagged
		// MainCamera.
		kamera.znacznik = "MainCamera";
		kamera.transform.position = new Vector3(0, 8, -10);
		kamera.AddComponent<Camera>();
		kamera.AddComponent<fadeIn>();
		new GameObject("klikniecie").AddComponent<klikniecie>();

		// Prefab bąbelka
		GameObject babelek = Gospodarz.prefab("babelek");
		babelek b = babelek.AddComponent<babelek>();
		b.tlo = obiekt("tlo", babelek).transform;
		b.owoc = obiekt("owoc", babelek).transform;
		// The BoxCollider is what Physics.Raycast in Program.trafiony hits. Without it no bubble
		// could start a chain.
		babelek.AddComponent<BoxCollider>();
		babelek.AddComponent<Rigidbody>();
		b.bomba_particle = Gospodarz.prefab("bomba_particle");
		b.bomba_particle.AddComponent<ParticleSystem>();

		// Prefab łącznika
		GameObject lacznik = Gospodarz.prefab("lacznik");
		lacznik l = lacznik.AddComponent<lacznik>();
		l.kulka = obiekt("kulka", lacznik).transform;
		l.linia = obiekt("linia", lacznik).transform;

		GameObject combo = Gospodarz.prefab("combo");
		combo.AddComponent<Renderer>();
		combo c = combo.AddComponent<combo>();
		c.skala_poczatek = 0.5f;
		c.skala_koniec = 1.5f;

		GameObject bonus_particle = Gospodarz.prefab("bonus_particle");
		bonus_particle.AddComponent<bonus_particle>().particle = obiekt("particle", bonus_particle);
		bonus_particle.AddComponent<czasowe_usuwanie>().czas = 2;

		// Menu odrodzenia: cena i przycisk z paskiem
		GameObject odrodzenie = menu("menu_odrodzenie", false);
		menu_odrodzenie mo = odrodzenie.AddComponent<menu_odrodzenie>();
		GameObject komunikat = odrodzenie.GetComponent<menu_wysuwane>().komunikat;
		mo.cena = licznik(komunikat);
		GameObject przycisk = obiekt("przycisk_odrodzenie", komunikat);
		przycisk.AddComponent<BoxCollider>();
		przycisk.AddComponent<przycisk_odrodzenie>().pasek = pasek(przycisk);

		// Menu pauzy z przyciskami
		GameObject pauza = menu("menu_pauza", true);
		menu_pauza mp = pauza.AddComponent<menu_pauza>();
		mp.komunikat = pauza.GetComponent<menu_wysuwane>().komunikat;
		mp.przyslona = pauza.GetComponent<menu_wysuwane>().przyslona;
		// Each id serves as both the object name and przycisk.id. Each button gets a BoxCollider
		// so raycasts can reach it.
		foreach (string id in new[] { "powrot", "restart", "menu" }) {
			GameObject p = obiekt(id, mp.komunikat);
			p.AddComponent<BoxCollider>();
			p.AddComponent<przycisk>().id = id;
		}

		GameObject podpowiedz = Gospodarz.prefab("podpowiedz");
		podpowiedz.AddComponent<menu_podpowiedz>().opis = obiekt("opis", podpowiedz).AddComponent<TextMesh>();

		// Wyświetlacze punktów i waluty
		GameObject kwadrat = Gospodarz.prefab("kwadrat");
		kwadrat.AddComponent<Renderer>();
		kwadrat.AddComponent<cyfra>();
		liczba punkty = new GameObject("punkty").AddComponent<liczba>();
		liczba waluta = new GameObject("waluta").AddComponent<liczba>();
		// Both displays share the one kwadrat prefab, which carries a Renderer and cyfra.
		punkty.kwadrat = waluta.kwadrat = kwadrat;

		// Licznik bomb z trzema bombami
		bomba_licznik bomby = new GameObject("bomba_licznik").AddComponent<bomba_licznik>();
		bomby.particle = Gospodarz.prefab("bomba_wybuch");
		bomby.particle.AddComponent<czasowe_usuwanie>().czas = 1;
		for (int i = 0; i < 3; i++) {
			bomby.bomby[i] = obiekt("bomba" + i, bomby.gameObject);
			// Alpha 64 becomes 64/255 ≈ 0.25 through the implicit conversion to Color, so each
			// bomb is tinted a quarter-opaque white. The call relies on obiekt having added a
			// Renderer.
			bomby.bomby[i].renderer.material.color = new Color32(255, 255, 255, 64);
		}

		// Słońce i tło
		slonce slonce = obiekt("slonce", null).AddComponent<slonce>();
		slonce.tlo = new Material();
		tlo_ladowanie tlo = new GameObject("tlo").AddComponent<tlo_ladowanie>();
		tlo.tlo_tyl = obiekt("tlo_tyl", tlo.gameObject);
		tlo.slonce = slonce.gameObject;
		tlo.slonce_pozycje = new Vector3[] { new Vector3(-3, 12, 5), new Vector3(3, 12, 5), new Vector3(0, 13, 5), new Vector3(-4, 10, 5), new Vector3(4, 10, 5), new Vector3(0, 11, 5) };

		// The generator is created last so every prefab and object it references already exists.
		// Program later finds it with FindObjectOfType and reads its children as bubbles.
		generator g = new GameObject("generator").AddComponent<generator>();
		g.babelek = babelek;
		g.lacznik = lacznik;
		g.combo = combo;
		g.bonus_particle = bonus_particle;
		g.menu_odrodzenie = odrodzenie;
		g.menu_pauza = pauza;
		g.pomoc_podpowiedz = podpowiedz;
		g.wyswietlacz_punkty = punkty;
		g.wyswietlacz_waluta = waluta;
		g.bomba_licznik = bomby;
		g.slonce = slonce;
		g.spowolnienie_czasu = new GameObject("spowolnienie_czasu").AddComponent<spowolnienie_czasu>();
	}

	// Obiekt z rendererem pod rodzicem
	public static GameObject obiekt(string nazwa, GameObject rodzic) {
		GameObject g = new GameObject(nazwa);
		if (rodzic != null) g.transform.parent = rodzic.transform;
		g.AddComponent<Renderer>();
		return g;
	}

	// Prefab wysuwanego menu: komunikat i przysłona
	public static GameObject menu(string nazwa, bool auto_poczatek) {
		GameObject m = Gospodarz.prefab(nazwa);
		menu_wysuwane w = m.AddComponent<menu_wysuwane>();
		w.komunikat = obiekt("komunikat", m);
		w.przyslona = obiekt("przyslona", m);
		w.auto_poczatek = auto_poczatek;
		w.auto_koniec = false;
		return m;
	}

	// Pasek ładowania: część pełna i pusta
	public static pasek_ladowania pasek(GameObject rodzic) {
		pasek_ladowania p = obiekt("pasek", rodzic).AddComponent<pasek_ladowania>();
		p.pelny = obiekt("pelny", p.gameObject);
		p.pusty = obiekt("pusty", p.gameObject);
		return p;
	}

	// Cena z monetą i napisem "kupiony"
	public static wartosc_licznik licznik(GameObject rodzic) {
		wartosc_licznik w = obiekt("cena", rodzic).AddComponent<wartosc_licznik>();
		w.cena = obiekt("liczba", w.gameObject).AddComponent<TextMesh>();
		w.moneta = obiekt("moneta", w.gameObject);
		w.zakupiony = obiekt("zakupiony", w.gameObject).AddComponent<TextMesh>();
		return w;
	}
}
