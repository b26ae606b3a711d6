using UnityEngine;
using Xunit;

// Runda na poziomie "gra", zbudowanym jak w przykładzie
public class runda {
	protected generator gen;

	public runda() {
		Gospodarz.reset();
		// 0 makes the round start without the tutorial plan that pomoc_testy turns on.
		PlayerPrefs.SetInt("pomoc_gra", 0);
		Gospodarz.poziomy["gra"] = poziom_gra.buduj;
		Application.LoadLevel("gra");
		Gospodarz.klatka();
		gen = (generator)Object.FindObjectOfType(typeof(generator));
	}

	// Bąbelek danej barwy z prefabu generatora, tak jak go tworzy generator
	protected babelek nowy(bool r, bool g, bool b, float x) {
		babelek n = (Object.Instantiate(gen.babelek, new Vector3(x, 0, 0), Quaternion.identity) as GameObject).GetComponent<babelek>();
		n.generator = gen;
		// Parented to the generator so that its childCount includes test bubbles.
		n.transform.parent = gen.transform;
		n.typ = new bool[] { r, g, b };
		n.laduj_material();
		return n;
	}

	protected babelek czerwony(float x) { return nowy(true, false, false, x); }

	public static void czekaj(float sekundy) {
		// Waits in whole 0.1 s frames. Float sums can make the count one off from sekundy * 10.
		for (float t = 0; t < sekundy; t += 0.1f) Gospodarz.klatka(0.1f);
	}
}
