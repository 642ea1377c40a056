// Stand-in for the Unity 4 engine (UnityEngine.dll): objects, components, the transform
// hierarchy and coroutines, with Unity's "destroyed equals null" and its 4.x shortcuts
// (rigidbody, audio, renderer, light, guiTexture, collider).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destruido;
		string nombre = "";

		public virtual string name { get { return nombre; } set { nombre = value; } }

		static bool Vivo(Object o) { return (object)o != null && !o.destruido; }
		public static bool operator ==(Object a, Object b)
		{
			if (!Vivo(a) || !Vivo(b)) return !Vivo(a) && !Vivo(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return Vivo(o); }
		/// <summary>
		/// This compares references only, so here a destroyed object never equals null. Unity's
		/// Equals follows its == and treats a destroyed object as equal to null.
		/// </summary>
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		public static Object Instantiate(Object original) { return Motor.Clonar(original, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Motor.Clonar(original, position, rotation); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Motor.Clonar(original, null, null); }

		public static void Destroy(Object obj) { Motor.Destruir(obj, 0); }
		public static void Destroy(Object obj, float t) { Motor.Destruir(obj, t); }
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.persistente = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> componentes = new List<Component>();
		internal bool activo = true, esPrefab, persistente;
		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			esPrefab = Motor.construyendoPrefab;
			transform = new Transform();
			transform.gameObject = this;
			componentes.Add(transform);
			if (!esPrefab) Motor.objetos.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Rigidbody rigidbody { get { return (Rigidbody)GetComponent(typeof(Rigidbody)); } }
		public Renderer renderer { get { return (Renderer)GetComponent(typeof(Renderer)); } }
		public Light light { get { return (Light)GetComponent(typeof(Light)); } }
		public bool activeSelf { get { return activo; } }
		public bool activeInHierarchy { get { return activo && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			activo = value;
			if (value && activeInHierarchy) Motor.Despertar(this);
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in componentes) if (!c.destruido && type.IsInstanceOfType(c)) return c;
			return null;
		}
		public Component GetComponent(string type)
		{
			foreach (Component c in componentes) if (!c.destruido && c.GetType().Name == type) return c;
			return null;
		}
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			componentes.Add(c);
			if (!esPrefab && !Motor.construyendoNivel && activeInHierarchy) Motor.Despertar(c);
			return c;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		/// <summary>By name, or by an "A/B/C" path of names down the hierarchy; active objects only.</summary>
		public static GameObject Find(string name)
		{
			string[] partes = name.Split('/');
			foreach (GameObject go in Motor.objetos.ToArray())
			{
				if (go.destruido || !go.activeInHierarchy || go.name != partes[0]) continue;
				Transform t = go.transform;
				for (int i = 1; i < partes.Length && t != null; i++) t = t.Hijo(partes[i]);
				if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
			}
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			GameObject[] todos = FindGameObjectsWithTag(tag);
			return todos.Length > 0 ? todos[0] : null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// A tag that was never used gives an empty array here, unlike Unity, which throws for
			// a tag that is not defined.
			return Motor.objetos.FindAll(go => !go.destruido && go.tag == tag && go.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Rigidbody rigidbody { get { return (Rigidbody)GetComponent(typeof(Rigidbody)); } }
		public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }
		public Renderer renderer { get { return (Renderer)GetComponent(typeof(Renderer)); } }
		public Light light { get { return (Light)GetComponent(typeof(Light)); } }
		public GUITexture guiTexture { get { return (GUITexture)GetComponent(typeof(GUITexture)); } }
		public Collider collider { get { return (Collider)GetComponent(typeof(Collider)); } }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		internal bool despierto, iniciado;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine) { return Motor.IniciarCorrutina(this, routine); }
		public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }
	}

	public class Coroutine
	{
		internal MonoBehaviour duenio;
		internal IEnumerator rutina;
		internal float hasta;
		internal int cuadro;
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float segundos;
		public WaitForSeconds(float seconds) { segundos = seconds; }
	}

	public sealed class Transform : Component
	{
		Vector3 posLocal, escalaLocal = Vector3.one;
		Quaternion rotLocal = Quaternion.identity;
		Transform padre;
		internal readonly List<Transform> hijos = new List<Transform>();

		internal Transform Hijo(string n) { return hijos.Find(h => !h.gameObject.destruido && h.name == n); }
		public int childCount { get { return hijos.Count; } }
		public Transform GetChild(int i) { return hijos[i]; }
		public Transform root { get { return padre == null ? this : padre.root; } }

		public Transform parent
		{
			get { return padre; }
			set
			{
				// World position and rotation are carried across the reparenting, but local scale
				// is left as it was, so the world scale changes. Unity keeps the world scale as
				// well.
				Vector3 p = position;
				Quaternion r = rotation;
				if (padre != null) padre.hijos.Remove(this);
				padre = value;
				if (padre != null) padre.hijos.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 localPosition { get { return posLocal; } set { posLocal = value; } }
		public Quaternion localRotation { get { return rotLocal; } set { rotLocal = value; } }
		public Vector3 localScale { get { return escalaLocal; } set { escalaLocal = value; } }
		public Vector3 lossyScale { get { return padre == null ? escalaLocal : Vector3.Scale(padre.lossyScale, escalaLocal); } }

		public Vector3 position
		{
			get { return padre == null ? posLocal : padre.TransformPoint(posLocal); }
			set { posLocal = padre == null ? value : padre.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return padre == null ? rotLocal : padre.rotation * rotLocal; }
			set { rotLocal = padre == null ? value : Quaternion.Inverse(padre.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return rotLocal.eulerAngles; } set { rotLocal = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 l = Quaternion.Inverse(rotation) * (p - position), s = lossyScale;
			return new Vector3(s.x == 0 ? 0 : l.x / s.x, s.y == 0 ? 0 : l.y / s.y, s.z == 0 ? 0 : l.z / s.z);
		}

		public void Rotate(Vector3 eulers) { rotLocal = rotLocal * Quaternion.Euler(eulers); }
		public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position, Vector3.up); }
	}
}
