// The menu levels after the main menu: car selection, challenges, information, result and the
// interstitial.
using UnityEngine;

public static partial class Niveles
{
	static partial void RegistrarMenusDesafios()
	{
		Motor.Nivel("MENU_CARS", MenuCars);
		Motor.Nivel("MENU_DESAFIOS", MenuDesafios);
		Motor.Nivel("ESCENA_INTERMEDIA_INFORMACION", EscenaInformacion);
		Motor.Nivel("PANTALLA_RESULTADO_CARRERA", PantallaResultado);
		Motor.Nivel("ESCENA_INTERMEDIA_INTERSTICIAL", EscenaIntersticial);
	}

	/// <summary>An object showing a material, placed under its parent.</summary>
	static GameObject Pieza(string nombre, Transform padre, Vector3 posicion, Material material)
	{
		GameObject go = Objeto(nombre, padre, posicion);
		go.AddComponent<Renderer>().material = material;
		return go;
	}

	static void MenuCars()
	{
		foreach (string dato in new[] { "Engine", "Intercooler", "Peso", "PowerWeapon" })
		{
			Boton("GUI_" + dato);
			for (int i = 1; i <= 10; i++) Boton(dato + "_Barra_" + i);
		}
		// All twenty models active: the script finds them, then shows only the one chosen.
		for (int i = 0; i < 20; i++) Pieza("Modelo_" + i, null, Vector3.zero, Material("Coche_" + i));
		// Prepares the interstitial that ESCENA_INTERMEDIA_INTERSTICIAL shows.
		new GameObject("Publicidad").AddComponent<IniciarPublicidad>();
		GameObject menu = new GameObject("MenuCars");
		Sonido(menu, "SonidoBoton");
		ManejadorPantallaMenuCars m = menu.AddComponent<ManejadorPantallaMenuCars>();
		m.Titulo = Boton("Titulo");
		m.ImagenBotonContinuar = Boton("BotonContinuar");
		m.ImagenBotonMainMenu = Boton("BotonMainMenu");
		m.ImagenBotonFlechaIzquierda = Boton("BotonFlechaIzquierda");
		m.ImagenBotonFlechaDerecha = Boton("BotonFlechaDerecha");
		m.FondoLabel = Boton("FondoLabel");
		m.MiSkin = Piel();
	}

	/// <summary>
	/// The camera looks along +z from the origin, so a touch at screen (x, y) meets z 10 at
	/// (x - 640, y - 360). Challenge n's box is centred at screen (80 + 160*((n-1)%8),
	/// 630 - 180*((n-1)/8)): 8 columns by 4 rows, challenge 1 at the top left.
	/// </summary>
	static void MenuDesafios()
	{
		GameObject camara = new GameObject("Main Camera");
		camara.tag = "MainCamera";
		camara.AddComponent<Camera>();
		GameObject menu = new GameObject("MenuDesafios");
		Sonido(menu, "SonidoBoton");
		menu.AddComponent<GUILoading>().MiSkin = Piel();
		ManejadorBotonesMenuDesafios m = menu.AddComponent<ManejadorBotonesMenuDesafios>();
		m.MaterialBronceActivado = Material("BronceActivado");
		m.MaterialPlataActivado = Material("PlataActivado");
		m.MaterialOroActivado = Material("OroActivado");
		m.MaterialCopaDesactivada = Material("CopaDesactivada");
		m.ArrayCopasBronce = new GameObject[32];
		m.ArrayCopasPlata = new GameObject[32];
		m.ArrayCopasOro = new GameObject[32];
		m.ArrayCuadrosDesafios = new GameObject[32];
		m.ArrayMaterialesCuadrosDesafios = new Material[32];
		Material bloqueado = Material("CuadroBloqueado");
		for (int i = 0; i < 32; i++)
		{
			string n = (i + 1).ToString();
			GameObject boton = Objeto("Boton_" + n, null, new Vector3(-560 + 160 * (i % 8), 270 - 180 * (i / 8), 10));
			boton.AddComponent<Collider>().size = new Vector3(140, 160, 1);
			m.ArrayMaterialesCuadrosDesafios[i] = Material("CuadroDesafio_" + n);
			// Challenge 1 is always open, so its square starts with its own material.
			m.ArrayCuadrosDesafios[i] = Pieza("Cuadro_" + n, boton.transform, new Vector3(0, 0, 1), i == 0 ? m.ArrayMaterialesCuadrosDesafios[0] : bloqueado);
			m.ArrayCopasBronce[i] = Pieza("CopaBronce_" + n, boton.transform, new Vector3(-40, -60, 0), null);
			m.ArrayCopasPlata[i] = Pieza("CopaPlata_" + n, boton.transform, new Vector3(0, -60, 0), null);
			m.ArrayCopasOro[i] = Pieza("CopaOro_" + n, boton.transform, new Vector3(40, -60, 0), null);
		}
	}

	static void EscenaInformacion()
	{
		ManejadorEscenaIntermedia m = new GameObject("EscenaIntermedia").AddComponent<ManejadorEscenaIntermedia>();
		m.MiSkin = Piel();
		m.FondoLabel = Boton("FondoLabel");
	}

	static void PantallaResultado()
	{
		GameObject pantalla = new GameObject("ResultadoCarrera");
		Sonido(pantalla, "SonidoBoton");
		ResultadoCarrera r = pantalla.AddComponent<ResultadoCarrera>();
		r.Titulo = Boton("Titulo");
		r.ImagenBotonMainMenu = Boton("BotonMainMenu");
		r.CopaOro = Textura("CopaOro");
		r.CopaPlata = Textura("CopaPlata");
		r.CopaBronce = Textura("CopaBronce");
		r.CopaPerdedor = Textura("CopaPerdedor");
		r.MiSkin = Piel();
	}

	static void EscenaIntersticial()
	{
		new GameObject("EscenaIntermediaIntersticial").AddComponent<EscenaIntermediaIntersticial>();
	}
}
