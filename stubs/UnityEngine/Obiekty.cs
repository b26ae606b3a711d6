// Zastępnik silnika Unity 4 (stand-in, nie prawdziwy Unity): obiekty, komponenty, klonowanie, niszczenie.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		string _nazwa;
		internal bool zniszczony;

		public virtual string name { get { return _nazwa; } set { _nazwa = value; } }

		// Zniszczony obiekt jest równy null
		public static bool operator ==(Object x, Object y) {
			bool xn = ReferenceEquals(x, null) || x.zniszczony, yn = ReferenceEquals(y, null) || y.zniszczony;
			return xn || yn ? xn && yn : ReferenceEquals(x, y);
		}
		public static bool operator !=(Object x, Object y) { return !(x == y); }
		public override bool Equals(object o) { return o is Object ? this == (Object)o : o == null && zniszczony; }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object obj) { Destroy(obj, 0); }
		public static void Destroy(Object obj, float t) {
			if (obj != null) Gospodarz.do_zniszczenia.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		public static void DontDestroyOnLoad(Object target) {
			GameObject g = target as GameObject ?? ((Component)target).gameObject;
			g.zachowaj = true;
		}

		public static Object FindObjectOfType(Type type) {
			foreach (GameObject g in Gospodarz.obiekty.ToArray())
				if (g.w_scenie && !g.zniszczony)
					foreach (Component k in g.komponenty)
						if (type.IsInstanceOfType(k)) return k;
			return null;
		}

		public static Object Instantiate(Object original) {
			Transform t = (original as GameObject ?? ((Component)original).gameObject).transform;
			return Instantiate(original, t.position, t.rotation);
		}

		// Klonowanie całej hierarchii; odniesienia do jej części wskazują na części klonu
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject g = original as GameObject ?? ((Component)original).gameObject;
			var mapa = new Dictionary<Object, Object>();
			var pary = new List<KeyValuePair<Component, Component>>();
			GameObject kopia = kopiuj_drzewo(g, null, mapa, pary);
			foreach (var p in pary) p.Value.kopiuj(p.Key, mapa);
			kopia.name = g.name + "(Clone)";
			kopia.transform.position = position;
			kopia.transform.rotation = rotation;
			foreach (var p in pary) Gospodarz.obudz(p.Value);
			return mapa[original];
		}

		static GameObject kopiuj_drzewo(GameObject g, Transform rodzic, Dictionary<Object, Object> mapa, List<KeyValuePair<Component, Component>> pary) {
			GameObject n = new GameObject(g.name);
			n.znacznik = g.znacznik;
			mapa[g] = n;
			mapa[g.transform] = n.transform;
			n.transform.localPosition = g.transform.localPosition;
			n.transform.localRotation = g.transform.localRotation;
			n.transform.localScale = g.transform.localScale;
			if (rodzic != null) { n.transform._rodzic = rodzic; rodzic.dzieci.Add(n.transform); }
			foreach (Component k in g.komponenty) {
				if (k is Transform) continue;
				Component c = (Component)Activator.CreateInstance(k.GetType(), true);
				n.dolacz(c);
				mapa[k] = c;
				pary.Add(new KeyValuePair<Component, Component>(k, c));
			}
			foreach (Transform dziecko in g.transform.dzieci) kopiuj_drzewo(dziecko.gameObject, n.transform, mapa, pary);
			return n;
		}

		internal static object mapuj(object v, Dictionary<Object, Object> mapa) {
			Object o = v as Object;
			Object k;
			if (!ReferenceEquals(o, null)) return mapa.TryGetValue(o, out k) ? k : o;
			Array a = v as Array;
			if (a != null) {
				Array b = (Array)a.Clone();
				for (int i = 0; i < a.Length; i++) b.SetValue(mapuj(a.GetValue(i), mapa), i);
				return b;
			}
			IList l = v as IList;
			if (l != null && v.GetType().IsGenericType) {
				IList n = (IList)Activator.CreateInstance(v.GetType());
				foreach (object e in l) n.Add(mapuj(e, mapa));
				return n;
			}
			return v;
		}
	}

	public sealed class GameObject : Object {
		internal List<Component> komponenty = new List<Component>();
		internal bool w_scenie = true;
		internal bool zachowaj;
		// Znacznik (tag) nadawany przez gospodarza, jak w scenie
		public string znacznik = "Untagged";
		Transform _transform;

		public GameObject(string name) {
			this.name = name;
			_transform = new Transform();
			dolacz(_transform);
			Gospodarz.obiekty.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return _transform; } }
		/// <summary>
		/// Here a missing Renderer, Rigidbody or ParticleSystem is added on first read, unlike
		/// Unity 4, whose shortcut properties return null when the object has no such component.
		/// </summary>
		public Renderer renderer { get { return GetComponent<Renderer>() ?? AddComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>() ?? AddComponent<Rigidbody>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>() ?? AddComponent<ParticleSystem>(); } }

		internal void dolacz(Component k) {
			k._obiekt = this;
			komponenty.Add(k);
			if (k is MonoBehaviour) Gospodarz.zachowania.Add((MonoBehaviour)k);
		}

		internal void ustaw_scene(bool stan) {
			w_scenie = stan;
			foreach (Transform t in _transform.dzieci) t.gameObject.ustaw_scene(stan);
		}

		public T AddComponent<T>() where T : Component { return (T)dodaj(typeof(T)); }
		public Component AddComponent(string className) { return dodaj(Gospodarz.typ(className)); }
		Component dodaj(Type t) {
			Component k = (Component)Activator.CreateInstance(t, true);
			dolacz(k);
			Gospodarz.obudz(k);
			return k;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		Component GetComponent(Type t) {
			foreach (Component k in komponenty) if (t.IsInstanceOfType(k) && !k.zniszczony) return k;
			return null;
		}
		public Component[] GetComponents(Type type) { return komponenty.FindAll(k => type.IsInstanceOfType(k) && !k.zniszczony).ToArray(); }

		public void SendMessage(string methodName) { wyslij(methodName, null, false); }
		public void SendMessage(string methodName, object value) { wyslij(methodName, value, true); }
		public void SendMessageUpwards(string methodName, object value) {
			for (Transform t = transform; t != null; t = t.parent) t.gameObject.SendMessage(methodName, value);
		}
		/// <summary>
		/// A message that no script receives is silently dropped here, unlike Unity, whose default
		/// SendMessage option logs an error when there is no receiver.
		/// </summary>
		void wyslij(string m, object v, bool z_wartoscia) {
			foreach (Component k in komponenty.ToArray())
				if (k is MonoBehaviour && !k.zniszczony) Gospodarz.wywolaj((MonoBehaviour)k, m, v, z_wartoscia);
		}

		/// <summary>
		/// Only whole names match here, unlike Unity, which also accepts a hierarchy path with
		/// slashes.
		/// </summary>
		public static GameObject Find(string name) {
			foreach (GameObject g in Gospodarz.obiekty) if (g.w_scenie && !g.zniszczony && g.name == name) return g;
			return null;
		}
		public static GameObject FindGameObjectWithTag(string tag) {
			GameObject[] t = FindGameObjectsWithTag(tag);
			return t.Length > 0 ? t[0] : null;
		}
		/// <summary>
		/// A tag that is not defined gives an empty array here, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return Gospodarz.obiekty.FindAll(g => g.w_scenie && !g.zniszczony && g.znacznik == tag).ToArray();
		}
	}

	public class Component : Object {
		internal GameObject _obiekt;
		public GameObject gameObject { get { return _obiekt; } }
		public Transform transform { get { return _obiekt.transform; } }
		public Renderer renderer { get { return _obiekt.renderer; } }
		public Rigidbody rigidbody { get { return _obiekt.rigidbody; } }
		public ParticleSystem particleSystem { get { return _obiekt.particleSystem; } }
		public override string name { get { return _obiekt.name; } set { _obiekt.name = value; } }
		public T GetComponent<T>() where T : Component { return _obiekt.GetComponent<T>(); }
		public void SendMessage(string methodName) { _obiekt.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { _obiekt.SendMessage(methodName, value); }
		public void SendMessageUpwards(string methodName, object value) { _obiekt.SendMessageUpwards(methodName, value); }

		// Kopiowanie pól przy klonowaniu: skrypty - pola publiczne, komponenty silnika - wszystkie
		internal virtual void kopiuj(Component z, Dictionary<Object, Object> mapa) {
			// Only the public fields of scripts are copied, so a private field marked
			// SerializeField keeps its default in the clone, unlike Unity, which copies it; a
			// public NonSerialized field is copied here, though Unity leaves it out.
			for (Type t = GetType(); t != typeof(Component) && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (f.IsPublic || t.Assembly == typeof(Component).Assembly) f.SetValue(this, mapuj(f.GetValue(z), mapa));
			if (this is MonoBehaviour) ((Behaviour)this).enabled = ((Behaviour)z).enabled;
		}
	}

	public class Behaviour : Component {
		bool _wlaczony = true;
		/// <summary>
		/// Changing this flag calls no OnEnable or OnDisable here, unlike Unity.
		/// </summary>
		public bool enabled { get { return _wlaczony; } set { _wlaczony = value; } }
	}

	public class MonoBehaviour : Behaviour {
		internal bool obudzony, wystartowany;
		internal List<Gospodarz.Korutyna> korutyny = new List<Gospodarz.Korutyna>();

		public Coroutine StartCoroutine(IEnumerator routine) { return uruchom(routine, null); }
		public Coroutine StartCoroutine(string methodName) { return uruchom(Gospodarz.wywolaj(this, methodName, null, false) as IEnumerator, methodName); }
		Coroutine uruchom(IEnumerator it, string nazwa) {
			var k = new Gospodarz.Korutyna { it = it, nazwa = nazwa };
			if (it != null && Gospodarz.krok(k)) korutyny.Add(k);
			return new Coroutine();
		}
		public void StopCoroutine(string methodName) {
			korutyny.RemoveAll(k => k.nazwa == methodName && (k.zatrzymana = true));
		}
		public void StopAllCoroutines() {
			foreach (var k in korutyny) k.zatrzymana = true;
			korutyny.Clear();
		}
	}

	public class Transform : Component, IEnumerable {
		Vector3 _pozycja, _skala = Vector3.one;
		Quaternion _obrot = Quaternion.identity;
		internal Transform _rodzic;
		internal List<Transform> dzieci = new List<Transform>();

		public Vector3 localPosition { get { return _pozycja; } set { _pozycja = value; } }
		// Obrót i skala rodziców są pomijane
		public Vector3 position {
			get { return _rodzic == null ? _pozycja : _rodzic.position + _pozycja; }
			set { _pozycja = _rodzic == null ? value : value - _rodzic.position; }
		}
		public Quaternion localRotation { get { return _obrot; } set { _obrot = value; } }
		/// <summary>
		/// The world rotation here is just the local one, unlike Unity, which combines it with the
		/// rotations of the parents.
		/// </summary>
		public Quaternion rotation { get { return _obrot; } set { _obrot = value; } }
		public Vector3 localScale { get { return _skala; } set { _skala = value; } }
		public Transform parent {
			get { return _rodzic; }
			set {
				Vector3 p = position;
				if (!ReferenceEquals(_rodzic, null)) _rodzic.dzieci.Remove(this);
				_rodzic = value;
				if (value != null) { value.dzieci.Add(this); gameObject.ustaw_scene(value.gameObject.w_scenie); }
				else _rodzic = null;
				position = p;
			}
		}
		public int childCount { get { return dzieci.Count; } }
		public Transform GetChild(int index) { return dzieci[index]; }
		public IEnumerator GetEnumerator() { return dzieci.ToArray().GetEnumerator(); }
		public void Rotate(float xAngle, float yAngle, float zAngle) {
			_obrot = Quaternion.Euler(_obrot.x + xAngle, _obrot.y + yAngle, _obrot.z + zAngle);
		}
	}

	public class Material : Object {
		Color _kolor = Color.white;
		internal Dictionary<string, Color> kolory = new Dictionary<string, Color>();
		public Color color { get { return _kolor; } set { _kolor = value; } }
		public Vector2 mainTextureOffset { get; set; }
		public Vector2 mainTextureScale { get; set; }
		public void SetColor(string propertyName, Color color) { kolory[propertyName] = color; }
		internal Material kopia() {
			return new Material { name = name, _kolor = _kolor, kolory = new Dictionary<string, Color>(kolory), mainTextureOffset = mainTextureOffset, mainTextureScale = mainTextureScale };
		}
	}

	public class Renderer : Component {
		bool _wlaczony = true;
		Material _wspolny, _wlasny;
		public bool enabled { get { return _wlaczony; } set { _wlaczony = value; } }
		public Material sharedMaterial { get { return _wlasny ?? _wspolny; } set { _wspolny = value; _wlasny = null; } }
		// Własna kopia materiału, tworzona przy pierwszym odczycie
		public Material material {
			get { return _wlasny ?? (_wlasny = (_wspolny ?? new Material()).kopia()); }
			set { _wspolny = value; _wlasny = null; }
		}
		internal override void kopiuj(Component z, Dictionary<Object, Object> mapa) {
			base.kopiuj(z, mapa);
			if (_wlasny != null) _wlasny = _wlasny.kopia();
		}
	}

	public class Rigidbody : Component {
		internal Vector3 sila;
		internal bool uspiony;
		/// <summary>
		/// The force is only summed and no physics step runs here, unlike Unity, which accelerates
		/// the body.
		/// </summary>
		public void AddForce(Vector3 force) { sila += force; }
		public void Sleep() { uspiony = true; }
		public void WakeUp() { uspiony = false; }
	}

	public class ParticleSystem : Component {
		internal bool gra = true;
		public bool enableEmission { get; set; }
		public void Play() { gra = true; }
		public void Stop() { gra = false; }
	}

	public class Collider : Component {
		bool _wlaczony = true;
		// Rozmiar zderzacza względem skali obiektu, nadawany przez gospodarza
		public Vector3 rozmiar = Vector3.one;
		public bool enabled { get { return _wlaczony; } set { _wlaczony = value; } }
	}

	public class BoxCollider : Collider { }

	public class TextMesh : Component {
		public string text { get; set; }
		public int fontSize { get; set; }
	}

	public class TextAsset : Object {
		string _tekst;
		internal TextAsset(string tekst) { _tekst = tekst; }
		public string text { get { return _tekst; } }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour {
		public AudioClip clip { get; set; }
		public bool isPlaying { get; private set; }
		public bool mute { get; set; }
		public float pitch { get; set; } = 1;
		public float volume { get; set; } = 1;
		/// <summary>
		/// Here isPlaying stays true after Play, even with no clip, unlike Unity, where it turns
		/// false when the clip ends.
		/// </summary>
		public void Play() { isPlaying = true; }
	}

	// Kamera ortograficzna: punkt ekranu to przesunięcie od pozycji kamery
	public class Camera : Behaviour {
		public static Camera main {
			get { GameObject g = GameObject.FindGameObjectWithTag("MainCamera"); return g == null ? null : g.GetComponent<Camera>(); }
		}
		public Vector3 ScreenToWorldPoint(Vector3 position) { return transform.position + position; }
		public Ray ScreenPointToRay(Vector3 position) { return new Ray { poczatek = ScreenToWorldPoint(position), kierunek = Vector3.forward }; }
	}
}
