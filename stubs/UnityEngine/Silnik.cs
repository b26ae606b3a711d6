// Zastępnik silnika Unity 4 (stand-in, nie prawdziwy Unity): pętla klatek, czas, wejście, poziomy, zasoby, zapis.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {
	// Gospodarz: to, co w Unity robi silnik i telefon (klatki, dotyk, klawisze, budowa poziomów)
	public static class Gospodarz {
		internal class Korutyna {
			internal IEnumerator it;
			internal string nazwa;
			internal bool zatrzymana;
			internal int klatka;
			internal float wznowienie;
		}

		internal static List<GameObject> obiekty = new List<GameObject>();
		internal static List<MonoBehaviour> zachowania = new List<MonoBehaviour>();
		internal static List<KeyValuePair<Object, float>> do_zniszczenia = new List<KeyValuePair<Object, float>>();
		internal static string poziom_do_zaladowania;
		static List<Component> kolejka_budzenia;
		static int klatka_nr;
		static Dictionary<string, MethodInfo[]> metody = new Dictionary<string, MethodInfo[]>();
		static Dictionary<string, Type> typy = new Dictionary<string, Type>();

		// Budowanie poziomów: nazwa poziomu -> obiekty jego sceny
		public static Dictionary<string, Action> poziomy = new Dictionary<string, Action>();
		// Application.Quit kończy pętlę gospodarza
		public static bool zakonczony;
		// Wyjątki skryptów (Unity je wypisuje i gra dalej)
		public static List<Exception> bledy = new List<Exception>();
		// Urządzenie z ekranem dotykowym (bez niego tylko mysz, bez dotyków)
		public static bool ekran_dotykowy = true;

		// Obiekty tworzone w budowie dostają pola i znaczniki, potem wszystkie się budzą (Awake)
		public static void buduj(Action budowa) {
			List<Component> poprzednia = kolejka_budzenia;
			kolejka_budzenia = new List<Component>();
			try { budowa(); }
			finally {
				List<Component> kolejka = kolejka_budzenia;
				kolejka_budzenia = poprzednia;
				foreach (Component k in kolejka) obudz(k);
			}
		}

		// Prefab: obiekt poza sceną (bez wiadomości, nie znajdowany)
		public static GameObject prefab(string nazwa) {
			GameObject g = new GameObject(nazwa);
			g.w_scenie = false;
			return g;
		}

		internal static void obudz(Component k) {
			if (kolejka_budzenia != null) { kolejka_budzenia.Add(k); return; }
			MonoBehaviour m = k as MonoBehaviour;
			if (m != null && !m.obudzony && !m.zniszczony && m.gameObject.w_scenie) {
				m.obudzony = true;
				wywolaj(m, "Awake", null, false);
			}
		}

		internal static Type typ(string nazwa) {
			Type t;
			if (typy.TryGetValue(nazwa, out t)) return t;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
				foreach (Type x in a.GetTypes())
					if (x.Name == nazwa && typeof(Component).IsAssignableFrom(x)) return typy[nazwa] = x;
			return null;
		}

		// Wywołanie metody skryptu po nazwie (publicznej lub prywatnej); bez parametru także przy wysłanej wartości
		internal static object wywolaj(MonoBehaviour m, string nazwa, object v, bool z_wartoscia) {
			string klucz = m.GetType().FullName + "." + nazwa;
			MethodInfo[] lista;
			if (!metody.TryGetValue(klucz, out lista)) {
				var l = new List<MethodInfo>();
				for (Type t = m.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (mi.Name == nazwa) l.Add(mi);
				metody[klucz] = lista = l.ToArray();
			}
			MethodInfo bez = null;
			foreach (MethodInfo mi in lista) {
				ParameterInfo[] p = mi.GetParameters();
				if (z_wartoscia && p.Length == 1 && (v == null ? !p[0].ParameterType.IsValueType : p[0].ParameterType.IsInstanceOfType(v)))
					return wykonaj(mi, m, new object[] { v });
				if (p.Length == 0 && bez == null) bez = mi;
			}
			return bez == null ? null : wykonaj(bez, m, null);
		}

		static object wykonaj(MethodInfo mi, object cel, object[] argumenty) {
			try { return mi.Invoke(cel, argumenty); }
			catch (TargetInvocationException e) { blad(e.InnerException); return null; }
		}

		static void blad(Exception e) {
			bledy.Add(e);
			Console.Error.WriteLine(e);
		}

		// Jeden krok korutyny; false gdy skończona
		internal static bool krok(Korutyna k) {
			try { if (!k.it.MoveNext()) return false; }
			catch (Exception e) { blad(e); return false; }
			WaitForSeconds w = k.it.Current as WaitForSeconds;
			k.klatka = klatka_nr;
			k.wznowienie = Time.time + (w == null ? 0 : w.sekundy);
			return true;
		}

		static bool aktywny(MonoBehaviour m) { return !m.zniszczony && m.obudzony && m.gameObject.w_scenie; }

		// Jedna klatka: Start, Update, korutyny, LateUpdate, OnGUI, niszczenie, ładowanie poziomu
		public static void klatka(float czas = 1 / 30f) {
			klatka_nr++;
			Time.deltaTime = czas * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;

			MonoBehaviour[] lista = zachowania.ToArray();
			foreach (MonoBehaviour m in lista)
				if (aktywny(m) && !m.wystartowany && m.enabled) {
					m.wystartowany = true;
					IEnumerator it = wywolaj(m, "Start", null, false) as IEnumerator;
					if (it != null) m.StartCoroutine(it);
				}
			// Only Update, LateUpdate and OnGUI are sent each frame; unlike Unity, this loop never
			// calls FixedUpdate.
			wiadomosc(lista, "Update");
			foreach (MonoBehaviour m in lista)
				foreach (Korutyna k in m.korutyny.ToArray())
					if (aktywny(m) && !k.zatrzymana && klatka_nr > k.klatka && Time.time + 1e-4f >= k.wznowienie && !krok(k))
						m.korutyny.Remove(k);
			wiadomosc(lista, "LateUpdate");
			// OnGUI runs once per frame here, unlike Unity, which calls it for several GUI events
			// in each frame.
			wiadomosc(lista, "OnGUI");

			foreach (var z in do_zniszczenia.ToArray())
				if (Time.time + 1e-4f >= z.Value) {
					do_zniszczenia.Remove(z);
					zniszcz(z.Key);
				}

			Input.wcisniecie = Input.puszczenie = Input.poczatek_dotyku = false;
			Input.klawisze.Clear();

			if (poziom_do_zaladowania != null) {
				string nazwa = poziom_do_zaladowania;
				poziom_do_zaladowania = null;
				foreach (GameObject g in obiekty.ToArray())
					if (!g.w_scenie) obiekty.Remove(g);
					else if (g.transform.parent == null && !g.zachowaj) zniszcz(g);
				zachowania.RemoveAll(m => !m.gameObject.w_scenie);
				Time.timeSinceLevelLoad = 0;
				Application.loadedLevelName = nazwa;
				Action budowa;
				if (poziomy.TryGetValue(nazwa, out budowa)) buduj(budowa);
			}
		}

		static void wiadomosc(MonoBehaviour[] lista, string nazwa) {
			foreach (MonoBehaviour m in lista)
				if (aktywny(m) && m.wystartowany && m.enabled) wywolaj(m, nazwa, null, false);
		}

		static void zniszcz(Object o) {
			if (o == null) return;
			GameObject g = o as GameObject;
			if (g != null) {
				foreach (Transform t in g.transform.dzieci.ToArray()) zniszcz(t.gameObject);
				foreach (Component k in g.komponenty.ToArray()) if (!(k is Transform)) zniszcz(k);
				if (!ReferenceEquals(g.transform._rodzic, null)) g.transform._rodzic.dzieci.Remove(g.transform);
				g.transform.zniszczony = g.zniszczony = true;
				obiekty.Remove(g);
				return;
			}
			Component c = o as Component;
			if (c == null || c is Transform) return;
			MonoBehaviour m = c as MonoBehaviour;
			if (m != null) {
				if (m.obudzony) wywolaj(m, "OnDestroy", null, false);
				m.StopAllCoroutines();
				zachowania.Remove(m);
			}
			c.zniszczony = true;
			c.gameObject.komponenty.Remove(c);
		}

		// Dotyk obiektu palcem (OnMouseDown)
		public static void dotknij(GameObject g) {
			dotknij_punkt(ekran(g.transform.position));
			g.SendMessage("OnMouseDown");
		}

		// Dotyk punktu ekranu: OnMouseDown trafionego obiektu
		public static void dotknij(Vector3 punkt) {
			dotknij_punkt(punkt);
			RaycastHit hit;
			if (Camera.main != null && Physics.Raycast(Camera.main.ScreenPointToRay(punkt), out hit)) hit.transform.gameObject.SendMessage("OnMouseDown");
		}

		static void dotknij_punkt(Vector3 punkt) {
			Input.pozycja = punkt;
			Input.przycisk = Input.wcisniecie = Input.poczatek_dotyku = true;
		}

		// Przesunięcie palca na obiekt (OnMouseEnter)
		public static void przesun(GameObject g) {
			Input.pozycja = ekran(g.transform.position);
			g.SendMessage("OnMouseEnter");
		}

		public static void przesun(Vector3 punkt) { Input.pozycja = punkt; }

		// Podniesienie palca
		public static void pusc() {
			Input.przycisk = false;
			Input.puszczenie = true;
		}

		public static void nacisnij(KeyCode klawisz) { Input.klawisze.Add(klawisz); }

		// Punkt ekranu nad punktem świata
		public static Vector3 ekran(Vector3 swiat) {
			Camera c = Camera.main;
			Vector3 p = c == null ? swiat : swiat - c.transform.position;
			return new Vector3(p.x, p.y, 0);
		}

		// Czysty start: pusta scena, czas od zera, bez zapisanych wartości
		public static void reset() {
			foreach (GameObject g in obiekty.ToArray()) if (g.w_scenie && g.transform.parent == null) zniszcz(g);
			obiekty.Clear();
			zachowania.Clear();
			do_zniszczenia.Clear();
			poziomy.Clear();
			bledy.Clear();
			poziom_do_zaladowania = null;
			zakonczony = false;
			Application.loadedLevelName = string.Empty;
			Time.time = Time.timeSinceLevelLoad = 0;
			Time.timeScale = 1;
			Input.przycisk = false;
			ekran_dotykowy = true;
			Input.klawisze.Clear();
			PlayerPrefs.DeleteAll();
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		/// <summary>
		/// Unlike Unity, this value is not smoothed: it is the same as deltaTime.
		/// </summary>
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float time { get; internal set; }
		public static float timeScale { get; set; } = 1;
		public static float timeSinceLevelLoad { get; internal set; }
	}

	public static class Application {
		public static int targetFrameRate { get; set; }
		public static string loadedLevelName { get; internal set; } = string.Empty;
		// Poziom ładuje się na końcu klatki
		public static void LoadLevel(string name) { Gospodarz.poziom_do_zaladowania = name; }
		/// <summary>
		/// The address is only written to the console and no browser opens, unlike Unity.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine(url); }
		public static void Quit() { Gospodarz.zakonczony = true; }
	}

	public static class Input {
		internal static bool przycisk, wcisniecie, puszczenie, poczatek_dotyku;
		internal static Vector3 pozycja;
		internal static HashSet<KeyCode> klawisze = new HashSet<KeyCode>();
		public static Vector3 mousePosition { get { return pozycja; } }
		/// <summary>
		/// Only button 0 can ever report true here, unlike Unity, which also reports the right and
		/// middle buttons.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && przycisk; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && wcisniecie; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && puszczenie; }
		public static bool GetKeyDown(KeyCode key) { return klawisze.Contains(key); }
		public static int touchCount { get { return przycisk && Gospodarz.ekran_dotykowy ? 1 : 0; } }
		public static Touch[] touches { get { return touchCount > 0 ? new[] { GetTouch(0) } : new Touch[0]; } }
		/// <summary>
		/// The index is ignored, so any index gives the same single touch even when touchCount is
		/// 0, unlike Unity, which throws for an index out of range.
		/// </summary>
		public static Touch GetTouch(int index) {
			return new Touch { _faza = poczatek_dotyku ? TouchPhase.Began : (TouchPhase)2, _pozycja = new Vector2(pozycja.x, pozycja.y) };
		}
	}

	public static class Physics {
		public static int solverIterationCount { get; set; } = 6;
		// Trafia obiekt ze zderzaczem, którego granice obejmują x i y promienia (najbliższy kamerze)
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) {
			hitInfo = new RaycastHit();
			float z = float.MaxValue;
			foreach (GameObject g in Gospodarz.obiekty) {
				if (!g.w_scenie || g.zniszczony) continue;
				Collider c = g.GetComponent<Collider>();
				if (c == null || !c.enabled) continue;
				Vector3 p = g.transform.position, s = g.transform.localScale;
				// The ray's direction is not used and the box has no depth, unlike Unity, which
				// casts along the direction against the collider's real shape.
				if (Math.Abs(ray.poczatek.x - p.x) <= Math.Abs(s.x * c.rozmiar.x) / 2 && Math.Abs(ray.poczatek.y - p.y) <= Math.Abs(s.y * c.rozmiar.y) / 2 && p.z < z) {
					z = p.z;
					hitInfo._transform = g.transform;
				}
			}
			return hitInfo._transform != null;
		}
	}

	public static class Resources {
		static Dictionary<string, Object> pamiec = new Dictionary<string, Object>();
		static string katalog = Path.Combine(AppContext.BaseDirectory, "Resources");

		// Tekst (.txt), materiał (.mat) lub pusty prefab (.prefab); ten sam obiekt dla tej samej ścieżki
		public static Object Load(string path) {
			Object o;
			if (pamiec.TryGetValue(path, out o)) return o;
			string p = Path.Combine(katalog, path);
			// A .mat file gives a fresh default Material and its content is not read, unlike
			// Unity, which loads the saved material.
			if (File.Exists(p + ".txt")) o = new TextAsset(File.ReadAllText(p + ".txt"));
			else if (File.Exists(p + ".mat")) o = new Material();
			else if (File.Exists(p + ".prefab")) o = Gospodarz.prefab(Path.GetFileName(path));
			else return null;
			o.name = Path.GetFileName(path);
			return pamiec[path] = o;
		}

		public static Object[] LoadAll(string path) {
			var lista = new List<Object>();
			foreach (string f in Directory.GetFiles(Path.Combine(katalog, path), "*", SearchOption.AllDirectories)) {
				string s = Path.GetRelativePath(katalog, f);
				lista.Add(Load(Path.ChangeExtension(s, null).Replace('\\', '/')));
			}
			return lista.ToArray();
		}
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live only in memory for this process, unlike Unity, which keeps them on the
		/// device between runs; reset clears them.
		/// </summary>
		static Dictionary<string, object> wartosci = new Dictionary<string, object>();
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return wartosci.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0); }
		public static float GetFloat(string key, float defaultValue) { object v; return wartosci.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
		public static void SetInt(string key, int value) { wartosci[key] = value; }
		public static void SetFloat(string key, float value) { wartosci[key] = value; }
		public static void SetString(string key, string value) { wartosci[key] = value; }
		public static void DeleteAll() { wartosci.Clear(); }
		// Dla gospodarza: odczyt zapisanego tekstu
		public static string odczytaj_tekst(string key) { object v; return wartosci.TryGetValue(key, out v) ? v as string : null; }
	}

	public class GUIStyle {
		public int fontSize { get; set; }
	}

	public class GUISkin {
		public GUIStyle label { get; set; } = new GUIStyle();
	}

	// Nic nie jest rysowane
	public static class GUI {
		public static Color color { get; set; }
		public static GUISkin skin { get; set; } = new GUISkin();
		public static void Label(Rect position, string text) { }
	}
}
