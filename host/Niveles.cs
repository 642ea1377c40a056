// The levels that the scripts load, built as Unity's scenes would hold them: only the objects the
// scripts find, with the components and inspector values they read. Art is blank: named empty
// textures, materials and clips.
using UnityEngine;

public static partial class Niveles
{
	public static void Registrar()
	{
		Motor.Nivel("PRESENTACION", Presentacion);
		Motor.Nivel("MENU_PRINCIPAL", MenuPrincipal);
		Motor.Nivel("MENU_CONTROLES", MenuControles);
		RegistrarMenusDesafios();
		RegistrarCircuito();
	}

	static partial void RegistrarMenusDesafios();
	static partial void RegistrarCircuito();

	// ---- blank art and small builders shared by every level ----

	public static Texture2D Textura(string nombre) { return new Texture2D { name = nombre }; }
	public static Material Material(string nombre) { return new Material { name = nombre }; }
	public static AudioClip Clip(string nombre) { return new AudioClip { name = nombre }; }
	public static GUISkin Piel() { return new GUISkin { name = "MiSkin" }; }

	public static GameObject Objeto(string nombre, Transform padre, Vector3 posicion)
	{
		GameObject go = new GameObject(nombre);
		if (padre != null) go.transform.parent = padre;
		go.transform.localPosition = posicion;
		return go;
	}

	/// <summary>A GUITexture object; the scripts place it on screen themselves.</summary>
	public static GUITexture Boton(string nombre)
	{
		GUITexture t = new GameObject(nombre).AddComponent<GUITexture>();
		t.texture = Textura(nombre);
		return t;
	}

	public static AudioSource Sonido(GameObject go, string clip)
	{
		AudioSource a = go.AddComponent<AudioSource>();
		a.clip = Clip(clip);
		a.playOnAwake = false;
		return a;
	}

	/// <summary>The background music, in every level that starts it.</summary>
	static void MusicaFondo()
	{
		GameObject musica = new GameObject("MusicaFondo");
		musica.tag = "ObjetoMusicaFondo";
		musica.AddComponent<ManejadorMusicaFondo>().SoundClip = Clip("MusicaFondo");
	}

	// ---- the levels ----

	static void Presentacion()
	{
		MusicaFondo();
		new GameObject("Presentacion").AddComponent<ManejadorPantallaPresentacion>();
	}

	static void MenuPrincipal()
	{
		MusicaFondo();
		GameObject menu = new GameObject("MenuPrincipal");
		Sonido(menu, "SonidoBoton");
		ManejadorPantallaMenuPrincipal m = menu.AddComponent<ManejadorPantallaMenuPrincipal>();
		m.ImagenBotonSeleccionarDesafio = Boton("BotonSeleccionarDesafio");
		m.ImagenBotonSeleccionarControles = Boton("BotonSeleccionarControles");
		m.ImagenBotonSalir = Boton("BotonSalir");
		m.Titulo = Boton("Titulo");
	}

	static void MenuControles()
	{
		GameObject menu = new GameObject("MenuControles");
		Sonido(menu, "SonidoBoton");
		ManejadorPantallaMenuControles m = menu.AddComponent<ManejadorPantallaMenuControles>();
		m.ImagenBotonButtons = Boton("BotonButtons");
		m.ImagenBotonAccelerometer = Boton("BotonAccelerometer");
	}
}
