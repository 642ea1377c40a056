// Stand-in for the Unity 4 engine's player loop, plus the small host API of its own (not
// Unity's) that host/ and the tests use: levels and prefabs by name, frames, touches, tilt,
// screen size, the labels drawn, the loaded level and the quit flag.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Motor
	{
		internal static readonly List<GameObject> objetos = new List<GameObject>();
		internal static bool construyendoPrefab, construyendoNivel;
		static readonly Dictionary<string, Action> niveles = new Dictionary<string, Action>();
		internal static readonly Dictionary<string, Object> recursos = new Dictionary<string, Object>();
		static readonly List<Coroutine> corrutinas = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> destrucciones = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, MethodInfo> metodos = new Dictionary<string, MethodInfo>();
		internal static string nivelPendiente;
		static double tiempo;
		static int cuadro;

		/// <summary>Labels drawn in the last frame, in drawing order.</summary>
		public static readonly List<string> Etiquetas = new List<string>();
		/// <summary>Every clip played, by name, since the last Reiniciar.</summary>
		public static readonly List<string> Sonidos = new List<string>();
		/// <summary>Exceptions thrown by the scripts; the engine logs them and goes on, as Unity does.</summary>
		public static readonly List<string> Errores = new List<string>();
		public static event Action<string> NivelCargado;
		public static bool SalirPedido { get; internal set; }

		public static void Reiniciar()
		{
			objetos.Clear(); niveles.Clear(); recursos.Clear(); corrutinas.Clear(); destrucciones.Clear();
			Etiquetas.Clear(); Sonidos.Clear(); Errores.Clear(); Physics.solapes.Clear();
			NivelCargado = null; SalirPedido = false; nivelPendiente = null; tiempo = 0; cuadro = 0;
			Time.time = 0; Time.deltaTime = 0.02f; Time.timeScale = 1; AudioListener.volume = 1;
			Input.toques.Clear(); Input.acceleration = Vector3.zero; Screen.width = 1280; Screen.height = 720;
			PlayerPrefs.valores.Clear(); GUI.skin = null; Application.loadedLevelName = ""; Random.seed = 0;
			Publicidad.Reiniciar();
		}

		/// <summary>The objects of the scene that are active, in the order they were made.</summary>
		public static List<GameObject> Escena() { return objetos.FindAll(go => !go.destruido && go.activeInHierarchy); }

		public static void Nivel(string nombre, Action construir) { niveles[nombre] = construir; }

		/// <summary>Builds an object outside the scene that Instantiate copies and Resources.Load finds by path.</summary>
		public static GameObject Prefab(string ruta, Action<GameObject> construir)
		{
			bool antes = construyendoPrefab;
			construyendoPrefab = true;
			GameObject go = new GameObject(ruta.Substring(ruta.LastIndexOf('/') + 1));
			construir(go);
			construyendoPrefab = antes;
			recursos[ruta] = go;
			return go;
		}

		public static void CargarNivel(string nombre)
		{
			Action construir;
			if (!niveles.TryGetValue(nombre, out construir))
			{
				Errores.Add("Level '" + nombre + "' couldn't be loaded");
				Console.Error.WriteLine("error: level '" + nombre + "' couldn't be loaded");
				return;
			}
			foreach (GameObject go in objetos.ToArray())
				if (!go.transform.root.gameObject.persistente) Quitar(go);
			Physics.solapes.Clear();
			Application.loadedLevelName = nombre;
			construyendoNivel = true;
			try { construir(); } finally { construyendoNivel = false; }
			foreach (GameObject go in objetos.ToArray()) if (go.activeInHierarchy) Despertar(go);
			if (NivelCargado != null) NivelCargado(nombre);
		}

		public static void Tocar(params Vector2[] puntos)
		{
			Input.toques.Clear();
			for (int i = 0; i < puntos.Length; i++) Input.toques.Add(new Touch { fingerId = i, position = puntos[i], phase = TouchPhase.Began });
		}
		public static void Soltar() { Input.toques.Clear(); }
		public static void Inclinar(float x) { Input.acceleration = new Vector3(x, Input.acceleration.y, Input.acceleration.z); }
		public static void Pantalla(int ancho, int alto) { Screen.width = ancho; Screen.height = alto; }

		/// <summary>One frame: Start, FixedUpdate, a physics step, Update, coroutines, OnGUI, destroys, a pending LoadLevel.</summary>
		public static void Cuadro()
		{
			cuadro++;
			Physics.sucio = true;
			foreach (MonoBehaviour b in Comportamientos())
			{
				if (b.iniciado || !Vivo(b)) continue;
				b.iniciado = true;
				IEnumerator rutina = Invocar(b, "Start") as IEnumerator;
				if (rutina != null) IniciarCorrutina(b, rutina);
			}
			// Each frame here lasts a fixed 0.02 s scaled by timeScale and runs FixedUpdate
			// exactly once, unlike Unity, whose frames vary in length and may run FixedUpdate zero
			// or several times; so Time.deltaTime inside Update here always equals that fixed
			// step.
			float dt = 0.02f * Time.timeScale;
			tiempo += dt;
			Time.time = (float)tiempo;
			Time.deltaTime = dt;
			Llamar("FixedUpdate");
			Physics.Paso(dt);
			Llamar("Update");
			foreach (Coroutine c in corrutinas.ToArray())
			{
				// A coroutine is dropped as soon as its owner is disabled, unlike Unity, where
				// disabling a MonoBehaviour leaves its coroutines running and only deactivating or
				// destroying the object stops them.
				if (!Vivo(c.duenio)) corrutinas.Remove(c);
				else if (cuadro > c.cuadro && Time.time >= c.hasta - 1e-4f) Avanzar(c);
			}
			Etiquetas.Clear();
			Llamar("OnGUI");
			Destrucciones();
			if (nivelPendiente != null)
			{
				string n = nivelPendiente;
				nivelPendiente = null;
				CargarNivel(n);
				Destrucciones();
			}
			foreach (Touch t in Input.toques) t.phase = TouchPhase.Stationary;
		}

		static bool Vivo(Behaviour b) { return b && b.enabled && b.gameObject.activeInHierarchy; }

		static List<MonoBehaviour> Comportamientos()
		{
			List<MonoBehaviour> lista = new List<MonoBehaviour>();
			foreach (GameObject go in Escena())
				foreach (Component c in go.componentes.ToArray())
					if (c is MonoBehaviour && c.despierto) lista.Add((MonoBehaviour)c);
			return lista;
		}

		static void Llamar(string metodo)
		{
			foreach (MonoBehaviour b in Comportamientos())
				if (b.iniciado && Vivo(b)) Invocar(b, metodo);
		}

		internal static void Enviar(GameObject go, string metodo, object arg)
		{
			foreach (Component c in go.componentes.ToArray())
				if (c is MonoBehaviour && Vivo((MonoBehaviour)c)) Invocar(c, metodo, arg);
		}

		static MethodInfo Metodo(Type tipo, string nombre)
		{
			string clave = tipo.FullName + ":" + nombre;
			MethodInfo m;
			if (metodos.TryGetValue(clave, out m)) return m;
			for (Type t = tipo; t != null && m == null; t = t.BaseType)
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == nombre) { m = mi; break; }
			return metodos[clave] = m;
		}

		static object Invocar(Component c, string metodo, params object[] args)
		{
			MethodInfo m = Metodo(c.GetType(), metodo);
			if (m == null) return null;
			try { return m.Invoke(c, m.GetParameters().Length == 0 ? null : args); }
			catch (TargetInvocationException e)
			{
				Exception x = e.InnerException;
				Errores.Add(c.GetType().Name + "." + metodo + ": " + x.GetType().Name + ": " + x.Message);
				Console.Error.WriteLine("error: " + c.GetType().Name + "." + metodo + ": " + x);
				return null;
			}
		}

		internal static void Despertar(GameObject go)
		{
			if (go.esPrefab || construyendoNivel || go.destruido || !go.activeInHierarchy) return;
			foreach (Component c in go.componentes.ToArray()) Despertar(c);
			foreach (Transform h in go.transform.hijos.ToArray()) Despertar(h.gameObject);
		}

		internal static void Despertar(Component c)
		{
			if (c.despierto || c.destruido) return;
			c.despierto = true;
			if (c is MonoBehaviour) Invocar(c, "Awake");
		}

		internal static Coroutine IniciarCorrutina(MonoBehaviour duenio, IEnumerator rutina)
		{
			Coroutine c = new Coroutine { duenio = duenio, rutina = rutina };
			corrutinas.Add(c);
			Avanzar(c);
			return c;
		}

		static void Avanzar(Coroutine c)
		{
			bool sigue;
			try { sigue = c.rutina.MoveNext(); }
			catch (Exception x)
			{
				Errores.Add(c.duenio.GetType().Name + " coroutine: " + x.Message);
				Console.Error.WriteLine("error: " + c.duenio.GetType().Name + " coroutine: " + x);
				sigue = false;
			}
			if (!sigue) { corrutinas.Remove(c); return; }
			WaitForSeconds w = c.rutina.Current as WaitForSeconds;
			c.cuadro = cuadro;
			// Any yielded value other than WaitForSeconds, a nested Coroutine included, resumes on
			// the next frame here, whereas Unity waits for a yielded coroutine to finish.
			c.hasta = Time.time + (w == null ? 0 : w.segundos);
		}

		internal static void Destruir(Object obj, float t)
		{
			if ((object)obj != null) destrucciones.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		static void Destrucciones()
		{
			foreach (KeyValuePair<Object, float> d in destrucciones.ToArray())
			{
				if (d.Value > Time.time + 1e-4f) continue;
				destrucciones.Remove(d);
				GameObject go = d.Key as GameObject;
				if (go != null) Quitar(go);
				else if (d.Key is Component)
				{
					d.Key.destruido = true;
					((Component)d.Key).gameObject.componentes.Remove((Component)d.Key);
				}
			}
		}

		static void Quitar(GameObject go)
		{
			if (go.destruido) return;
			go.destruido = true;
			foreach (Component c in go.componentes) c.destruido = true;
			objetos.Remove(go);
			foreach (Transform h in go.transform.hijos.ToArray()) Quitar(h.gameObject);
		}

		internal static Object Clonar(Object original, Vector3? posicion, Quaternion? rotacion)
		{
			GameObject raiz = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> mapa = new Dictionary<Object, Object>();
			bool antes = construyendoPrefab;
			construyendoPrefab = false;
			GameObject copia = Copiar(raiz, mapa);
			construyendoPrefab = antes;
			foreach (KeyValuePair<Object, Object> par in mapa)
			{
				Component c = par.Key as Component;
				if (c == null || c is Transform) continue;
				// Every field not marked NonSerialized is copied, private ones included, unlike
				// Unity's Instantiate, which copies only serialized fields (public or marked
				// SerializeField) and leaves other private fields at their defaults; references
				// into the copied hierarchy go to their copies through mapa.
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!f.IsNotSerialized) f.SetValue(par.Value, Remapear(f.GetValue(c), mapa));
			}
			copia.name = raiz.name + "(Clone)";
			if (posicion.HasValue) copia.transform.position = posicion.Value;
			if (rotacion.HasValue) copia.transform.rotation = rotacion.Value;
			Despertar(copia);
			return original is GameObject ? copia : mapa[original];
		}

		static GameObject Copiar(GameObject go, Dictionary<Object, Object> mapa)
		{
			GameObject copia = new GameObject(go.name);
			copia.tag = go.tag;
			copia.activo = go.activo;
			copia.transform.localPosition = go.transform.localPosition;
			copia.transform.localRotation = go.transform.localRotation;
			copia.transform.localScale = go.transform.localScale;
			mapa[go] = copia;
			mapa[go.transform] = copia.transform;
			foreach (Component c in go.componentes)
			{
				if (c is Transform || c.destruido) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType());
				n.gameObject = copia;
				copia.componentes.Add(n);
				mapa[c] = n;
			}
			foreach (Transform h in go.transform.hijos)
			{
				GameObject hijo = Copiar(h.gameObject, mapa);
				hijo.transform.parent = copia.transform;
				hijo.transform.localPosition = h.localPosition;
				hijo.transform.localRotation = h.localRotation;
			}
			return copia;
		}

		static object Remapear(object valor, Dictionary<Object, Object> mapa)
		{
			Object o = valor as Object;
			if (o != null) { Object m; return mapa.TryGetValue(o, out m) ? m : o; }
			System.Array a = valor as System.Array;
			if (a == null) return valor;
			System.Array b = (System.Array)a.Clone();
			for (int i = 0; i < b.Length; i++) b.SetValue(Remapear(b.GetValue(i), mapa), i);
			return b;
		}
	}
}
